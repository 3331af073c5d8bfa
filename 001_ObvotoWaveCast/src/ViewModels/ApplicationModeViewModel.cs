using Obvoto.WaveCast.Models;

namespace Obvoto.WaveCast.ViewModels;

/// <summary>
/// Passes the engine's mode changes on to the views, which rebuild their mode-dependent lists.
/// </summary>
public class ApplicationModeViewModel
{
    public event Action? ModeChanged;

    public ApplicationModeViewModel(ApplicationModeModel modeModel)
    {
        modeModel.ModeChanged += () => ModeChanged?.Invoke();
    }
}
