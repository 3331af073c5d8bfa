/*
 * Turns a bound fade length into localized tool-tip text, one way only.
 */
using System;

using Obvoto.BaseClasses.WinUI.Localization;
using Globalization = System.Globalization;

namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// Formats a fade duration as seconds for its slider tool tip.
/// </summary>
internal sealed class SecondsToolTipConverter : Microsoft.UI.Xaml.Data.IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Any value not boxed as a double, null included, shows as zero; "0.0#" renders 3 as 3.0
        // and 2.25 as 2.25.
        var seconds = value is double d ? d : 0.0;

        return LocalizedString.GetFormatted("Soundboard_Format_FadeTooltip", seconds.ToString("0.0#", Globalization.CultureInfo.CurrentCulture));
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException("The tool tip is display-only.");
}
