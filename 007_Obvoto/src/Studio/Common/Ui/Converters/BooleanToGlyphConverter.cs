/*
 * Returns TrueGlyph only when the value is a boxed true, and false, null or any other value gives
 * FalseGlyph. Both glyphs default to empty strings, and since ConvertBack throws, the converter
 * suits one-way bindings only.
 */
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Common.Ui.Converters;

/// <summary>
/// Converts a boolean to one of two configurable glyph strings.
/// </summary>
public sealed class BooleanToGlyphConverter : IValueConverter
{
    public string TrueGlyph { get; set; } = string.Empty;

    public string FalseGlyph { get; set; } = string.Empty;

    public object Convert(object value, Type targetType, object parameter, string language)
    {
        return value is true ? TrueGlyph : FalseGlyph;
    }

    public object ConvertBack(object value, Type targetType, object parameter, string language)
    {
        throw new NotSupportedException();
    }
}
