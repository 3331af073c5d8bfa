namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>Raised when a device is unplugged from a transport.</summary>
public sealed class DeviceRemovedEventArgs(string deviceClass, string deviceId) : EventArgs
{
    /// <summary>
    /// Both values are stored as given; neither is checked for null.
    /// </summary>
    public string DeviceClass { get; } = deviceClass;
    public string DeviceId { get; } = deviceId;
}
