/*
 * Formats a fraction as percent text for binding, so 0.45 shows as 45%.
 */
using System;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

public class PercentageStringConverter : IValueConverter
{
    public static string Convert(double percentage)
    {
        return percentage.ToString("P0");
    }

    public object Convert(object value, Type? targetType, object? parameter, string language)
    {
        // Any bound value that is not a boxed double, including an int or null, becomes 0 and
        // shows as 0%.
        return Convert((value as double?).GetValueOrDefault());
    }

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
    {
        throw new NotImplementedException();
    }
}
