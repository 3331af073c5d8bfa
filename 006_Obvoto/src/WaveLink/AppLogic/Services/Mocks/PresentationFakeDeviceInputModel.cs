/*
 * Wraps a fake hardware input with no XLR Pro sub-type as a hardware audio input model.
 * Construction passes XLRProSubType.None to the shared fake input base, the settings snapshot is
 * read back from the fake hardware device's settings, and attaching or detaching mix resources
 * does nothing and reports success.
 */
using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// A single-port audio input backed by a fake hardware input device.
/// </summary>
internal sealed class PresentationFakeDeviceInputModel : PresentationFakeInputModel, IWaveHardwareAudioInputModel
{
	public PresentationFakeDeviceInputModel(PresentationFakeDevice fakeDevice, IAudioDeviceManager audioDeviceManager,
		IAudioEngine audioEngine, IWaveDeviceIdDistribution waveDeviceIdDistribution,
		IPresentationMode presentationMode, ILogger<PresentationFakeDeviceInputModel> logger)
		: base(fakeDevice, XLRProSubType.None, audioDeviceManager, audioEngine, waveDeviceIdDistribution, presentationMode, logger)
	{
	}

	public bool IsDetachedFromMix => false;

	public DeviceParameterSettings DeviceParameterSettings()
	{
		// Reads from the hardware device's model, not this input's pipeline model, so gain and
		// mute set on the fake hardware show up here.
		var settings = HardwareDevice.AudioDeviceModel.DeviceSettings;
		var parameter = new Dictionary<string, object>();
		// Copies the current value of each supported parameter, keyed by name; if two parameters
		// shared a name, the later one would overwrite the earlier one.
		foreach (var devParam in settings.SupportedParameters)
		{
			parameter[devParam.Name] = settings.GetParameter(devParam);
		}

		return new DeviceParameterSettings
		{
			Parameter = parameter
		};
	}

	public void DetachMixResources(Action resetSinkEndpointName = null)
	{
		// A fake device has no mix resources to detach.
	}

	public bool AttachMixResources(bool sinkAlreadyReserved = false)
	{
		// Reports success without reserving anything, whatever sinkAlreadyReserved says.
		return true;
	}
}
