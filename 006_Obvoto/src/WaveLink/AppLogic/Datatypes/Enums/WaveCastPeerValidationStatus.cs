namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Discrete results of a peer validation. The integer values must stay in lockstep with the WaveCast side.
/// </summary>
public enum WaveCastPeerValidationStatus
{
    /// <summary>
    /// Starts at 1, so the zero default is no status; ReadyForConnect is the only success value.
    /// </summary>
    ReadyForConnect = 1,
    VersionMismatch = 2,
    RemoteLicensingRequired = 3,
    RemoteLicensingOffered = 4,
    PeerInvalid = 5,
    AlreadyValidated = 6,
    ResultIncomplete = 7,
    RemoteRemoved = 8,
    ValidationTimedOut = 9,
    NeitherPeerLicensed = 10,
    VariantMismatch = 11,
    PeerBlocked = 12,
    PeerBlockedUs = 13,

    // Appended for the names the Wave Link views use; WaveCast sends neither yet.
    Rejected = 14,
    Expired = 15,

    // Other names of the results above, as the Wave Link views call them.
    Ok = ReadyForConnect,
    Error = PeerInvalid,
    Lost = RemoteRemoved,
    Unreachable = ValidationTimedOut,
    Denied = PeerBlocked,
    DeniedByRemote = PeerBlockedUs,
}
