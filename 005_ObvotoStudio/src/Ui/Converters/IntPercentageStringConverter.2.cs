/*
 * Formats a whole-number percentage such as 45 as localized percent text, accepting int, double,
 * float or decimal bound values.
 */
using System;

using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

public class IntPercentageStringConverter : IValueConverter
{
    public static string Convert(double percentage)
    {
        // P0 multiplies by 100 and shows no decimals, so dividing first makes 45 print as 45% or
        // 45 %, depending on culture.
        return (percentage / 100).ToString("P0");
    }

    public object Convert(object value, Type? targetType, object? parameter, string language)
    {
        switch (value)
        {
            case int intValue:
                return Convert(intValue);
            case double doubleValue:
                return Convert(doubleValue);
            case float floatValue:
                return Convert(floatValue);
            case decimal decimalValue:
                return Convert((double)decimalValue);
            default:
                // Null and any other type, such as long, throw instead of producing text.
                throw new NotSupportedException($"Type {value?.GetType().Name ?? "null"} is not supported for percentage conversion");
        }
    }

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
    {
        throw new NotImplementedException();
    }
}
