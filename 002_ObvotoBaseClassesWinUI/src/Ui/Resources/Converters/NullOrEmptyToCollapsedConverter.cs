using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>
/// Collapsed for a null or empty text (or a value whose text is empty), visible otherwise.
/// </summary>
public class NullOrEmptyToCollapsedConverter : IValueConverter
{
    /// <summary>Static form for compiled bindings and code.</summary>
    public static Visibility Convert(string? value) => string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;

    public object Convert(object value, Type targetType, object parameter, string language) => Convert(value?.ToString());

    public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
}
