namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Discrete connection status values sent by WaveCast.
/// </summary>
public enum WaveCastConnectionStatus
{
    /// <summary>
    /// Numbering starts at 1, so default(WaveCastConnectionStatus) is zero and matches no named
    /// status.
    /// </summary>
    Idle = 1,
    ValidationPending = 2,
    ValidationComplete = 3,
    InvitationSent = 4,
    InvitationReceived = 5,
    Accepted = 6,
    Declined = 7,
    ModeNegotiating = 8,
    ModeNegotiated = 9,
    DataExchange = 10,
    IconExchange = 11,
    Establishing = 12,
    Established = 13,
    Failed = 14,
    Disconnecting = 15,
    ConnectionApprovalRequired = 16,
    AwaitingRemoteApproval = 17,
    ConnectionBlocked = 18,

    // Other names of the statuses above, as the Wave Link views call them.
    Identifying = ValidationPending,
    Identified = ValidationComplete,
    Linked = InvitationSent,
    Paired = InvitationReceived,
    Configured = Accepted,
    WatchingStart = ModeNegotiating,
    WatchingEnd = ModeNegotiated,
    HellosSent = DataExchange,
    IconsExchanged = IconExchange,
    Finishing = Establishing,
    Connected = Established,
    TimedOut = Failed,
    Disconnected = Disconnecting,
    AwaitingApproval = ConnectionApprovalRequired,
    ApprovalReceived = AwaitingRemoteApproval,
}
