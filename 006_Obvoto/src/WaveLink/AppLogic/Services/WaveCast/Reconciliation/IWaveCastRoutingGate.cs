
namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;

/// <summary>
/// Holds Wave Cast routing changes back while a routing handshake runs; a token resumes it.
/// </summary>
public interface IWaveCastRoutingGate
{
    event EventHandler<WaveCastRoutingGateOutcome>? Resumed;
    bool IsSuspended { get; }
    IWaveCastRoutingGateToken Suspend(string reason, TimeSpan watchdog);
}
