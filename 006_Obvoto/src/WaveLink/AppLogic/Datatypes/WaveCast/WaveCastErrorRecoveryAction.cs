namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Per-error exit-flow hint.
/// </summary>
public enum WaveCastErrorRecoveryAction
{
    /// <summary>
    /// No exit transition — the user remains in the current screen.
    /// </summary>
    None = 0,
    /// <summary>
    /// Return to the previous stable state.
    /// </summary>
    ReturnToPrevious = 1,
    /// <summary>
    /// Return to licensing.
    /// </summary>
    GoToLicensing = 2,
    /// <summary>
    /// Drive a fresh disconnect.
    /// </summary>
    GoToDisconnect = 3,
}
