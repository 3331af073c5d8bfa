/*
 * Auto-gain wizard states; NeverStarted is 0 and therefore the default.
 */
namespace Obvoto.WaveLink.ViewModels.Onboarding.Device;

public enum AutoGainWizardState
{
    NeverStarted,
    InProgress,
    Success,
    Failed
}
