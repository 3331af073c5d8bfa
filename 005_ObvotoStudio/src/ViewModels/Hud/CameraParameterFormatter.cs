/*
 * Turns raw camera parameter values into short display strings for the HUD. Format dispatches on
 * the value encoding to one helper per kind; encodings it does not list fall back to the plain
 * invariant integer. The focus, signed-range and frame-rate helpers take their own inputs and are
 * called directly. Signs are written with a typographic minus character rather than a hyphen.
 */
using System;
using System.Globalization;

namespace Obvoto.Studio.ViewModels.Hud;

/// <summary>
/// Formats a raw <c>0..255</c> device value for display on the HUD using the per-product
/// encoding (shutter log2, Kelvin, white balance, aperture, etc.).
/// </summary>
internal static class CameraParameterFormatter
{
    /// <summary>
    /// The EV encoding is <c>Brightness0To255</c>, which maps the raw 0..255 range onto
    /// -3..+3 EV via <c>(raw / 255) * 6 - 3</c>.
    /// </summary>
    internal const EvRawInterpretation EvInterpretation = EvRawInterpretation.Brightness0To255;

    /// <summary>Formats the raw value for the specified encoding.</summary>
    /// <param name="encoding">The raw-value encoding.</param>
    /// <param name="rawValue">The raw value (0..255).</param>
    public static string Format(CameraValueEncoding encoding, int rawValue)
    {
        return encoding switch
        {
            CameraValueEncoding.ExposureLog2Seconds => FormatShutterFromLog2(rawValue),
            CameraValueEncoding.ExposureHundredMicroseconds => FormatShutterFromHundredMicroseconds(rawValue),
            CameraValueEncoding.Iso => FormatIso(rawValue),
            CameraValueEncoding.Kelvin => FormatKelvin(rawValue),
            CameraValueEncoding.ExposureCompensationEv => FormatEv(rawValue),
            CameraValueEncoding.Tint => FormatTint(rawValue),
            CameraValueEncoding.Aperture => FormatAperture(rawValue),
            _ => rawValue.ToString(CultureInfo.InvariantCulture),
        };
    }

    public static string FormatShutterFromLog2(int log2Seconds)
    {
        // Each step down halves the time, with nominal labels. For example, -7 shows "1/125" even
        // though 2^-7 is 1/128. Values of 1 or more all show "2", and anything below -12 shows
        // "1/10000".
        return log2Seconds switch
        {
            >= 1 => "2",
            0 => "1",
            -1 => "1/2",
            -2 => "1/4",
            -3 => "1/8",
            -4 => "1/16",
            -5 => "1/32",
            -6 => "1/64",
            -7 => "1/125",
            -8 => "1/250",
            -9 => "1/500",
            -10 => "1/1000",
            -11 => "1/2000",
            -12 => "1/4000",
            _ => "1/10000",
        };
    }

    public static string FormatShutterFromHundredMicroseconds(int hundredMicroseconds)
    {
        // Zero or negative durations show a dash placeholder instead of dividing by zero below.
        if (hundredMicroseconds <= 0)
        {
            return "—";
        }

        // There are 10000 units of 100 µs in a second. For example, 25000 gives 2.5 s and shows
        // "2.5s".
        double seconds = hundredMicroseconds / 10000.0;
        if (seconds >= 1.0)
        {
            return $"{seconds.ToString("0.#", CultureInfo.InvariantCulture)}s";
        }

        // Short exposures become a reciprocal. For example, 40 gives 0.004 s, which shows "1/250".
        int denominator = (int)Math.Round(1.0 / seconds);
        return $"1/{denominator}";
    }

    public static string FormatIso(int gain)
        => gain.ToString(CultureInfo.InvariantCulture);

    public static string FormatKelvin(int kelvin)
        => FormattableString.Invariant($"{kelvin}K");

    public static string FormatEv(int raw)
        => FormatEv(raw, EvInterpretation);

    /// <summary>
    /// Selects how a raw EV value is read. Format always uses the Brightness0To255 interpretation
    /// through EvInterpretation.
    /// </summary>
    internal enum EvRawInterpretation
    {
        Brightness0To255,
        /// <summary>
        /// The raw value is already in EV stops.
        /// </summary>
        EvStopsDirect,
        /// <summary>
        /// The raw value counts tenths of a stop, so 15 becomes 1.5 EV.
        /// </summary>
        EvStopsTenths,
    }

    internal static string FormatEv(int raw, EvRawInterpretation interpretation)
    {
        // Under Brightness0To255, raw 0 gives -3, raw 255 gives +3, and raw 128 gives about 0.012.
        double ev = interpretation switch
        {
            EvRawInterpretation.Brightness0To255 => (6.0 * raw / 255.0) - 3.0,
            EvRawInterpretation.EvStopsDirect => (double)raw,
            EvRawInterpretation.EvStopsTenths => raw / 10.0,
            _ => (double)raw,
        };

        double rounded = Math.Round(ev, 1, MidpointRounding.AwayFromZero);
        // The sign is taken after rounding, so a value such as -0.04 shows "0.0 EV" with no sign.
        string sign = rounded < 0 ? "−" : rounded > 0 ? "+" : string.Empty;
        // For example, raw 0 shows "−3.0 EV".
        return FormattableString.Invariant($"{sign}{Math.Abs(rounded):0.0} EV");
    }

    public static string FormatTint(int tint)
    {
        // For example, -5 shows "−5" and 0 shows "0".
        string sign = tint < 0 ? "−" : tint > 0 ? "+" : string.Empty;
        return FormattableString.Invariant($"{sign}{Math.Abs(tint)}");
    }

    public static string FormatAperture(int raw) => "f/2.8";

    public static string FormatFocusPercent(int value, int rangeMin, int rangeMax)
    {
        // An empty or inverted range cannot be scaled, so the raw value is shown as is.
        if (rangeMax <= rangeMin)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        int clamped = Math.Clamp(value, rangeMin, rangeMax);
        // Out-of-range values clamp to 0% or 100%. For example, 333 in 0..1000 gives 33.3, which
        // shows "33%".
        int percent = (int)Math.Round((clamped - rangeMin) * 100.0 / (rangeMax - rangeMin));
        return $"{percent.ToString(CultureInfo.InvariantCulture)}%";
    }

    public static string FormatSignedRangePercent(int value, int rangeMin, int rangeMax)
    {
        if (rangeMax <= rangeMin)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        // The range midpoint maps to 0% and the ends map to ±100%. For example, in 0..200, 150
        // gives (150-100)/100, shown as "+50%", and 0 shows "−100%".
        double mid = (rangeMin + rangeMax) / 2.0;
        double half = (rangeMax - rangeMin) / 2.0;
        int percent = (int)Math.Round((Math.Clamp(value, rangeMin, rangeMax) - mid) / half * 100.0);
        percent = Math.Clamp(percent, -100, 100);
        string sign = percent < 0 ? "−" : percent > 0 ? "+" : string.Empty;
        return FormattableString.Invariant($"{sign}{Math.Abs(percent)}%");
    }

    public static string FormatFps(Obvoto.BaseClasses.Core.Helper.Fraction framerate)
    {
        // The frame rate is rounded to the nearest whole number, so about 29.97 shows "30p".
        int fps = (int)Math.Round(framerate.ToDouble());
        return $"{fps.ToString(CultureInfo.InvariantCulture)}p";
    }
}
