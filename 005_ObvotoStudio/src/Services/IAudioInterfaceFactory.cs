/*
 * Creates, asynchronously and per device id, the audio meter and endpoint volume interfaces used
 * for peak levels and volume.
 */
using System.Collections.Frozen;
using System.Threading.Tasks;
using Windows.Win32.Devices.FunctionDiscovery;
using Windows.Win32.Media.Audio.Endpoints;

namespace Obvoto.Studio.Services;

internal interface IAudioInterfaceFactory
{
	Task<IAudioMeterInformation> CreateAudioMeterInformationAsync(string deviceId);
	Task<IAudioEndpointVolume> CreateAudioEndpointVolumeAsync(string deviceId);
}
