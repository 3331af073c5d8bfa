namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;

/// <summary>
/// How a suspension of the routing gate ended: the handshake committed its routing, or it was
/// aborted (also by the watchdog).
/// </summary>
public enum WaveCastRoutingGateOutcome
{
    Committed,
    Aborted,
}
