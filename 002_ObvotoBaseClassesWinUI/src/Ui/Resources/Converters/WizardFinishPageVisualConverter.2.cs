using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Microsoft.UI.Xaml;

namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>
///     Exposes <see cref="WizardFinishPageVisual" /> →
///     <see cref="Visibility" /> helpers, one for the image variant and
///     one for the icon glyph variant.
/// </summary>
public static class WizardFinishPageVisualConverter
{
    /// <summary>
    /// Exactly one of the two helpers returns Visible for the Image and IconGlyph values; any other
    /// value collapses both.
    /// </summary>
    public static Visibility ImageVisibility(WizardFinishPageVisual visual)
    {
        return visual == WizardFinishPageVisual.Image
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    public static Visibility IconGlyphVisibility(WizardFinishPageVisual visual)
    {
        return visual == WizardFinishPageVisual.IconGlyph
            ? Visibility.Visible
            : Visibility.Collapsed;
    }
}
