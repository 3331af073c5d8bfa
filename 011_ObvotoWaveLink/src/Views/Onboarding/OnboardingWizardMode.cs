/*
 * Chooses the full page-by-page wizard or only the auto-gain step.
 */
namespace Obvoto.WaveLink.Views.Onboarding;

public enum OnboardingWizardMode
{
    Default,
    ShowAutoGainWizardOnly
}
