using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

/// <summary>
/// Wizard page that points Wave Go users to the mobile app.
/// </summary>
public sealed partial class WizardPageWaveGoMobileApp : WizardPageBase
{
    public WizardPageWaveGoMobileApp()
    {
        InitializeComponent();
    }

    private string Title => LocalizedString.Get("OnboardingWizard_WaveGoMobileApp_Title");

    private string Description => string.Format(LocalizedString.Get("OnboardingWizard_WaveGoMobileApp_Description"), ViewModel?.WizardDeviceInfo.DeviceName);
}
