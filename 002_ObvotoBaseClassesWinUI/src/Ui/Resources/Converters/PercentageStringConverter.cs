using System.Globalization;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>A level from 0 to 1 as a whole percentage in the current culture: 0.8 reads "80 %".</summary>
public class PercentageStringConverter : IValueConverter
{
    /// <summary>Static form for compiled bindings and code.</summary>
    public static string Convert(double value) => value.ToString("P0", CultureInfo.CurrentCulture);

    public object Convert(object value, Type targetType, object parameter, string language) =>
        Convert(System.Convert.ToDouble(value, CultureInfo.InvariantCulture));

    public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
}
