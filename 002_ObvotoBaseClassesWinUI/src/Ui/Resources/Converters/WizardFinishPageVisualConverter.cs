namespace Obvoto.BaseClasses.WinUI.Ui.Resources.Converters;

/// <summary>
/// Resolves the visibility of each slot in the onboarding finish page's visual.
/// </summary>
public static class WizardFinishPageVisualConverter
{
    /// <summary>
    /// Shows the repeater image only for <see cref="Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPageVisual.RepeaterImage"/>.
    /// </summary>
    public static Microsoft.UI.Xaml.Visibility ImageVisibility(Ui.DeviceOnboarding.WizardFinishPageVisual visual)
    {
        // Any other value collapses the image. Each slot is visible for exactly one enum value, so
        // the image and the glyph never show together.
        return visual == Ui.DeviceOnboarding.WizardFinishPageVisual.RepeaterImage
            ? Microsoft.UI.Xaml.Visibility.Visible
            : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    /// <summary>
    /// Shows the icon-glyph container only for <see cref="Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding.WizardFinishPageVisual.IconGlyph"/>.
    /// </summary>
    public static Microsoft.UI.Xaml.Visibility IconGlyphVisibility(Ui.DeviceOnboarding.WizardFinishPageVisual visual)
    {
        return visual == Ui.DeviceOnboarding.WizardFinishPageVisual.IconGlyph
            ? Microsoft.UI.Xaml.Visibility.Visible
            : Microsoft.UI.Xaml.Visibility.Collapsed;
    }
}
