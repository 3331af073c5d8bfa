using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Records;

/// <summary>
/// Runtime device metadata; Id and Name expose InputId and InputName for IAudioDeviceInfo.
/// </summary>
public record AudioDeviceInfo(
    string InputId,
    string InputName,
    AudioDeviceType InputDeviceType,
    WaveDeviceType WaveDeviceType) : 
    IAudioDeviceInfo
{
    public string Id => InputId;
    public string Name => InputName;

    /// <summary>
    /// Creates an <see cref="AudioDeviceInfo"/> from a device model. Wave hardware input devices are identified
    /// by their WaveLink device id and named by the text inside the parentheses of their name, if any.
    /// All other devices keep their endpoint id and name.
    /// </summary>
    /// <param name="deviceModel">The device to project into runtime metadata.</param>
    public static AudioDeviceInfo New(IMMAudioDeviceModel deviceModel)
    {
        if (deviceModel.DeviceType == AudioDeviceType.WaveHardwareInputDevice)
        {
            string persistedId = deviceModel.WaveLinkDeviceId.Id;
            string persistedName = deviceModel.Name;

            int openParen = persistedName.IndexOf('(');

            int closeParen = persistedName.LastIndexOf(')');

            // Requires at least one character between the parentheses, so "Mic ()" keeps its full
            // name.
            if (openParen >= 0 &&
                closeParen > openParen + 1)
            {
                // For "Wave (XLR Mic)" the contents are "XLR Mic"; a whitespace-only result is
                // ignored below.
                string parenContents = persistedName.Substring(openParen + 1, closeParen - openParen - 1).Trim();

                if (!string.IsNullOrWhiteSpace(parenContents))
                {
                    persistedName = parenContents;
                }
            }

            return new(persistedId, persistedName, AudioDeviceType.WaveHardwareInputDevice, deviceModel.WaveDeviceType);
        }

        // Non-Wave devices are keyed by endpoint id, so Wave inputs and other devices use
        // different id spaces.
        return new(deviceModel.EndpointId, deviceModel.Name, deviceModel.DeviceType, deviceModel.WaveDeviceType);
    }
}
