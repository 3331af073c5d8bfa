/*
 * Declares a COM interface that extends IMFClock with one method returning an underlying clock.
 * The IMFClock methods are redeclared first so their vtable slots line up with the base interface.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using global::System;
using global::Windows.Win32.Foundation;
using global::Windows.Win32.System.Com;
using global::Windows.Win32.System.Hpc;
using global::Windows.Win32.System.Power;
using global::Windows.Win32.System.SystemServices;
using global::Windows.Win32.System.Threading;
using global::Windows.Win32.UI.Shell.PropertiesSystem;
using static global::Windows.Win32.Win32PInvoke;
namespace Windows.Win32.Media.MediaFoundation
{
	[ComImport()]
	[Guid("7FF12CCE-F76F-41C2-863B-1666C8E5E139")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.0.6000")]
	public interface IMFPresentationTimeSource : global::Windows.Win32.Media.MediaFoundation.IMFClock
	{
		/// <summary>
		/// These five redeclared methods must keep IMFClock's order, or GetUnderlyingClock would
		/// land in the wrong slot.
		/// </summary>
		void GetClockCharacteristics(out uint pdwCharacteristics);
		void GetCorrelatedTime(uint dwReserved, out long pllClockTime, out long phnsSystemTime);
		void GetContinuityKey(out uint pdwContinuityKey);
		unsafe void GetState(uint dwReserved, MFCLOCK_STATE* peClockState);
		unsafe void GetProperties(MFCLOCK_PROPERTIES* pClockProperties);
		/// <summary>
		/// The returned clock is wrapped as a managed reference to a COM IMFClock object.
		/// </summary>
		void GetUnderlyingClock(out global::Windows.Win32.Media.MediaFoundation.IMFClock ppClock);
	}
}
