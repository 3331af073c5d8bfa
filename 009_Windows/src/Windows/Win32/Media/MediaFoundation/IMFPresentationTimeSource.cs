/*
 * Declares the managed COM view of a Media Foundation presentation time source, the object a
 * presentation clock reads its time from. It repeats the five IMFClock members with new so their
 * vtable slots come first, then adds GetUnderlyingClock.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("7FF12CCE-F76F-41C2-863B-1666C8E5E139"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFPresentationTimeSource : IMFClock
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void GetClockCharacteristics(out uint pdwCharacteristics);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void GetCorrelatedTime(uint dwReserved, out long pllClockTime, out long phnsSystemTime);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	new void GetContinuityKey(out uint pdwContinuityKey);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetState(uint dwReserved, MFCLOCK_STATE* peClockState);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe new void GetProperties(MFCLOCK_PROPERTIES* pClockProperties);

	/// <summary>
	/// ppClock receives the clock this source builds on. If the source reports that it has none,
	/// the failure surfaces as an exception.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetUnderlyingClock([MarshalAs(UnmanagedType.Interface)] out IMFClock ppClock);
}
