namespace Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;

/// <summary>
/// Specific WaveCast error identity, grouped by domain via the hundreds prefix. Numeric values must stay stable because they are part of the wire format.
/// </summary>
public enum WaveCastErrorCode
{
    /// <summary>
    /// Zero means no error, so a default value reads as None.
    /// </summary>
    None = 0,
    Unknown = 1,
    // Licensing.
    RemoteLicenseMaxDevicesReached = 100,
    RemoteLicensingFailed = 101,
    RemoteLicensingTimeout = 102,
    // Network.
    SocketBindingError = 200,
    NoRecommendedAdapterAvailable = 201,
    NonRecommendedAdapterSelected = 202,
    CurrentNetworkAdapterRemoved = 203,
    // Discovery.
    DiscoveryPortBlocked = 300,
    DiscoveryGenericBoundError = 301,
    MulticastDisabled = 302,
    // Connection.
    ConnectionDeclined = 400,
    ConnectionLostPingTimeout = 401,
    ConnectionFailed = 402,
    ConnectionVersionMismatch = 403,
    // Audio.
    AppAudioStreamFailed = 500,
    MicAudioStreamFailed = 501,
    AppCapturingFailed = 502,
    ForegroundHookFailed = 503,
    UnsupportedFormat = 504,
    /// <summary>
    /// The engine refused to create an audio route; next free number of the audio domain.
    /// </summary>
    RouteCreationRejected = 505,

    // Driver and system.
    DriverNotAvailable = 600,
    SENotRunning = 601,
    StateError = 602,

    // Firewall.
    FirewallBlockingApp = 700
}
