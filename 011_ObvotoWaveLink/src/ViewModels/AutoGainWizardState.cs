/*
 * Names the stages of an auto-gain wizard: unstarted, running, succeeded, failed.
 */
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels;

public enum AutoGainWizardState
{
    NeverStarted,
    InProgress,
    Success,
    Failed
}
