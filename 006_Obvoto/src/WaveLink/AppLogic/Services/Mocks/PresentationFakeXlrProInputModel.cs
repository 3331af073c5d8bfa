using System.Collections.Generic;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Mocks;

/// <summary>
/// An XLR Pro audio input backed by a fake hardware input device, with the siblings required for connection-driven contribution.
/// </summary>
internal sealed class PresentationFakeXlrProInputModel : PresentationFakeInputModel, IPresentationFakeXlrProInput, IWaveXLRProAudioInputModel
{
	/// <summary>
	/// The configuration parameters that the three fake XLR inputs share the state of on a real device, so a parameter change on any
	/// one of them is visible on the others.
	/// </summary>
	internal static IReadOnlySet<DeviceSettingParameter> SharedParameters { get; } = new HashSet<DeviceSettingParameter>
	{
		DeviceSettingParameters.Input.XLR1PhantomMuteState,
		DeviceSettingParameters.Input.XLR2PhantomMuteState,
		DeviceSettingParameters.Output.OutputVolumeHeadphone1,
		DeviceSettingParameters.Output.IsOutputMuteOnHeadphone1,
		DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone1,
		DeviceSettingParameters.Output.OutputVolumeHeadphone2,
		DeviceSettingParameters.Output.IsOutputMuteOnHeadphone2,
		DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone2,
		DeviceSettingParameters.Output.OutputVolumeLineOut,
		DeviceSettingParameters.Output.IsOutputMuteOnLineOut,
		DeviceSettingParameters.Output.OutputVolumeUSBOut,
		DeviceSettingParameters.Output.IsOutputMuteOnUSBOut,
		DeviceSettingParameters.Output.IsOutputGainLockOnUSBOut,
		DeviceSettingParameters.Connection.IsXLR1Connected,
		DeviceSettingParameters.Connection.IsXLR2Connected,
		DeviceSettingParameters.Connection.IsLineInConnected,
		DeviceSettingParameters.Connection.IsUSBInConnected,
		DeviceSettingParameters.Connection.IsHeadphone1Connected,
		DeviceSettingParameters.Connection.IsHeadphone2Connected,
		DeviceSettingParameters.Connection.IsLineOutConnected,
		DeviceSettingParameters.Connection.IsXLR1DetectionOff,
		DeviceSettingParameters.Connection.IsXLR2DetectionOff
	};

	/// <inheritdoc cref="IWaveXLRProAudioInputModel.HardwareOutputDeviceModels"/>
	public IReadOnlyList<IMMAudioDeviceModel> HardwareOutputDeviceModels { get; internal set; } = Array.Empty<IMMAudioDeviceModel>();

	/// <summary>
	/// The fake input model's sibling ports.
	/// </summary>
	internal IReadOnlyList<PresentationFakeXlrProInputModel> Siblings { get; set; } = Array.Empty<PresentationFakeXlrProInputModel>();

	/// <summary>
	/// Siblings and HardwareOutputDeviceModels start empty and must be set after construction for
	/// changes to shared parameters to reach the other ports.
	/// </summary>
	public PresentationFakeXlrProInputModel(PresentationFakeDevice fakeDevice, XLRProSubType subType,
		IAudioDeviceManager audioDeviceManager, IAudioEngine audioEngine, IWaveDeviceIdDistribution waveDeviceIdDistribution,
		IPresentationMode presentationMode, ILogger<PresentationFakeXlrProInputModel> logger)
		: base(fakeDevice, subType, audioDeviceManager, audioEngine, waveDeviceIdDistribution, presentationMode, logger)
	{
	}

	/// <summary>
	/// Starts a shared parameter at the value a real device's startup response reports, so the output fader shows a valid value from
	/// the first moment instead of the animated unset state.
	/// </summary>
	internal static void InitializeSharedSettings(IDeviceSettingsModel deviceSettings)
	{
		foreach (var parameter in SharedParameters)
		{
			// Connection flags are identified by their name suffix, so every shared bool ending in
			// "Connected" starts as connected, while the detection-off and mute bools keep their
			// defaults.
			if (parameter is DeviceSettingParameter<bool> connectionParameter && parameter.Name.EndsWith("Connected", StringComparison.Ordinal))
			{
				deviceSettings.SetParameter(connectionParameter, true);
			}
			else if (parameter is DeviceSettingParameter<float> volumeParameter)
			{
				// Every shared float is a volume, so all of them start at the same 0.7 the
				// single-port output volume uses.
				deviceSettings.SetParameter(volumeParameter, PresentationFakeInputModel.InitialOutputVolume);
			}
		}
	}
}
