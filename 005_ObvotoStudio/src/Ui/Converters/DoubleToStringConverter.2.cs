namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// Converts double values to string representation for UI display,
/// by default as a percentage.
/// </summary>
public class DoubleToStringConverter : IValueConverter
{
    /// <summary>
    /// Converts double value to formatted percentage string.
    /// </summary>
    /// <param name="value">The double value to convert (typically 0.0-1.0).</param>
    /// <param name="multiplier">Multiplier to apply (default 100 for percentage).</param>
    /// <returns>Formatted string representation.</returns>
    public static string Convert(double value, double multiplier = 100)
        => (value * multiplier).ToString("F0");

    /// <inheritdoc/>
    public object? Convert(object value, Type targetType, object parameter, string language)
    {
        // A non-double value, including null or a boxed int, shows as 0 rather than failing.
        double doubleValue = value as double? ?? 0.0;
        // A non-double parameter (such as a XAML string) falls back to 100, so 0.256 displays as
        // "26".
        double multiplier = parameter as double? ?? 100.0;
        return Convert(doubleValue, multiplier);
    }

    /// <inheritdoc/>
    public object? ConvertBack(object value, Type targetType, object parameter, string language)
        => throw new NotSupportedException();
}
