/*
 * Reads an input's mute state by asking the device support service for the boolean IsMuteOn device
 * setting of the given input ID.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

namespace Obvoto.WaveLink.DataTypes.Extensions;

internal static class DeviceSupportExtension
{
    internal static bool IsWaveDeviceMuted(this IDeviceSupportService deviceSupportService, AudioInputId audioInputId)
    {
        return deviceSupportService
            .GetDeviceSettingsParameterByInputId<bool>(audioInputId, DeviceSettingParameters.Input.IsMuteOn);
    }
}
