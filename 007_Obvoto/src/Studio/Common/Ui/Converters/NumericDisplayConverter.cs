using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Common.Ui.Converters;

/// <summary>
/// Formats a numeric value rounded to the nearest unit, with an optional suffix chosen by
/// the converter parameter: "Pt" uses the localized point suffix, "Percent" formats the
/// value as a percentage of 100. No parameter yields the plain rounded value. Values that
/// cannot be converted display as zero.
/// </summary>
public sealed class NumericDisplayConverter : IValueConverter
{
    private const string PercentParameter = "Percent";
    private const string PtParameter = "Pt";

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        double number = 0;
        try
        {
            // Uses the invariant culture so a numeric string parses the same regardless of UI
            // language.
            number = value is IConvertible convertible
                ? convertible.ToDouble(System.Globalization.CultureInfo.InvariantCulture)
                : 0;
        }
        catch
        {
            // Unconvertible values display as zero.
        }

        // Math.Round uses banker's rounding: 2.5 becomes 2 and 3.5 becomes 4.
        var rounded = Math.Round(number);

        // The parameter match is ordinal and case-sensitive, so "pt" or "percent" fall through to
        // the plain number.
        return parameter is string unit && string.Equals(unit, PtParameter, StringComparison.Ordinal)
            ? LocalizedString.GetFormatted("PrompterScriptMode_PointSuffix", rounded)
            : parameter is string percent && string.Equals(percent, PercentParameter, StringComparison.Ordinal)
                ? (rounded / 100.0).ToString("P0")
                : rounded.ToString("0");
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotSupportedException();
    }
}
