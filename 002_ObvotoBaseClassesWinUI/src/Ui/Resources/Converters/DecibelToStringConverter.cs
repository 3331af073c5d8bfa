using System.Globalization;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>A level in decibels as text with one decimal, "-12.5 dB"; silence (negative infinity) reads "-∞ dB".</summary>
public class DecibelToStringConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language)
    {
        var decibel = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
        return double.IsNegativeInfinity(decibel)
            ? "-∞ dB"
            : string.Format(CultureInfo.CurrentCulture, "{0:0.0} dB", decibel);
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotImplementedException();
}
