using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

/// <summary>
/// Wizard page that explains voice monitoring (hearing the microphone in the headphones) on the Wave XLR Pro.
/// </summary>
public sealed partial class WizardPageVoiceMonitoringXLRPro : WizardPageBase
{
    public WizardPageVoiceMonitoringXLRPro()
    {
        InitializeComponent();
    }

    private string Title => LocalizedString.Get("OnboardingWizard_VoiceMonitoringXLRPro_Title");

    private string Description => string.Format(LocalizedString.Get("OnboardingWizard_VoiceMonitoringXLRPro_Description"), ViewModel?.WizardDeviceInfo.DeviceName);
}
