/*
 * Declares the managed COM view of the Media Foundation presentation clock, which takes its time
 * from a presentation time source and tracks playback state. A caller attaches a time source with
 * SetTimeSource and registers IMFClockStateSink objects with AddClockStateSink. It then moves the
 * clock through Start, Pause and Stop. A sink stays registered until RemoveClockStateSink is
 * called with it. Because the methods return void, a failing HRESULT arrives as an exception.
 */
using System.Runtime.InteropServices;
using Windows.Win32.System.Com.StructuredStorage;

namespace Windows.Win32.Media.MediaFoundation;

[ComImport, Guid("868CE85C-8EA9-4F55-AB82-B009A910A805"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
public interface IMFPresentationClock : IMFClock
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetClockCharacteristics(out uint pdwCharacteristics);

	/// <summary>
	/// Gives a clock reading and a system-time reading taken together, so a caller can map one onto
	/// the other. phnsSystemTime is in 100-nanosecond units, so one second is 10,000,000.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetCorrelatedTime(uint dwReserved, out long pllClockTime, out long phnsSystemTime);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetContinuityKey(out uint pdwContinuityKey);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetState(uint dwReserved, MFCLOCK_STATE* peClockState);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	unsafe void GetProperties(MFCLOCK_PROPERTIES* pClockProperties);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void SetTimeSource([In, MarshalAs(UnmanagedType.Interface)] IMFPresentationTimeSource pTimeSource);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetTimeSource([MarshalAs(UnmanagedType.Interface)] out IMFPresentationTimeSource ppTimeSource);

	/// <summary>
	/// phnsClockTime is presentation time in 100-nanosecond units. A position 2.5 seconds in reads
	/// as 25,000,000.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void GetTime(out long phnsClockTime);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void AddClockStateSink([In, MarshalAs(UnmanagedType.Interface)] IMFClockStateSink pStateSink);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void RemoveClockStateSink([In, MarshalAs(UnmanagedType.Interface)] IMFClockStateSink pStateSink);

	/// <summary>
	/// llClockStartOffset is the presentation position to start from, in the same 100-nanosecond
	/// units.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void Start(long llClockStartOffset);

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void Stop();

	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
	void Pause();
}
