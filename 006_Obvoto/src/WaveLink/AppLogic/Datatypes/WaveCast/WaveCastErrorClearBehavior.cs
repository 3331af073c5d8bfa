namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Determines how an active error should be dismissed.
/// </summary>
public enum WaveCastErrorClearBehavior
{
    /// <summary>
    /// User must dismiss via an explicit "OK".
    /// </summary>
    UserAcknowledgment = 1,
    /// <summary>
    /// Cleared on the next state transition.
    /// </summary>
    StateTransition = 2,
    /// <summary>
    /// User takes an action that resolves the error.
    /// </summary>
    ExplicitResolution = 3,
    /// <summary>
    /// Cleared automatically after a short timeout.
    /// </summary>
    AutoDismiss = 4,
}
