/*
 * Declares two ways to build an output device: from full device details or from engine-reported
 * device info.
 */
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;

namespace Obvoto.WaveLink.AppLogic.Models.IODevices
{
    public interface IOutputDeviceFactory
    {
        IOutputDevice Create(IOAudioDeviceInformation audioDeviceInformation);
        IOutputDevice Create(IAudioDeviceInfo audioDeviceInfo);
    }
}
