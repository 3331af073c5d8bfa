namespace Obvoto.Prompter.Services.Devices;

/// <summary>
/// The arguments for the <see cref="IPrompterDeviceRegistry.DevicePermanentlyRemoved"/>
/// event, carrying the serial number of the removed device.
/// </summary>
/// <param name="serialNumber">The serial number of the removed device.</param>
internal sealed class PrompterDeviceRemovedEventArgs(string serialNumber) : EventArgs
{
    /// <summary>
    /// Gets the serial number of the removed device.
    /// </summary>
    public string SerialNumber { get; } = serialNumber;
}
