/*
 * Presence and type checks on audio models. A hardware-backed input counts as present when its
 * hardware device is present; any other input uses its own IsPresent. An output counts only when
 * its type is one of the two hardware output types and it is present.
 */
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;

namespace Obvoto.WaveLink.DataTypes.Extensions;

internal static class AudioExtensions
{
    public static bool IsInputSourcePresent(this IAudioInputModel audioInputModel)
    {
        return audioInputModel is IHardwareAudioInputModel hardwareAudioInputModel
            ? hardwareAudioInputModel.HardwareDevice.IsPresent
            : audioInputModel.IsPresent;
    }

    public static bool IsPresentHardwareOutput(this IMMAudioDeviceModel device)
    {
        return !IsHardwareOutputDevice(device.DeviceType) ? false : device.IsPresent;
    }

    public static bool IsHardwareOutputDevice(this AudioDeviceType deviceType)
    {
        return deviceType is AudioDeviceType.WaveHardwareOutputDevice or AudioDeviceType.HardwareOutputDevice;
    }
}
