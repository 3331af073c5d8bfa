using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;

/// <summary>
/// The state of one routing handshake: this PC's offer, the conflicts found against the peer's
/// offer and which of them are still waiting for a commit. Not thread safe; the reconciler holds
/// its lock around every call.
/// </summary>
internal sealed class WaveCastRoutingSession
{
    private readonly ILogger _logger;
    private readonly List<WaveCastRoutingConflict> _pendingConflicts = [];

    public WaveCastRoutingSession(ILogger logger)
    {
        _logger = logger;
    }

    public WaveCastRoutingSessionPhase Phase { get; private set; } = WaveCastRoutingSessionPhase.Idle;

    /// <summary>
    /// The gate suspension that this handshake holds; the reconciler takes it to complete or abort.
    /// </summary>
    public IWaveCastRoutingGateToken? GateToken { get; set; }

    public WaveCastRoutingInventory? LocalOffer { get; private set; }

    public string? PeerComputerName { get; private set; }

    /// <summary>
    /// Empty until both offers are known. Both PCs build the same id from the two offers (computer
    /// names and connection epochs), so each can tell whether a resolution or signal belongs to it.
    /// </summary>
    public string SessionId { get; private set; } = string.Empty;

    public IReadOnlyList<WaveCastRoutingConflict> PendingConflicts => [.. _pendingConflicts];

    public bool IsTerminal => Phase is WaveCastRoutingSessionPhase.Settled or WaveCastRoutingSessionPhase.Aborted;

    /// <summary>
    /// Starts a new handshake with this PC's offer; whatever the previous one held is dropped.
    /// </summary>
    public void BeginOffering(WaveCastRoutingInventory offer)
    {
        LocalOffer = offer;
        PeerComputerName = null;
        SessionId = string.Empty;
        _pendingConflicts.Clear();
        Phase = WaveCastRoutingSessionPhase.Offering;
    }

    /// <summary>
    /// Takes the peer's offer while this PC is offering: the conflicts between the two offers
    /// become pending, and with none the session is settled at once.
    /// </summary>
    public bool TryAcceptPeerOffer(WaveCastRoutingInventory peerOffer, out IReadOnlyList<WaveCastRoutingConflict> conflicts)
    {
        if (Phase != WaveCastRoutingSessionPhase.Offering || LocalOffer is null)
        {
            conflicts = [];
            return false;
        }

        PeerComputerName = peerOffer.ComputerName;
        SessionId = string.Join("/", new[]
        {
            $"{LocalOffer.ComputerName}#{LocalOffer.Epoch}",
            $"{peerOffer.ComputerName}#{peerOffer.Epoch}",
        }.Order(StringComparer.Ordinal));

        conflicts = WaveCastRoutingReconciler.ComputeConflicts(LocalOffer, peerOffer);
        _pendingConflicts.AddRange(conflicts);
        Phase = conflicts.Count == 0 ? WaveCastRoutingSessionPhase.Settled : WaveCastRoutingSessionPhase.Negotiating;
        _logger.LogDebug("Wave Cast routing session {SessionId} is {Phase} with {Count} conflict(s)", SessionId, Phase, conflicts.Count);
        return true;
    }

    public bool BelongsTo(string sessionId) => SessionId.Length > 0 && sessionId == SessionId;

    /// <summary>
    /// Marks the conflict of the key committed and returns it; null when no pending conflict has
    /// that key. The last commit settles the session.
    /// </summary>
    public WaveCastRoutingConflict? MarkCommitted(string sourceComputerName, string sourceMixId)
    {
        var conflict = _pendingConflicts.FirstOrDefault(c => c.SourceComputerName == sourceComputerName && c.SourceMixId == sourceMixId);
        if (conflict is null)
        {
            return null;
        }

        _pendingConflicts.Remove(conflict);
        if (_pendingConflicts.Count == 0 && Phase == WaveCastRoutingSessionPhase.Negotiating)
        {
            Phase = WaveCastRoutingSessionPhase.Settled;
        }

        return conflict;
    }

    /// <summary>
    /// Ends the handshake without committing what is pending; false when it had already ended.
    /// </summary>
    public bool TryAbort()
    {
        if (IsTerminal)
        {
            return false;
        }

        _pendingConflicts.Clear();
        Phase = WaveCastRoutingSessionPhase.Aborted;
        return true;
    }
}
