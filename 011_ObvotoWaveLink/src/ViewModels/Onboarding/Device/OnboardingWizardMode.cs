/*
 * Wizard modes; Default is 0 and is what both factory overloads use when no mode is given.
 */
namespace Obvoto.WaveLink.ViewModels.Onboarding.Device;

public enum OnboardingWizardMode
{
    Default,
    ShowAutoGainWizardOnly
}
