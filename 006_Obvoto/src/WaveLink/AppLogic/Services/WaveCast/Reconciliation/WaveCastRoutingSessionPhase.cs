namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;

/// <summary>
/// The stages of one routing handshake between two connected PCs.
/// </summary>
internal enum WaveCastRoutingSessionPhase
{
    /// <summary>
    /// No handshake has started on this connection yet.
    /// </summary>
    Idle,

    /// <summary>
    /// This PC has sent its inventory and waits for the peer's.
    /// </summary>
    Offering,

    /// <summary>
    /// Both inventories are known and conflicts wait for committed resolutions.
    /// </summary>
    Negotiating,

    Settled,
    Aborted,
}
