namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

/// <summary>
/// Image is the zero value, so an unset field means Image.
/// </summary>
public enum WizardFinishPageVisual
{
    Image,
    IconGlyph,

    /// <summary>The same as <see cref="IconGlyph"/>.</summary>
    Icon = IconGlyph,
}
