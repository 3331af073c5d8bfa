namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Action selector for WaveCast peer trust.
/// </summary>
public enum WaveCastPeerTrustAction
{
    /// <summary>
    /// Starts at 1; a zero value matches no trust action.
    /// </summary>
    AutoConnect = 1,
    Blocked = 2,
    Trusted = 3,
    Removed = 4
}
