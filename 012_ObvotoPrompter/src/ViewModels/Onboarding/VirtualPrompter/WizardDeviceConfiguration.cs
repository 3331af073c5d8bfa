using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.Prompter.ViewModels.Devices;

namespace Obvoto.Prompter.ViewModels.Onboarding.VirtualPrompter;

/// <summary>
/// Configuration / binding class for the Virtual Prompter wizard engine.
/// </summary>
/// <remarks>
/// Provides Virtual Prompter branding (device name, icon glyph, finish page text)
/// through <see cref="IWizardDeviceInfo"/>. Virtual prompters have no
/// hardware image, so <see cref="DeviceImage"/> returns the shared
/// <c>Blank</c> placeholder.
/// </remarks>
/// <param name="prompter">The Virtual Prompter instance being wired up.</param>
internal sealed class WizardDeviceConfiguration(VirtualPrompterViewModel prompter) : IWizardDeviceInfo
{
    private readonly VirtualPrompterViewModel _prompter = prompter;

    /// <inheritdoc />
    public string DeviceName => _prompter.Name;

    /// <inheritdoc />
    /// <remarks>Virtual prompters have no physical image — return <c>Blank</c>.</remarks>
    public Uri DeviceImage => URI.Blank;

    /// <inheritdoc />
    public string DeviceIconGlyph => "\uEF37";

    /// <inheritdoc />
    public WizardFinishPageVisual FinishPageVisual => WizardFinishPageVisual.Icon;

    /// <inheritdoc />
    public string FinishPageTitle => LocalizedString.Get("Prompter_VirtualOnboarding_Finish_Title");

    /// <inheritdoc />
    public string FinishPageDescription => LocalizedString.Get("Prompter_VirtualOnboarding_Finish_Description");

    /// <inheritdoc />
    public double FinishPageIconGlyphSize => 240;
}
