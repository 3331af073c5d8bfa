namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Represents the application state for WaveCast.
/// </summary>
public enum WaveCastApplicationState
{
    /// <summary>
    /// Application has been constructed. No background work has started.
    /// </summary>
    Uninitialized,

    /// <summary>
    /// Beginning background initialization.
    /// </summary>
    Init,

    /// <summary>
    /// Initialization complete, licensing validation in progress.
    /// </summary>
    Licensing,

    /// <summary>
    /// Ready for peer connection.
    /// </summary>
    ReadyForConnect,

    /// <summary>
    /// Connecting to a remote peer.
    /// </summary>
    Connecting,

    /// <summary>
    /// Connected to a peer.
    /// </summary>
    Connected,

    /// <summary>
    /// Disconnecting from a peer.
    /// </summary>
    Disconnect,

    /// <summary>
    /// Exit in progress.
    /// </summary>
    Exiting,

    /// <summary>
    /// Exit-ready.
    /// </summary>
    Exit,

    /// <summary>
    /// System is preparing to sleep.
    /// </summary>
    Sleep,

    /// <summary>
    /// Only member without a summary; it follows Sleep, so its value is one past Sleep's and
    /// inserting a member above shifts it.
    /// </summary>
    ConnectionError
}
