using static Obvoto.WaveCast.Services.WaveCastAPI;

namespace Obvoto.WaveCast.Services;

/// <summary>
/// Follows the engine's state machine and tells the views which state to show.
/// </summary>
public interface IStateMonitor
{
    /// <summary>
    /// Raised on the UI thread for every state the views show.
    /// </summary>
    event Action<ApplicationState>? AdaptViewToState;

    /// <summary>
    /// Null until the engine has reported its first state.
    /// </summary>
    ApplicationState? CurrentState { get; }

    /// <summary>
    /// Requests the permissions, then starts the engine's device manager and state machine.
    /// </summary>
    Task StartStateMachineAsync();

    /// <summary>
    /// Completes when the engine has reached Exit after the app asked it to exit.
    /// </summary>
    Task<bool> WaitForExitSuccessAsync();

    void OnStateMachineInitialized();
}
