using Obvoto.BaseClasses.Hid;
using System.Collections.Concurrent;

namespace Obvoto.WaveLink.AppLogic.Services.Hid;

/// <summary>
/// Opens the HID devices and reports them as they connect and disconnect.
/// </summary>
public interface IHidDeviceManager : IDisposable
{
    event EventHandler<IHidDeviceModel> DeviceConnected;
    event EventHandler<IHidDeviceModel> DeviceDisconnected;
    void Start();
    void Stop();
    ConcurrentDictionary<string, IHidDeviceModel> GetOpenDevices();
    IHidDeviceModel GetByContainerId(string containerId);
    Task<string> GetSerialByContainerIdAsync(string containerId);
    void CloseAll();
    Task RefreshAsync();
}
