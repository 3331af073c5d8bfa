using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// Converts boolean to one of two Styles.
/// Returns TrueStyle if value is true, FalseStyle otherwise.
/// </summary>
public class BoolToStyleConverter : IValueConverter
{
    /// <summary>
    /// Gets or sets the Style to return when value is true.
    /// </summary>
    public Style? TrueStyle { get; set; }

    /// <summary>
    /// Gets or sets the Style to return when value is false.
    /// </summary>
    public Style? FalseStyle { get; set; }

    /// <inheritdoc/>
    public object? Convert(object value, Type targetType, object parameter, string language)
        => value is true ? this.TrueStyle : this.FalseStyle;

    /// <inheritdoc/>
    public object? ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
