using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

using Studio.ViewModels.Settings.Camera;

/// <summary>
/// Resolves a camera metering option to a <see cref="FontIcon"/> showing its glyph,
/// styled with the <c>ObvotoFontIconM</c> resource.
/// </summary>
internal sealed class CameraMeteringIconConverter : IValueConverter
{
    private static Style? _iconStyle;

    public object? Convert(object? value, Type? targetType, object? parameter, string? language)
    {
        // The style is fetched once and cached for all instances; it must exist in application
        // resources, or the cast and indexer fail on first use.
        _iconStyle ??= (Style)Microsoft.UI.Xaml.Application.Current.Resources["ObvotoFontIconM"];
        // A new FontIcon is built per call because a UI element can have only one parent.
        return new FontIcon
        {
            Glyph = CameraMeteringGlyphs.ForLabel((value as CameraEnumOption)?.Label),
            Style = _iconStyle,
        };
    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, string? language)
        => throw new NotSupportedException();
}
