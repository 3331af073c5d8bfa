/*
 * Declares a COM interface that extends IMFClock. The IMFClock methods are redeclared first in
 * base order, followed by time source management, current time, state sink registration and start,
 * stop and pause control. Sinks added through AddClockStateSink are removed by passing the same
 * object to RemoveClockStateSink. The declaration order is the vtable order.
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
	[Guid("868CE85C-8EA9-4F55-AB82-B009A910A805")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.333+1404ffd3a1.RR")]
	[SupportedOSPlatform("windows6.0.6000")]
	public interface IMFPresentationClock : global::Windows.Win32.Media.MediaFoundation.IMFClock
	{
		/// <summary>
		/// These five methods repeat IMFClock's slots so this interface's vtable matches the base
		/// before its own members begin.
		/// </summary>
		void GetClockCharacteristics(out uint pdwCharacteristics);
		/// <summary>
		/// One call returns both the clock time and the system time through two out parameters, so
		/// the pair is sampled together.
		/// </summary>
		void GetCorrelatedTime(uint dwReserved, out long pllClockTime, out long phnsSystemTime);
		void GetContinuityKey(out uint pdwContinuityKey);
		unsafe void GetState(uint dwReserved, MFCLOCK_STATE* peClockState);
		unsafe void GetProperties(MFCLOCK_PROPERTIES* pClockProperties);
		/// <summary>
		/// The time source is passed as a COM interface pointer, and GetTimeSource returns the
		/// currently set one.
		/// </summary>
		void SetTimeSource(global::Windows.Win32.Media.MediaFoundation.IMFPresentationTimeSource pTimeSource);
		void GetTimeSource(out global::Windows.Win32.Media.MediaFoundation.IMFPresentationTimeSource ppTimeSource);
		void GetTime(out long phnsClockTime);
		void AddClockStateSink(global::Windows.Win32.Media.MediaFoundation.IMFClockStateSink pStateSink);
		void RemoveClockStateSink(global::Windows.Win32.Media.MediaFoundation.IMFClockStateSink pStateSink);
		/// <summary>
		/// llClockStartOffset is a 64-bit signed start offset handed to the native clock unchanged.
		/// </summary>
		void Start(long llClockStartOffset);
		void Stop();
		void Pause();
	}
}
