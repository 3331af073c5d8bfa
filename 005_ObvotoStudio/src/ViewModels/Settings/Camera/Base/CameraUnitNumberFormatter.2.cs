using System.Globalization;
using Windows.Globalization.NumberFormatting;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Ui.Converters;

namespace Obvoto.Studio.ViewModels.Settings.Camera.Base;

/// <summary>
/// WinRT number formatter for the camera slider's value readout, with the unit shown.
/// The backing double stays raw, so this affects display only.
/// </summary>
internal sealed class CameraUnitNumberFormatter : INumberFormatter2, INumberParser
{
    private readonly CAMERA_UI_UNIT _unit;
    private readonly string _suffix;

    public CameraUnitNumberFormatter(CAMERA_UI_UNIT unit)
    {
        _unit = unit;
        // A unit with no suffix gives an empty string, so values are formatted and parsed as plain
        // numbers.
        _suffix = SliderDisplayFormat.UnitSuffix(unit) ?? string.Empty;
    }

    public string FormatDouble(double value) => Format(value);

    public string FormatInt(long value) => Format(value);

    public string FormatUInt(ulong value) => Format(value);

    /// <summary>
    /// Strips the unit text and parses the remainder.
    /// </summary>
    public double? ParseDouble(string? text)
    {
        string trimmed = Strip(text);
        // Text that does not parse returns null rather than throwing; the current culture matches
        // the culture used when formatting.
        return double.TryParse(trimmed, NumberStyles.Float, CultureInfo.CurrentCulture, out double result)
            ? result
            : null;
    }

    public long? ParseInt(string? text)
    {
        string trimmed = Strip(text);
        return long.TryParse(trimmed, NumberStyles.Integer, CultureInfo.CurrentCulture, out long result)
            ? result
            : null;
    }

    public ulong? ParseUInt(string? text)
    {
        string trimmed = Strip(text);
        return ulong.TryParse(trimmed, NumberStyles.Integer, CultureInfo.CurrentCulture, out ulong result)
            ? result
            : null;
    }

    private string Format(double value)
    {
        if (_unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_PERCENT)
        {
            // Percent goes through the shared percent formatter with no decimals, so the locale
            // decides where the symbol is placed.
            return CameraUiValueFormatter.FormatPercent(value, 0);
        }

        // Rounds to a whole number for display only; for example 5000.4 with a suffix " K" shows
        // "5000 K".
        return value.ToString("0", CultureInfo.CurrentCulture) + _suffix;
    }

    /// <summary>
    /// Removes the unit text (suffix or locale percent symbol) so the numeric part
    /// parses.
    /// </summary>
    private string Strip(string? text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            // Empty or blank input becomes an empty string, which the parse methods reject, so
            // they return null.
            return string.Empty;
        }

        text = text.Trim();

        string percentSymbol = CultureInfo.CurrentCulture.NumberFormat.PercentSymbol;
        // The suffix and the locale percent symbol are both stripped, at either end, because the
        // percent formatter may place the symbol before the number in some cultures.
        foreach (string symbol in new[] { _suffix.Trim(), percentSymbol })
        {
            // Skipping empty symbols keeps EndsWith("") from matching every string.
            if (symbol.Length == 0)
            {
                continue;
            }

            if (text.EndsWith(symbol, StringComparison.OrdinalIgnoreCase))
            {
                text = text[..^symbol.Length];
            }
            else if (text.StartsWith(symbol, StringComparison.OrdinalIgnoreCase))
            {
                text = text[symbol.Length..];
            }
        }

        // Non-breaking spaces some cultures use between numeral and symbol.
        return text.Trim().Trim('\u00A0', '\u202F');
    }
}
