using System;

using Obvoto.Icons;
using Obvoto.Studio.ViewModels.InfoScreens;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.Ui.Converters;

/// <summary>
/// Maps a product card's action kind to the glyph beside its hint text: an external link for a
/// listed product, a plus for the virtual prompter, and none for a product that is not on the
/// website.
/// </summary>
internal sealed class NoDeviceActionGlyphConverter : IValueConverter
{
    public static string Convert(NoDeviceProductKind kind) => kind switch
    {
        NoDeviceProductKind.Listed => ObvotoIcons.ExternalLink_Outlined_M,
        NoDeviceProductKind.VirtualPrompter => ObvotoIcons.Add_Outlined_M,
        _ => string.Empty
    };

    public object Convert(object value, Type? targetType, object? parameter, string language)
        => Convert((NoDeviceProductKind)value);

    public object ConvertBack(object value, Type? targetType, object? parameter, string language)
        => throw new NotSupportedException();
}
