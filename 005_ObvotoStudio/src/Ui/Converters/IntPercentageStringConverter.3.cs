/*
 * Turns an int into text with a trailing percent sign for XAML bindings, and reads such text back
 * into an int. Both directions return null when the input is not of the expected type or does not
 * parse.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;

namespace Obvoto.Studio.Ui.Converters;

public class IntPercentageStringConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is int intValue)
        {
            // For example, 42 becomes "42%".
            return $"{intValue}%";
        }
        return null;
    }

    public object? ConvertBack(object value, Type targetType, object parameter, string? language)
    {
        if (value is string stringValue)
        {
            // Remove the percentage symbol, if exists
            if (stringValue.EndsWith("%", StringComparison.OrdinalIgnoreCase))
            {
                // Only one trailing sign is removed, so "50%%" leaves "50%", which then fails to
                // parse and yields null.
                stringValue = stringValue.Substring(0, stringValue.Length - 1);
            }
            if (int.TryParse(stringValue, out int intValue))
            {
                return intValue;
            }
        }
        return null;
    }
}
