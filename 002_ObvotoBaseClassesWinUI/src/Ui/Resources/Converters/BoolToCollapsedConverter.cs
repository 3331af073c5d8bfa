using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>
/// Collapsed for true, visible for false (or anything that is not a bool): the inverse of <see cref="BoolToVisibleConverter"/>.
/// </summary>
public class BoolToCollapsedConverter : IValueConverter
{
    /// <summary>Static form for compiled bindings and code.</summary>
    public static Visibility Convert(bool value) => value ? Visibility.Collapsed : Visibility.Visible;

    public object Convert(object value, Type targetType, object parameter, string language) => Convert(value is true);

    public object ConvertBack(object value, Type targetType, object parameter, string language) => value is Visibility.Collapsed;
}
