/*
 * Maps each notification icon type to an Obvoto glyph, in its filled or outlined variant, wrapped
 * in a FontIconSource for an InfoBar.
 */
using Microsoft.UI.Xaml.Controls;
using Obvoto.Icons;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>
/// The InfoBar icon of a notification's icon type, drawn with the Obvoto icon glyphs; no icon for <see cref="IconType.None"/>.
/// </summary>
public static class CommonIconSourceConverter
{
    public static FontIconSource? Convert(IconType iconType, bool filled = false)
    {
        // Several types share a glyph, e.g. Bad and AlertError both give the close circle.
        // Unlisted types, None among them, give null.
        var glyph = iconType switch
        {
            IconType.Error or IconType.Bad or IconType.ErrorCircledIcon or IconType.AlertError
                => filled ? ObvotoIcons.CloseCircle_Filled_M : ObvotoIcons.CloseCircle_Outlined_M,
            IconType.Warning or IconType.General or IconType.AlertAttention
                => filled ? ObvotoIcons.Warning_Filled_M : ObvotoIcons.Warning_Outlined_M,
            IconType.Info => filled ? ObvotoIcons.Info_Filled_M : ObvotoIcons.Info_Outlined_M,
            IconType.Success or IconType.Good or IconType.AlertSuccess
                => filled ? ObvotoIcons.CheckmarkCircle_Filled_M : ObvotoIcons.CheckmarkCircle_Outlined_M,
            IconType.AlertPlugin => filled ? ObvotoIcons.Plugin_Filled_M : ObvotoIcons.Plugin_Outlined_M,
            _ => null,
        };

        return glyph is null ? null : new FontIconSource { Glyph = glyph };
    }
}
