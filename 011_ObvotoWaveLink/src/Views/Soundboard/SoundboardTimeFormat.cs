using System;
using System.Globalization;
using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.Views.Soundboard;

/// <summary>
/// Formats a duration in seconds the way times are displayed in the waveform editor:
/// <c>mm:ss</c> at a minute and beyond, seconds below it (one decimal under ten, whole seconds from ten on,
/// two decimals throughout when precise).
/// </summary>
internal static class SoundboardTimeFormat
{
    /// <summary>
    /// Formats it into a human readable string.
    /// </summary>
    /// <param name="seconds">The seconds.</param>
    /// <param name="precise">Whether times below a minute are shown with two decimals.</param>
    public static string Format(double seconds, bool precise = false)
    {
        // NaN and negative durations show as zero, so a trim that has not been set up yet never
        // prints a minus sign or "NaN".
        if (double.IsNaN(seconds) || seconds < 0) seconds = 0;
        if (precise && seconds < 60) return LocalizedString.GetFormatted("Soundboard_Format_TimeSeconds", seconds.ToString("0.00", CultureInfo.CurrentCulture));
        if (seconds < 10) return LocalizedString.GetFormatted("Soundboard_Format_TimeSeconds", seconds.ToString("0.0", CultureInfo.CurrentCulture));
        if (seconds < 60) return LocalizedString.GetFormatted("Soundboard_Format_TimeSeconds", Math.Round(seconds).ToString(CultureInfo.CurrentCulture));

        // Rounding happens before the split, so 59.6 s becomes 1:00 and never 0:60. TotalMinutes
        // is not capped at an hour, so 3725 s shows as 62:05.
        TimeSpan t = TimeSpan.FromSeconds(Math.Round(seconds));
        return LocalizedString.GetFormatted("Soundboard_Format_TimeMinutes", ((int)t.TotalMinutes).ToString(CultureInfo.CurrentCulture), t.Seconds.ToString("00", CultureInfo.CurrentCulture));
    }
}
