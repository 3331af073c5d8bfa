using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// Represents an update to a device setting.
/// </summary>
/// <param name="inputId">The ID of the input channel being updated.</param>
/// <param name="parameter">The device setting parameter being updated.</param>
/// <param name="value">The new value for the device setting parameter.</param>
/// <param name="Source">Indicates whether the value change originated from the hardware or from the wave link driver,
/// possibly initiated by a user action. Defaults to WaveDeviceSettingSource.Hardware.</param>
public record WaveDeviceSettingUpdate(string inputId, DeviceSettingParameter parameter, object value, WaveDeviceSettingSource Source = WaveDeviceSettingSource.Hardware);
