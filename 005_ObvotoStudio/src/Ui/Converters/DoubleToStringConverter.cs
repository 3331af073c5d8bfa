/*
 * Turns a double binding value into a whole-number string by scaling it, with a default multiplier
 * of 100, so 0.456 becomes 45.6 and prints as "46".
 */
namespace Obvoto.Studio.Ui.Converters;

using Microsoft.UI.Xaml.Data;

public class DoubleToStringConverter : IValueConverter
{
	public static string Convert(double value, double multiplier = 100.0) => (value * multiplier).ToString("F0");

	public object Convert(object value, Type targetType, object parameter, string language)
	{
		// Only a boxed double passes here, so an int or null becomes 0.0; likewise a non-double
		// parameter falls back to 100.
		double percent = value as double? ?? 0.0;
		double multiplier = parameter as double? ?? 100.0;
		return Convert(percent, multiplier);
	}

	public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
}
