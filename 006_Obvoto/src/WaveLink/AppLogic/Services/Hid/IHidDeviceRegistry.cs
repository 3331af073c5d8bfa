using Obvoto.WaveLink.AppLogic.Models.Hid;

namespace Obvoto.WaveLink.AppLogic.Services.Hid;

/// <summary>
/// The connected HID devices (VOXARA) and their connect and disconnect events.
/// </summary>
public interface IHidDeviceRegistry : IDisposable
{
    IReadOnlyList<IVoxaraDeviceModel> Devices { get; }
    IVoxaraDeviceModel FindByContainerId(string containerId);
    event EventHandler<IVoxaraDeviceModel> DeviceConnected;
    event EventHandler<IVoxaraDeviceModel> DeviceDisconnected;
}
