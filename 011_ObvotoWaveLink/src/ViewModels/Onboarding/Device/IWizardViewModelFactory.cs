/*
 * Builds a WizardViewModel from a device configuration and either of two device view model types.
 * Both overloads default the mode to OnboardingWizardMode.Default, so callers pass a mode only to
 * get a different one.
 */
using Obvoto.WaveLink.ViewModels.ObvotoDevice;

namespace Obvoto.WaveLink.ViewModels.Onboarding.Device;

public interface IWizardViewModelFactory
{
    WizardViewModel Create(WizardDeviceConfiguration wizardDeviceInfo, ObvotoDeviceViewModel obvotoDeviceViewModel, OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default);
    WizardViewModel Create(WizardDeviceConfiguration wizardDeviceInfo, ObvotoDeviceXLRProViewModel obvotoDeviceXLRProViewModel, OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default);
}
