/*
 * Formats a number given on a 0 to 100 scale as a whole-percent string for bindings.
 */
namespace Obvoto.Studio.Ui.Converters;

using Microsoft.UI.Xaml.Data;

public class IntPercentageStringConverter : IValueConverter
{
	/// <summary>
	/// The division offsets the P format's own multiply by 100, so 45 becomes 0.45 and prints as 45
	/// percent in the current culture.
	/// </summary>
	public static string Convert(double percentage) => (percentage / 100.0).ToString("P0");

	public object Convert(object value, Type targetType, object parameter, string language)
	{
		// Only int, double, float and decimal are accepted; null or any other type throws
		// NotSupportedException.
		var percentage = value switch
		{
			int i => i,
			double d => d,
			float f => f,
			decimal dec => (double)dec,
			_ => throw new NotSupportedException($"Type {value?.GetType().Name ?? "null"} is not supported for percentage conversion")
		};
		return Convert(percentage);
	}

	public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
}
