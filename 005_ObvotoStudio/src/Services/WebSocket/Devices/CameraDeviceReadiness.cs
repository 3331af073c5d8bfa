namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Describes the readiness state for an API-exposed camera.
/// </summary>
internal enum CameraDeviceReadiness
{
    /// <summary>
    /// The device was discovered, but camera capture initialization has not reached a terminal state.
    /// </summary>
    Initializing,

    /// <summary>
    /// Camera capture initialization completed successfully.
    /// </summary>
    Ready,

    /// <summary>
    /// Camera capture initialization failed.
    /// </summary>
    Failed
}
