using System;
using Windows.Globalization.NumberFormatting;

namespace Obvoto.Studio.ViewModels.Settings.Camera.Base;

/// <summary>
/// Shows a 0..100 value as a whole percentage and reads it back, with or without the percent sign.
/// </summary>
internal class PercentFormatter : INumberFormatter2, INumberParser
{
    private string FormatToPercentage(double value)
    {
        // Input is already on the 0..100 scale, and "P0" multiplies by 100, hence the division.
        // Example: 50 gives "50%". The current culture decides the spacing and the position of the
        // sign.
        return (value / 100.0).ToString("P0");
    }

    public string FormatDouble(double value) => FormatToPercentage(value);

    public string FormatInt(long value) => FormatToPercentage(value);

    public string FormatUInt(ulong value) => FormatToPercentage(value);

    public double? ParseDouble(string text)
    {
        string? number = StripPercentSign(text);
        // The number comes back unscaled, so "50%" gives 50, matching what the formatter takes.
        if (number is null || !double.TryParse(number, out double result))
        {
            return null;
        }
        return result;
    }

    public long? ParseInt(string text)
    {
        string? number = StripPercentSign(text);
        if (number is null || !long.TryParse(number, out long result))
        {
            return null;
        }
        return result;
    }

    public ulong? ParseUInt(string text)
    {
        string? number = StripPercentSign(text);
        if (number is null || !ulong.TryParse(number, out ulong result))
        {
            return null;
        }
        return result;
    }

    /// <summary>
    /// Null or empty text returns null, which makes every parser report failure. Only one trailing
    /// or leading "%" is removed, with the surrounding whitespace, so "50 %" and "% 50" become "50".
    /// </summary>
    private static string? StripPercentSign(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return null;
        }

        text = text.Trim();
        if (text.EndsWith("%"))
        {
            text = text.Substring(0, text.Length - 1).TrimEnd();
        }
        else if (text.StartsWith("%"))
        {
            text = text.Substring(1).TrimStart();
        }
        return text;
    }
}
