/*
 * Describes a clock by its correlation rate, GUID, flags, frequency, tolerance and jitter, laid
 * out in declared order.
 */
using System;
using System.Runtime.InteropServices;

namespace Windows.Win32.Media.MediaFoundation;

[StructLayout(LayoutKind.Sequential)]
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.371+aa9216f052.RR")]
public struct MFCLOCK_PROPERTIES
{
	public ulong qwCorrelationRate;

	public Guid guidClockId;

	public uint dwClockFlags;

	/// <summary>
	/// dwClockFlags ends at byte 28, so 4 padding bytes align this field to offset 32, giving 48
	/// bytes in all.
	/// </summary>
	public ulong qwClockFrequency;

	public uint dwClockTolerance;

	public uint dwClockJitter;
}
