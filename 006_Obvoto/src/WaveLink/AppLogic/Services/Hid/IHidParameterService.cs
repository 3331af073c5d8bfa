using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Services.Hid;

/// <summary>
/// Reads and writes the parameters of HID devices (VOXARA) by their container id.
/// </summary>
internal interface IHidParameterService : IDisposable
{
    event EventHandler<HidParameterChangedEventArgs>? ParameterChanged;
    object? GetParameter(string containerId, DeviceSettingParameter parameter);
    IReadOnlyDictionary<string, object> GetDeviceParameterSnapshot(string containerId);
    void SetParameter(string containerId, DeviceSettingParameter parameter, object value);
    void LoadSettings(string containerId, DeviceParameterSettings settings);
}
