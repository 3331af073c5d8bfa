/*
 * Declares two overloads that build a WizardViewModel from wizard device info plus a device view
 * model; omitting the mode yields OnboardingWizardMode.Default.
 */
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Views.Onboarding;
using Obvoto.WaveLink.AppLogic;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels;

public interface IWizardViewModelFactory
{
    WizardViewModel Create(WizardDeviceInfo wizardDeviceInfo, ObvotoDeviceViewModel obvotoDeviceViewModel, OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default);
    /// <summary>
    /// Same as above, but for an ObvotoDeviceXLRProViewModel.
    /// </summary>
    WizardViewModel Create(WizardDeviceInfo wizardDeviceInfo, ObvotoDeviceXLRProViewModel obvotoDeviceXLRProViewModel, OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default);
}
