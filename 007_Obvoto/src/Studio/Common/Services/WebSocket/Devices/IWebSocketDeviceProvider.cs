namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Provider of devices that can be used by the MCP <c>control_device</c> tool, identified by
/// a device class string. Providers are registered with the WebSocket service at app startup;
/// the service iterates active providers to discover and route device commands.
/// </summary>
public interface IWebSocketDeviceProvider
{
    /// <summary>The device class this provider handles. Examples: <c>prompter</c>, <c>capture</c>, <c>camera</c>.</summary>
    string DeviceClass { get; }

    /// <summary>Currently available devices. May return an empty list if none are present.</summary>
    IReadOnlyList<IWebSocketDevice> GetDevices();

    /// <summary>Raised when the set of available devices changes (hot-plug, etc.).</summary>
    event EventHandler DevicesChanged;
}
