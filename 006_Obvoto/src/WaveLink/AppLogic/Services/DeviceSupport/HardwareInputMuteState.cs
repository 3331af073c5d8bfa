using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Domain.Audio.Helpers;
using Obvoto.WaveLink.AppLogic.Interop;
using Obvoto.WaveLink.AppLogic.Localization;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioDevice;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Models.Visualization;
using Obvoto.WaveLink.AppLogic.Modules.Process.Notifications;
using Obvoto.WaveLink.AppLogic.OnboardingAssistant.Models;
using Obvoto.WaveLink.AppLogic.OnboardingAssistant.Models.Parameters;
using Obvoto.WaveLink.AppLogic.Routing.Interfaces;
using Obvoto.WaveLink.AppLogic.Services.AudioMetering;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.Eq;
using Obvoto.WaveLink.AppLogic.Services.ErrorNotifierService;
using Obvoto.WaveLink.AppLogic.Services.HostedServices;
using Obvoto.WaveLink.AppLogic.Services.HostedServices.D2d;
using Obvoto.WaveLink.AppLogic.Services.HostedServices.DM2;
using Obvoto.WaveLink.AppLogic.Services.LXServerService;
using Obvoto.WaveLink.AppLogic.Services.MsSwitchDevice;
using Obvoto.WaveLink.AppLogic.Services.ShowcaseManager;
using Obvoto.WaveLink.AppLogic.Services.Telemetry;
using Obvoto.WaveLink.AppLogic.Services.Tray;
using Obvoto.WaveLink.AppLogic.Services.Visualization;
using Obvoto.WaveLink.AppLogic.Services.VotingService;
using Obvoto.WaveLink.AppLogic.VDesk;
using Obvoto.WaveLink.WinUI.Collections;
using System.Collections.Concurrent;
using System.Runtime.Versioning;
using System.Web;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport
{
    /// <summary>
    /// Decides whether a hardware input is muted on the device itself, as opposed to in the
    /// software mix.
    /// </summary>
    public static class HardwareInputMuteState
    {
        public static bool IsHardwareInputMuted(IAudioInputModel input, IDeviceSupportService deviceSupport)
        {
            // Inputs that are not hardware inputs have no device-side mute and always report
            // unmuted.
            if (!(input is IObvotoHardwareAudioInputModel obvotoHardwareAudioInputModel))
            {
                return false;
            }
            WaveDeviceType waveDeviceType = obvotoHardwareAudioInputModel.WaveDeviceType;
            // WaveGo reads mute from its system audio endpoint rather than from the device
            // settings parameters used for the other device types.
            if (waveDeviceType == WaveDeviceType.WaveGo)
            {
                // A missing endpoint model counts as unmuted, since null is never equal to true.
                return obvotoHardwareAudioInputModel.HardwareDevice.AudioDeviceModel?.Mute == true;
            }
            // Every other hardware type reads the IsMuteOn setting, looked up by input id.
            return deviceSupport.GetDeviceSettingsParameterByInputId<bool>(input.InputId, DeviceSettingParameters.Input.IsMuteOn);
        }
    }
}
