namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Terminal outcome of a routing resolution session.
/// </summary>
public enum WaveCastRoutingSessionOutcome
{
    /// <summary>
    /// Settled is zero, the default.
    /// </summary>
    Settled = 0,
    Aborted = 1
}
