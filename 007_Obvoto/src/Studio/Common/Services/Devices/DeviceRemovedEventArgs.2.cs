namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// Event received when a device is removed
/// </summary>
public sealed class DeviceRemovedEventArgs : EventArgs
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DeviceRemovedEventArgs"/> class.
    /// </summary>
    /// <param name="deviceClass">Device class.</param>
    /// <param name="deviceId">Device ID.</param>
    public DeviceRemovedEventArgs(string deviceClass, string deviceId)
    {
        // Both values are stored as given; no null check is made here.
        this.DeviceClass = deviceClass;
        this.DeviceId = deviceId;
    }

    /// <summary>
    /// Device class.
    /// </summary>
    public string DeviceClass { get; }

    /// <summary>
    /// Device ID.
    /// </summary>
    public string DeviceId { get; }
}
