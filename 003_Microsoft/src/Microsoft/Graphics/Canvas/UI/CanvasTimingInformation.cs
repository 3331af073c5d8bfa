/*
 * Carries one snapshot of timing values: an update count, total and elapsed `TimeSpan`s, and a
 * slow-running flag. Equality compares all four fields.
 */
namespace Microsoft.Graphics.Canvas.UI
{
    using global::System;
    using global::System.Diagnostics;
    using global::System.Runtime.InteropServices;
    using global::WinRT;
    using global::WinRT.Interop;

    /// <summary>
    /// The signature string lists the layout as `i8`, two `TimeSpan`s of `i8` and `b1`, matching
    /// the field order below; reordering the fields would break that match.
    /// </summary>
    [WindowsRuntimeType("Microsoft.Graphics.Canvas", "struct(Microsoft.Graphics.Canvas.UI.CanvasTimingInformation;i8;struct(Windows.Foundation.TimeSpan;i8);struct(Windows.Foundation.TimeSpan;i8);b1)")]
    [WindowsRuntimeHelperType(typeof(global::ABI.Microsoft.Graphics.Canvas.UI.CanvasTimingInformation))]
    [WinRTExposedType(typeof(global::WinRT.StructTypeDetails<CanvasTimingInformation, global::ABI.Microsoft.Graphics.Canvas.UI.CanvasTimingInformation>))]
    public struct CanvasTimingInformation : IEquatable<CanvasTimingInformation>
    {
        public long UpdateCount;
        public TimeSpan TotalTime;
        public TimeSpan ElapsedTime;
        public bool IsRunningSlowly;

        public CanvasTimingInformation(long _UpdateCount, TimeSpan _TotalTime, TimeSpan _ElapsedTime, bool _IsRunningSlowly)
        {
            UpdateCount = _UpdateCount;
            TotalTime = _TotalTime;
            ElapsedTime = _ElapsedTime;
            IsRunningSlowly = _IsRunningSlowly;
        }

        /// <summary>
        /// All four fields must match. Two `TimeSpan`s are equal when their tick counts are equal.
        /// </summary>
        public static bool operator ==(CanvasTimingInformation x, CanvasTimingInformation y)
        {
            return x.UpdateCount == y.UpdateCount
                && x.TotalTime == y.TotalTime
                && x.ElapsedTime == y.ElapsedTime
                && x.IsRunningSlowly == y.IsRunningSlowly;
        }

        public static bool operator !=(CanvasTimingInformation x, CanvasTimingInformation y)
        {
            return !(x == y);
        }

        public bool Equals(CanvasTimingInformation other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is CanvasTimingInformation other && this == other;
        }

        /// <summary>
        /// XOR of the four field hashes. Swapped times, such as `TotalTime` 1s with `ElapsedTime`
        /// 2s against `TotalTime` 2s with `ElapsedTime` 1s, give the same hash, and only `==` tells
        /// them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return UpdateCount.GetHashCode() ^ TotalTime.GetHashCode() ^ ElapsedTime.GetHashCode() ^ IsRunningSlowly.GetHashCode();
        }
    }
}
