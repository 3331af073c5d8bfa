using System;
using System.Linq;

namespace Obvoto.WaveLink.AppLogic.Utility;

/// <summary>
/// Contains mathematical utility methods for mixing audio.
/// </summary>
public static class AudioMixUtility
{
    #region Channels methods

    /// <summary>
    /// Represents the available audio channels.
    /// </summary>
    internal enum Channel
    {
        Left,
        Right
    }

    #endregion

    #region Mixer scaling methods

    /// <summary>
    /// The minimum volume level in decibels (dB). Used as minimum fader value.
    /// </summary>
    public const float MIN_VOLUME_DB = -60f;

    /// <summary>
    /// The maximum volume level in decibels (dB).
    /// </summary>
    internal const float MAX_VOLUME_DB = 0.0f;

    /// <summary>
    /// The minimum volume level in normalized (0-1) range.
    /// </summary>
    internal const float MIN_VOLUME = 0.0f;

    /// <summary>
    /// The maximum volume level in normalized (0-1) range.
    /// </summary>
    internal const float MAX_VOLUME = 1.0f;

    /// <summary>
    /// Maps a normalized value (0-1) to the mixer's range (-60 to 0 dB).
    /// </summary>
    /// <param name="value">The normalized value to map (0.0 to 1.0).</param>
    /// <returns>The value mapped to the mixer's dB range.</returns>
    internal static float MapToMixerRange(float value)
    {
        // Out of range input is clamped first, so a fader value of 1.5 maps to 0 dB and -0.2 maps
        // to -60 dB.
        float clampedValue = float.Clamp( value, MIN_VOLUME, MAX_VOLUME);
        // Linear map onto the 60 dB span: 0.5 gives 0.5 * 60 - 60 = -30 dB.
        return clampedValue * (MAX_VOLUME_DB - MIN_VOLUME_DB) + MIN_VOLUME_DB;
    }

    /// <summary>
    /// Maps a mixed dB value from the mixer's range back to a normalized value (0-1).
    /// </summary>
    /// <param name="mappedValue">The mapped value in the mixer's dB range (-60 to 0 dB).</param>
    /// <returns>The normalized value (0.0 to 1.0).</returns>
    internal static float MapFromMixerRange(float mappedValue)
    {
        // Clamping keeps the result within 0 to 1 even for values above 0 dB or below -60 dB.
        float clampedMappedValue = Math.Clamp(mappedValue, MIN_VOLUME_DB, MAX_VOLUME_DB);
        // Example: -15 dB gives (-15 + 60) / 60 = 0.75.
        return (clampedMappedValue - MIN_VOLUME_DB) / (MAX_VOLUME_DB - MIN_VOLUME_DB);
    }

    /// <summary>
    /// Applies the perceptual skew of the mixer's volume scale to a per-channel dB value.
    /// Values that end up below the minimum volume are returned as <see cref="MIN_VOLUME_DB"/>.
    /// </summary>
    internal static float ApplyMixerSkewToDb(float actualDb)
    {
        // The curve is anchored at -70 dB rather than at MIN_VOLUME_DB. -70 dB or below gives 0,
        // and 0 dB gives 1. Values below -70 raise a negative base to the fifth power and stay
        // negative.
        float linear = MathF.Pow((actualDb + 70f) / 70f, 5f);
        // Catches zero and negative results before Log10, which would give -infinity or NaN for
        // them.
        if (linear < 1e-5f)
        {
            return MIN_VOLUME_DB;
        }
        // Because of the fifth power the dB result is 5 * 20 * log10((db + 70) / 70). For -35 dB
        // that is 100 * log10(0.5), about -30.1 dB, so quiet values are pushed lower.
        return MathF.Max(20 * MathF.Log10(linear), MIN_VOLUME_DB);
    }

    /// <summary>
    /// Maps a linear peak level to a normalized 0-1 fader value: clamps linear to [minDb, 0] dB and divides by <c>-minDb</c>.
    /// A peak at or below the silence threshold (linear 10⁻⁶) is 0; any other value follows <c>(db - minDb) / -minDb</c>.
    /// </summary>
    public static float MapLinearToNormalized(float peak, float minDb = -60f)
    {
        // Zero, negative and near-silent peaks return 0 directly, which keeps Log10 away from zero
        // and negative input.
        if (peak <= 1e-6f)
        {
            return 0f;
        }

        // minDb must be negative. At zero the division below is by zero, and a positive minDb
        // makes the clamp bounds invalid.
        float db = Math.Clamp(20f * (float)Math.Log10(peak), minDb, 0f);
        // Example with minDb -60: a peak of 0.1 is -20 dB, giving (-20 + 60) / 60, about 0.667.
        return (db - minDb) / -minDb;
    }

    #endregion

    #region Stream volume scaling methods

    /// <summary>
    /// Normalizes a stream volume value.
    /// </summary>
    /// <param name="x">Value to normalize.</param>
    /// <param name="curve">Curve to apply for normalization. This controls how the volume is scaled before normalization.</param>
    /// <returns>Normalized volume</returns>
    public static float ApplyVolumeScaling(float x, VolumeScalingCurve curve)
    {
        // Both ends are returned unchanged, so the curve always keeps 0 at 0 and 1 at 1 whatever
        // the exponent.
        if (x <= 0.0f)
        {
            return 0.0f;
        }

        if (x >= 1.0f)
        {
            return 1.0f;
        }

        // The exponent is chosen so that InputPoint maps exactly to OutputPoint. For WDM, ln 0.8 /
        // ln 0.2 is about 0.139, so 0.2 becomes 0.8. Both points must lie strictly between 0 and
        // 1, because an InputPoint of 1 divides by zero.
        float exponent = MathF.Log(curve.OutputPoint) / MathF.Log(curve.InputPoint);
        // Example for SoftwareMixer: the exponent is about 0.515, so 0.25 becomes roughly 0.49.
        return MathF.Pow(x, exponent);
    }
    #endregion
}

/// <summary>
/// Represents output curves for volume scaling.
/// </summary>
/// <param name="InputPoint">Input volume level between 0 and 1.</param>
/// <param name="OutputPoint">Output volume level between 0 and 1.</param>
public readonly record struct VolumeScalingCurve(float InputPoint, float OutputPoint)
{
    /// <summary>
    /// Predefined volume scaling curve used for WDM.
    /// </summary>
    public static VolumeScalingCurve WDM { get; } = new VolumeScalingCurve(0.2f, 0.8f);

    /// <summary>
    /// Predefined volume scaling curve used for the software mixer.
    /// </summary>
    public static VolumeScalingCurve SoftwareMixer { get; } = new VolumeScalingCurve(0.5f, 0.7f);

    /// <summary>
    /// Predefined volume scaling curve used for XLR Pro hardware.
    /// </summary>
    public static VolumeScalingCurve XlrPro { get; } = new VolumeScalingCurve(0.5f, 0.7f);
}
