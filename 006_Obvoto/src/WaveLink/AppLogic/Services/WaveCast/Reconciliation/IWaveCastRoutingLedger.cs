/*
 * Stores the Wave Cast routes keyed by source computer and mix id. Each route names a destination
 * computer and a channel id and name, which may be null. A long Version is exposed alongside them.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;

/// <summary>
/// Remembers which remote Wave Cast mix is routed to which local channel, across restarts.
/// </summary>
public interface IWaveCastRoutingLedger : IDisposable
{
    long Version { get; }
    void MarkRouted(string sourceComputerName, string sourceMixId, string sourceMixName, string destinationComputerName, string? destinationChannelId, string? destinationChannelName = null);
    void MarkRemoved(string sourceComputerName, string sourceMixId, string destinationComputerName);
    void CommitResolution(WaveCastRoutingLedgerEntry entry);
    WaveCastRoutingLedgerEntry? TryGet(string sourceComputerName, string sourceMixId);
    IReadOnlyList<WaveCastRoutingLedgerEntry> GetAll();
    void RemapLocalIds(IReadOnlyDictionary<string, string> idRemap, string localComputerName);
    /// <summary>
    /// Unlike MarkRouted, the channel name here has no default and must be passed.
    /// </summary>
    void SeedRoutedIfMissing(string sourceComputerName, string sourceMixId, string sourceMixName, string destinationComputerName, string? destinationChannelId, string? destinationChannelName);
}
