using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>
/// Visible for true, collapsed for false (or anything that is not a bool).
/// </summary>
public class BoolToVisibleConverter : IValueConverter
{
    /// <summary>Static form for compiled bindings and code.</summary>
    public static Visibility Convert(bool value) => value ? Visibility.Visible : Visibility.Collapsed;

    public object Convert(object value, Type targetType, object parameter, string language) => Convert(value is true);

    public object ConvertBack(object value, Type targetType, object parameter, string language) => value is Visibility.Visible;
}
