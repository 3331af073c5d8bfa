/*
 * Forms the base for fake inputs. The constructor derives the input ID, the sink endpoint ID and
 * the pipeline settings from the fake device and sub-type. It then builds a separate hardware
 * audio device model whose settings hold gain, output volume and, for XLR Pro sub-types, the
 * shared parameters. That hardware model is wrapped in a fake input device, which
 * AdjustSimulatedLevel reads on every call, so gain and mute changes on it scale or silence the
 * meter. Unplug marks the hardware as absent and notifies watchers of the presence property.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// An audio input whose simulated preview level follows its fake hardware input device's virtual gain and mute state.
/// </summary>
internal abstract class PresentationFakeInputModel : AudioInputModel, IPresentationFakeDeviceInput
{
	/// <summary>
	/// Assigned only after the base constructor has returned; AdjustSimulatedLevel treats a null
	/// here as silence.
	/// </summary>
	private readonly PresentationFakeInputDevice _hardwareDevice;

	internal const float InitialGain = 0.6f;

	internal const float InitialOutputVolume = 0.7f;

	private const float LevelAtMinimumGain = 0.3f;

	private const float LevelAtMaximumGain = 1.2f;

	protected PresentationFakeInputModel(PresentationFakeDevice fakeDevice, XLRProSubType subType,
		IAudioDeviceManager audioDeviceManager, IAudioEngine audioEngine, IWaveDeviceIdDistribution waveDeviceIdDistribution,
		IPresentationMode presentationMode, ILogger<AudioInputModel> logger)
		: base(AudioInputId.New(PresentationFakeDeviceIdentity.GetInputId(fakeDevice, subType)),
			new WaveLinkDeviceId
			{
				Id = PresentationFakeDeviceIdentity.GetSinkEndpointId(fakeDevice, subType),
				Guid = Guid.Empty
			},
			new AudioDeviceTypeDescriptor(AudioDeviceType.WaveHardwareInputDevice, fakeDevice.WaveDeviceType),
			CreateSinkDeviceSettings(fakeDevice, subType),
			audioDeviceManager, audioEngine, waveDeviceIdDistribution, presentationMode, logger)
	{
		FakeDeviceId = fakeDevice.Id;
		SubType = subType;
		FirmwareVersion = PresentationFakeDeviceIdentity.GetFirmwareVersion(fakeDevice.WaveDeviceType);
		var serialNumber = PresentationFakeDeviceIdentity.GetSerialNumber(fakeDevice);
		var modelName = WaveDeviceDefinitions.GetModelName(fakeDevice.WaveDeviceType);
		// The hardware model gets its own endpoint ID and the model name, separate from the
		// pipeline model built at the end, which uses this input's DeviceId and input name.
		var hardwareAudioDeviceModel = new PresentationFakeAudioDeviceModel(
			PresentationFakeDeviceIdentity.GetHardwareEndpointId(fakeDevice, subType), modelName,
			serialNumber, AudioDeviceType.WaveHardwareInputDevice, fakeDevice.WaveDeviceType);
		_hardwareDevice = new PresentationFakeInputDevice(hardwareAudioDeviceModel);

		// Start with a mid-range gain so the meter has a visible level before the user touches it.
		// The output level starts at the startup response a real device reports.
		hardwareAudioDeviceModel.DeviceSettings.SetParameter(DeviceSettingParameters.Input.Gain, InitialGain);
		hardwareAudioDeviceModel.DeviceSettings.SetParameter(DeviceSettingParameters.Output.OutputVolume, InitialOutputVolume);

		// Only XLR Pro ports seed the shared parameters; a single-port device (None) gets just
		// gain and output volume here.
		if (subType != XLRProSubType.None)
		{
			PresentationFakeXlrProInputModel.InitializeSharedSettings(hardwareAudioDeviceModel.DeviceSettings);
		}

		// AudioDeviceModel ends up as the mic pipeline model, distinct from the hardware model
		// that _hardwareDevice holds.
		AudioDeviceModel = new PresentationFakeAudioDeviceModel(DeviceId, PresentationFakeDeviceIdentity.GetInputName(fakeDevice, subType),
			serialNumber, AudioDeviceType.WaveMicPipelineDevice, fakeDevice.WaveDeviceType);
	}

	/// <summary>
	/// The ID of the fake device the input belongs to.
	/// </summary>
	public string FakeDeviceId { get; }

	public Version FirmwareVersion { get; }

	internal XLRProSubType SubType { get; }

	/// <inheritdoc />
	protected override AudioLevel AdjustSimulatedLevel(AudioLevel level)
	{
		var settings = _hardwareDevice?.AudioDeviceModel?.DeviceSettings;
		if (settings == null) return AudioLevel.Zero;
		// Mute takes priority over gain: when the mute parameter is supported and set, both
		// channels return zero.
		if (settings.SupportedParameters.Contains(DeviceSettingParameters.Input.IsMuteOn) &&
			settings.GetParameter<bool>(DeviceSettingParameters.Input.IsMuteOn))
		{
			return AudioLevel.Zero;
		}
		// Without a gain parameter, the incoming level passes through unchanged.
		if (!settings.SupportedParameters.Contains(DeviceSettingParameters.Input.Gain))
		{
			return level;
		}
		// Gain is clamped to the range 0 to 1 and mapped linearly onto a factor from 0.3 to 1.2.
		// At the initial gain of 0.6, the factor is 0.3 + 0.9 × 0.6 = 0.84, so a channel level of
		// 0.5 becomes 0.42. At gain 1, a level of 0.9 would reach 1.08 and is capped at 1.
		var gain = Math.Clamp(settings.GetParameter<float>(DeviceSettingParameters.Input.Gain), 0f, 1f);
		var gainFactor = LevelAtMinimumGain + (LevelAtMaximumGain - LevelAtMinimumGain) * gain;
		return new AudioLevel(Math.Min(1f, level.Left * gainFactor), Math.Min(1f, level.Right * gainFactor));
	}

	#region IPresentationFakeDeviceInput

	public IInputDevice HardwareDevice => _hardwareDevice;

	/// <summary>
	/// The hardware input ID is this input's own ID.
	/// </summary>
	public AudioInputId HardwareInputId => InputId;

	public bool IsHardwareDevicePresent => _hardwareDevice.IsPresent;

	public void Unplug()
	{
		// Only the hardware device raises IsPresent, so this input raises its own notification for
		// the derived property.
		_hardwareDevice.Unplug();
		// Refresh the unplugged property on bindings watching this input.
		OnPropertyChanged(nameof(IsHardwareDevicePresent));
	}

	#endregion

	#region IIOAudioDevice

	public string ContainerId => string.Empty;

	#endregion

	/// <summary>
	/// The sink endpoint ID serves as both DeviceId and WaveLinkDeviceId of the pipeline settings.
	/// </summary>
	private static DeviceSettings CreateSinkDeviceSettings(PresentationFakeDevice fakeDevice, XLRProSubType subType)
	{
		return new DeviceSettings
		{
			DeviceId = PresentationFakeDeviceIdentity.GetSinkEndpointId(fakeDevice, subType),
			DeviceName = PresentationFakeDeviceIdentity.GetInputName(fakeDevice, subType),
			DeviceType = AudioDeviceType.WaveMicPipelineDevice,
			WaveLinkDeviceId = PresentationFakeDeviceIdentity.GetSinkEndpointId(fakeDevice, subType)
		};
	}
}
