using System.Globalization;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>
/// A byte count as a short size in the current culture, in steps of 1024: "850 KB", "1.4 GB" (one decimal below ten
/// units, none above).
/// </summary>
public class FileSizeConverter : IValueConverter
{
    private static readonly string[] Units = ["B", "KB", "MB", "GB", "TB"];

    /// <summary>Static form for compiled bindings and code.</summary>
    public static string Convert(long sizeInBytes)
    {
        double size = sizeInBytes;
        var unit = 0;
        while (Math.Abs(size) >= 1024 && unit < Units.Length - 1)
        {
            size /= 1024;
            unit++;
        }
        var format = unit > 0 && Math.Abs(size) < 10 ? "0.#" : "0";
        return $"{size.ToString(format, CultureInfo.CurrentCulture)} {Units[unit]}";
    }

    public object Convert(object value, Type targetType, object parameter, string language) =>
        Convert(System.Convert.ToInt64(value, CultureInfo.InvariantCulture));

    public object ConvertBack(object value, Type targetType, object parameter, string language) => throw new NotSupportedException();
}
