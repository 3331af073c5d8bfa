/*
 * Maps a bool to a brush for XAML bindings: false gives a transparent brush, true gives an
 * application resource named by the converter parameter, and other values give null.
 */
using System;
using Obvoto.Studio;
using Microsoft.UI;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.Studio.Ui.Converters;

public class BoolToTransparencyConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
    {
        if (value is not bool isInnerBackground)
        {
            return null;
        }

        if (!isInnerBackground)
        {
            return new SolidColorBrush(Colors.Transparent);
        }

        if (parameter is not string resourceKey)
        {
            return null;
        }

        // The `as` cast yields null when the resource found under the key is not a
        // SolidColorBrush.
        return App.Current.Resources[resourceKey] as SolidColorBrush;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotImplementedException();
    }
}
