/*
 * Stages of one auto-gain run: not started, running, succeeded or failed.
 */
namespace Obvoto.WaveLink.Views.Onboarding;

public enum AutoGainWizardState
{
    NeverStarted,
    InProgress,
    Success,
    Failed
}
