namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// Where a <see cref="WaveDeviceSettingUpdate"/> comes from: the device itself, a correction of a
/// value the device reported, a plug-in window, a device that was plugged in, or the device's
/// response to a request.
/// </summary>
public enum WaveDeviceSettingSource
{
    Hardware,
    HardwareCorrection,
    PluginUI,
    Hotplug,
    Response,
}
