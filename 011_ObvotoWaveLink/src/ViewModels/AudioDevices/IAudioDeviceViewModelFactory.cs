/*
 * Contract for building one AudioDeviceViewModel from a device's IOAudioDeviceInformation.
 */
using Obvoto.WaveLink.AppLogic.Models.IODevices;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

public interface IAudioDeviceViewModelFactory
{
	AudioDeviceViewModel New(IOAudioDeviceInformation iOAudioDeviceInformation);
}
