using System;

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings
{
    /// <summary>
    /// Scaling between normalized (0.0..1.0) channel effect parameter values — the unit the
    /// audio engine and the device use — and the percentage values shown in the UI.
    /// </summary>
    public static class ChannelEffectScaling
    {
        /// <summary>
        /// Worst-case error introduced by converting a normalized value into percent and back.
        /// <para>
        /// Thresholds in UI number handling must accept this much, or a value cannot be
        /// re-applied on the next slider move and gets dropped.
        /// </para>
        /// </summary>
        public const double NormalizedPercentQuantizationError = 0.005;

        /// <summary>
        /// Converts a normalized 0.0..1.0 value into the integer percentage shown in the UI.
        /// </summary>
        /// <param name="normalized">The normalized value.</param>
        /// <returns>The percentage, rounded to the nearest integer (midpoints to even).</returns>
        public static int NormalizedToPercent(double normalized)
            => (int)Math.Round(normalized * 100.0);

        /// <summary>
        /// Converts a UI percentage into a normalized 0.0..1.0 value for the audio engine.
        /// </summary>
        /// <param name="percent">The percentage.</param>
        /// <returns>The normalized value.</returns>
        public static double PercentToNormalized(double percent)
            => percent / 100.0;
    }
}
