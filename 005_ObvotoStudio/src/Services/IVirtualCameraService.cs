namespace Obvoto.Studio.Services;

/// <summary>
/// Defines an abstraction for a service which handles the virtual camera DirectShow filter.
/// </summary>
internal interface IVirtualCameraService
{
    /// <summary>
    /// Starts the virtual camera output.
    /// </summary>
    /// <returns>True on success, false otherwise.</returns>
    bool Start();

    /// <summary>
    /// Stops the service.
    /// </summary>
    /// <returns>True on success, false otherwise.</returns>
    bool Stop();

    /// <summary>
    /// Gets a value indicating whether the service is running.
    /// </summary>
    /// <returns>True, if the service is running, false otherwise.</returns>
    bool IsRunning();
}
