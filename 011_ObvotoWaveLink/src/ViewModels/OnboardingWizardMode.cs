/*
 * Chooses whether the onboarding wizard runs normally or shows only auto-gain.
 */
namespace Obvoto.WaveLink.ViewModels;

public enum OnboardingWizardMode
{
    Default,
    ShowAutoGainWizardOnly
}
