/*
 * Builds a fake playback endpoint from a fake device and its output identity. The base output
 * device receives information that uses the identity's endpoint ID as both endpoint and WaveLink
 * ID and its name as both names, unmuted at full volume. A fake audio device model is then
 * attached, using the resulting DeviceId and Name plus the fake device's serial number.
 */
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// A playback endpoint a Presentation Mode fake device reports to the main process in place of a Windows MMDevice output endpoint.
/// </summary>
internal sealed class PresentationFakeOutputDevice : OutputDevice
{
	public PresentationFakeOutputDevice(PresentationFakeDevice fakeDevice, PresentationFakeOutputIdentity identity,
		IAudioDeviceManager audioDeviceManager, ILogger<OutputDevice> logger)
		: base(CreateDeviceInformation(identity), audioDeviceManager, logger)
	{
		AudioDeviceModel = new PresentationFakeAudioDeviceModel(DeviceId, Name, PresentationFakeDeviceIdentity.GetSerialNumber(fakeDevice),
			AudioDeviceType.WaveHardwareOutputDevice, fakeDevice.WaveDeviceType);
	}

	/// <summary>
	/// Static because it runs inside the base constructor call, before the instance exists.
	/// </summary>
	private static IOAudioDeviceInformation CreateDeviceInformation(PresentationFakeOutputIdentity identity)
	{
		return new IOAudioDeviceInformation
		{
			EndpointId = identity.EndpointId,
			WaveLinkDeviceId = identity.EndpointId,
			Name = identity.Name,
			FriendlyName = identity.Name,
			IsMuted = false,
			Volume = 1.0f,
			DeviceType = AudioDeviceType.WaveHardwareOutputDevice
		};
	}
}
