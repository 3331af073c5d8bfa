namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Optional readiness probe interface for <see cref="IWebSocketDeviceProvider"/> implementations.
/// When implemented, <see cref="WebSocketService.ControlDeviceAsync"/> awaits
/// <see cref="EnsureReadyAsync"/> before listing devices, so hardware providers can open their
/// transport (serial, USB, etc.) on demand instead of relying on the app's routine device
/// sweeps, which run on their own cadence. That cadence has been too erratic to make
/// connection availability deterministic for MCP callers.
/// </summary>
public interface IWebSocketDeviceReadiness
{
    /// <summary>
    /// Make a best-effort attempt to bring the underlying hardware into a state where
    /// <see cref="IWebSocketDeviceProvider.GetDevices"/> can return usable devices. Returns
    /// promptly once the device list is populated or after the provider's own discovery budget
    /// elapses, whichever comes first. Does not throw for a hardware that is simply missing or
    /// busy: callers still re-read <see cref="IWebSocketDeviceProvider.GetDevices"/> afterwards
    /// and surface "no device found" as a normal outcome.
    /// </summary>
    Task EnsureReadyAsync();
}
