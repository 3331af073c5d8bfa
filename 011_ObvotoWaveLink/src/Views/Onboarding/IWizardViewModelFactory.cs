/*
 * Builds a WizardViewModel for a device; the wizard mode is Default when the argument is omitted.
 */
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.Views.Onboarding;

public interface IWizardViewModelFactory
{
    public WizardViewModel Create(WizardDeviceInfo wizardDeviceInfo, ObvotoDeviceViewModel obvotoDeviceViewModel,
        OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default);
}
