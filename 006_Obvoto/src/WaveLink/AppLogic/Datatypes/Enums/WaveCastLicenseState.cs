namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Represents the current licensing state of the WaveCast application.
/// </summary>
public enum WaveCastLicenseState
{
    /// <summary>
    /// Initial state before any license check has been performed.
    /// </summary>
    Unknown,

    /// <summary>
    /// No valid license key is stored.
    /// </summary>
    Unlicensed,

    /// <summary>
    /// License key has been validated successfully.
    /// </summary>
    Valid,

    /// <summary>
    /// The provided serial key is invalid or has been revoked.
    /// </summary>
    InvalidSerialKey,

    /// <summary>
    /// The maximum number of allowed devices has been reached.
    /// </summary>
    MaxDevicesReached,

    /// <summary>
    /// Network error occurred during license validation.
    /// </summary>
    NetworkError,

    /// <summary>
    /// The license server returned an error.
    /// </summary>
    ServerError,

    /// <summary>
    /// A previously stored license was found and is still valid.
    /// </summary>
    StoredLicenseValid,

    /// <summary>
    /// A previously stored license was found but is no longer valid.
    /// </summary>
    StoredLicenseInvalid,

    /// <summary>
    /// License state has not been initialized yet.
    /// </summary>
    NotInitialized,

    /// <summary>
    /// Device is offline.
    /// </summary>
    Offline,

    Pending,

    // Appended for the names the Wave Link views use; the engine reports none of them yet.
    Expired,
    BlackListed,
    UpgradeRequired,
    OfflineGraceExpired,
    ConnectionBroken,

    // Other names of the states above, as the Wave Link views call them.
    Invalid = InvalidSerialKey,
    InvalidKey = InvalidSerialKey,
    MaxDevices = MaxDevicesReached,
    TooManyUsers = MaxDevicesReached,
    NetworkUnreachable = NetworkError,
    StoredInvalid = StoredLicenseInvalid,
    OfflineGracePeriod = Offline,
}
