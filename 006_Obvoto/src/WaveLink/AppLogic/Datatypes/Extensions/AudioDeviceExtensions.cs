/*
 * Turns audio device models into short display names, and classifies device types and session
 * states. The name overloads share one rule: the text inside the first parenthesis pair replaces
 * the full name. Display devices, recognised XLR Pro subtypes and Voxara devices get fixed or
 * definition-provided names before that rule applies. Input models that are also I/O devices defer
 * to the I/O overload, so their FriendlyName is used instead of Name.
 */
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Extensions;

public static class AudioDeviceExtensions
{
    /// <summary>
    /// Returns whether the device type corresponds to a hardware input/output device.
    /// </summary>
    public static bool IsHardwareDevice(this AudioDeviceType deviceType)
    {
        return deviceType switch
        {
            AudioDeviceType.WaveHardwareInputDevice or
            AudioDeviceType.HardwareInputDevice or
            AudioDeviceType.WaveHardwareOutputDevice or
            AudioDeviceType.HardwareOutputDevice => true,

            _ => false
        };
    }

    public static string ToFriendlyDeviceName(this IAudioInputModel inputModel)
    {
        if (inputModel is IIOAudioDevice ioAudioDevice)
        {
            return ioAudioDevice.ToFriendlyDeviceName();
        }

        return RemoveParantheses(inputModel.Name);
    }

    public static string ToFriendlyDeviceName(this IMMAudioDeviceModel iMMAudioDeviceModel)
    {
        if (iMMAudioDeviceModel.WaveDeviceType == WaveDeviceType.Display)
        {
            return iMMAudioDeviceModel.FriendlyName;
        }

        if (iMMAudioDeviceModel.WaveDeviceType == WaveDeviceType.WaveXLRPro)
        {
            // A missing WaveLink id gives subtype 0, and a subtype equal to None falls through to
            // the generic parenthesis stripping below.
            XLRProSubType xlrSubType = (iMMAudioDeviceModel.WaveLinkDeviceId != null ? WaveDeviceDefinitions.GetXLRProSubTypeFromDeviceId(iMMAudioDeviceModel.WaveLinkDeviceId.Id) : 0);

            if (xlrSubType != XLRProSubType.None)
            {
                return WaveDeviceDefinitions.GetXLRProSubTypeName(xlrSubType);
            }
        }

        if (iMMAudioDeviceModel.WaveDeviceType == WaveDeviceType.ElmetecVoxara)
        {
            return "VOXARA";
        }

        return RemoveParantheses(iMMAudioDeviceModel.FriendlyName);
    }

    public static string ToFriendlyDeviceName(this IIOAudioDevice ioAudioDevice)
    {
        return RemoveParantheses(ioAudioDevice.FriendlyName);
    }

    private static string RemoveParantheses(string value)
    {
        if (!value.Contains('('))
        {
            return value;
        }

        string tempValue = value;
        // Keeps the text after the first '(' and drops the final character, so "Speakers (Wave
        // XLR)" becomes "Wave XLR".
        int startIndex = value.IndexOf('(') + 1;
        return tempValue[startIndex..(tempValue.Length - 1)];
    }

    /// <summary>
    /// Only the expired state counts as not active, so inactive sessions that have not expired are
    /// still reported as active.
    /// </summary>
    public static bool IsActive(this AudioSessionState sessionState)
    {
        return sessionState != AudioSessionState.AudioSessionStateExpired;
    }
}
