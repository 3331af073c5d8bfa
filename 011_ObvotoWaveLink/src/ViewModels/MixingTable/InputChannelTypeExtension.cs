/*
 * Classifies an audio device as a software or hardware input channel.
 */
namespace Obvoto.WaveLink.ViewModels.MixingTable;

using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;

public static class InputChannelTypeExtension
{
    /// <summary>
    /// Only the WaveSoftwareInputDevice type counts as software; every other input device type
    /// falls through to Hardware.
    /// </summary>
    public static InputChannelType ToChannelType(this AudioDeviceInfo audioDeviceInfo)
    {
        if (audioDeviceInfo.InputDeviceType == AudioDeviceType.WaveSoftwareInputDevice)
        {
            return InputChannelType.Software;
        }

        return InputChannelType.Hardware;
    }
}
