namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Per-row Propose-phase decision.
/// </summary>
public enum WaveCastRoutingRowDecision
{
    /// <summary>
    /// Zero, so new rows start Unresolved.
    /// </summary>
    Unresolved = 0,
    KeepLocal = 1,
    KeepRemote = 2
}
