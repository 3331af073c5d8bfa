namespace Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;

/// <summary>
/// Supplies the device text, image and finish page look for the onboarding wizard; members with
/// bodies are optional defaults.
/// </summary>
public interface IWizardDeviceInfo
{
    /// <summary>
    ///  The name of the device to be shown to the user during onboarding. Keep this short, as it will be shown at the top of the window during onboarding.
    /// </summary>
    string DeviceName { get; }

    /// <summary>
    ///  The image displayed during onboarding. This can be of a product or a type that requires onboarding.
    /// </summary>
    Uri DeviceImage { get; }

    string? DeviceIconGlyph => null;

    /// <summary>
    /// Image by default, so only DeviceImage is needed unless a glyph visual is chosen.
    /// </summary>
    WizardFinishPageVisual FinishPageVisual => WizardFinishPageVisual.Image;

    string? FinishPageTitle => null;

    string? FinishPageDescription => null;

    /// <summary>
    /// Sizes are in device-independent pixels.
    /// </summary>
    double FinishPageImageSize => 600d;

    double FinishPageIconGlyphSize => 160d;
}
