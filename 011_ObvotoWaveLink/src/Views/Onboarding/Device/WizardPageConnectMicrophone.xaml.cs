using Obvoto.BaseClasses.WinUI.Localization;

namespace Obvoto.WaveLink.Views.Onboarding.Device;

/// <summary>
/// Wizard page that shows how to connect the microphone to the device.
/// </summary>
public sealed partial class WizardPageConnectMicrophone : WizardPageBase
{
    public WizardPageConnectMicrophone()
    {
        InitializeComponent();
    }

    private string Title => LocalizedString.Get("OnboardingWizard_ConnectMicrophone_Title");

    private string Description => string.Format(LocalizedString.Get("OnboardingWizard_ConnectMicrophone_Description"), ViewModel?.WizardDeviceInfo.DeviceName);
}
