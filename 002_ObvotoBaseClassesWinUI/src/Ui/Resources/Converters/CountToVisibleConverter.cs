using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>
///     Converts an int count to a <see cref="Visibility" />
///     value. Values greater than zero produce <see cref="Visibility.Visible" />,
///     zero produces <see cref="Visibility.Collapsed" />.
/// </summary>
internal class CountToVisibleConverter : IValueConverter
{
    /// <summary>
    /// Static overload usable from compiled bindings; anything that is not a boxed int, including
    /// null, collapses rather than throwing.
    /// </summary>
    public static Visibility Convert(object value)
    {
        if (value is not int count)
            return Visibility.Collapsed;
        // Negative counts collapse just like zero.
        return count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        return Convert(value);
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        // One-way only; a Visibility cannot be mapped back to a count.
        throw new NotSupportedException();
    }
}
