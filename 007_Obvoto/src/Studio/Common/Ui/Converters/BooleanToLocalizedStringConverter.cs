using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Common.Ui.Converters;

/// <summary>
/// Maps a boolean to one of two localized string resources, resolved from
/// <see cref="LocalizedString"/>.
/// </summary>
public sealed class BooleanToLocalizedStringConverter : IValueConverter
{
    public string TrueResourceKey { get; set; } = string.Empty;

    public string FalseResourceKey { get; set; } = string.Empty;

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        // Null or any non-boolean value resolves FalseResourceKey, as for false.
        return LocalizedString.Get(value is true ? TrueResourceKey : FalseResourceKey);
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        // One-way binding only.
        throw new NotSupportedException();
    }
}
