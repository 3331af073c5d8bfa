/*
 * Implements IAudioDeviceViewModelFactory by constructing a new AudioDeviceViewModel from the
 * given endpoint information on every call, with no caching.
 */
using Obvoto.WaveLink.AppLogic.Models.IODevices;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

public class AudioDeviceViewModelFactory : IAudioDeviceViewModelFactory
{
    public AudioDeviceViewModel New(IOAudioDeviceInformation ioAudioDeviceInformation)
    {
        return new AudioDeviceViewModel(ioAudioDeviceInformation);
    }
}
