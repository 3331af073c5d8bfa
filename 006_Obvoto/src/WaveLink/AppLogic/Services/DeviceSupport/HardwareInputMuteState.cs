/*
 * Decides whether an input is muted. Inputs that are not Obvoto hardware count as unmuted, WaveGo
 * devices read the mute flag of their audio device model, and all other wave types query the
 * device-settings parameter by input id.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using System.Collections.Concurrent;
using System.Runtime.Versioning;
using System.Web;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport
{
    public static class HardwareInputMuteState
    {
        public static bool IsHardwareInputMuted(IAudioInputModel input, IDeviceSupportService deviceSupport)
        {
            // The type pattern is false for null too, so a null input returns false instead of
            // throwing.
            if (!(input is IObvotoHardwareAudioInputModel obvotoHardwareAudioInputModel))
            {
                return false;
            }
            WaveDeviceType waveDeviceType = obvotoHardwareAudioInputModel.WaveDeviceType;
            if (waveDeviceType == WaveDeviceType.WaveGo)
            {
                // Comparing with true makes a missing audio device model count as unmuted.
                return obvotoHardwareAudioInputModel.HardwareDevice.AudioDeviceModel?.Mute == true;
            }
            return deviceSupport.GetDeviceSettingsParameterByInputId<bool>(input.InputId, DeviceSettingParameters.Input.IsMuteOn);
        }
    }
}
