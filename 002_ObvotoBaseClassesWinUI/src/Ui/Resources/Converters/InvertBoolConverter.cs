using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>
/// True for false and false for true (anything that is not a bool counts as false).
/// </summary>
public class InvertBoolConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, string language) => value is not true;

    public object ConvertBack(object value, Type targetType, object parameter, string language) => value is not true;
}
