/*
 * Turns a camera-HUD item id and a badge flag into a glyph string, and that string into a
 * visibility. ItemGlyphVisibility calls ItemGlyph with the same arguments, so the two always
 * agree.
 */
using Microsoft.UI.Xaml;

namespace Obvoto.Studio.Ui.Converters;

using Studio.ViewModels.Hud;

/// <summary>
/// Maps camera-HUD item ids to their Fluent glyphs. Items that are labelled by a badge get
/// no glyph.
/// </summary>
internal static class CameraHudGlyphs
{
    /// <summary>
    /// The badge flag is checked before the id, so a badge-labelled item gets an empty string even
    /// when its id has a glyph. Unlisted ids also get an empty string.
    /// </summary>
    public static string ItemGlyph(CameraHudItemId id, bool isLabelledByBadge)
        => isLabelledByBadge ? string.Empty : id switch
        {
            CameraHudItemId.Zoom => "\uF0DD",
            CameraHudItemId.ExposureCompensation => "\uEBCB",
            CameraHudItemId.ShutterSpeed => "\uEF91",
            CameraHudItemId.Iso => "\uEC83",
            CameraHudItemId.DynamicRange => "\uEC45",
            CameraHudItemId.Focus => "\uEC09",
            CameraHudItemId.Temperature => "\uF014",
            CameraHudItemId.Tint => "\uF048",
            CameraHudItemId.Brightness => "\uEAC2",
            CameraHudItemId.Contrast => "\uEB61",
            CameraHudItemId.Saturation => "\uEF5A",
            CameraHudItemId.Vibrance => "\uF06F",
            CameraHudItemId.Sharpness => "\uEF89",
            _ => string.Empty,
        };

    /// <summary>
    /// Visible only for a non-empty glyph; for example, Zoom with isLabelledByBadge true collapses.
    /// </summary>
    public static Visibility ItemGlyphVisibility(CameraHudItemId id, bool isLabelledByBadge)
        => ItemGlyph(id, isLabelledByBadge).Length > 0 ? Visibility.Visible : Visibility.Collapsed;
}
