using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;

/// <summary>
/// Matches the Wave Cast routing of both computers after they connect and reports conflicts.
/// </summary>
public interface IWaveCastRoutingReconciler : IDisposable
{
    event EventHandler<IReadOnlyList<WaveCastRoutingConflict>>? ConflictsDetected;
    event EventHandler<WaveCastRoutingConflict>? ConflictResolved;
    event EventHandler? ReconciliationCompleted;
    string? ConnectedPeerComputerName { get; }
    void ApplyResolutions(IReadOnlyList<WaveCastRoutingResolution> resolutions);
}
