using System;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// The image at a device's or product's image URI; no image for null.
/// </summary>
public class UriToImageSourceConverter : IValueConverter
{
    public object? Convert(object value, Type targetType, object parameter, string language)
        => value is Uri uri ? new BitmapImage(uri) : null;

    public object ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
