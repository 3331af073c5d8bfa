namespace Obvoto.WaveLink.UI;

/// <summary>
/// A number as the nearest integer; back, the integer as a double.
/// </summary>
public sealed class DoubleToIntegerConverter : Microsoft.UI.Xaml.Data.IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) => System.Convert.ToInt32(value);

    public object ConvertBack(object value, Type targetType, object parameter, string language) => System.Convert.ToDouble(value);
}
