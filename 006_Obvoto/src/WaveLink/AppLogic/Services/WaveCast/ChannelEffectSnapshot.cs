using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
///  Reads an input channel's <see cref="StatusChannelConfigurationDto.ChannelDeviceParameters"/>. Existence means the parameter is supported; a differing value means dirty.
///  <para/>Gating: hardware effects apply to Obvoto hardware channels only and depend on what the device actually supports,
///   VoiceFocus only where the channel carries the VoiceFocus plugin, channel boost only while an XLR Pro is present.
/// </summary>
internal static class ChannelEffectSnapshot
{
	/// <summary>
	///  Any XLR Pro input present on the device bus - it gates channel boost.
	/// </summary>
	public static bool IsXlrProPresent( IAudioMixer audioMixer )
		=> audioMixer.Inputs.Any( input => input is IWaveXLRProAudioInputModel { IsHardwareDevicePresent: true } );

	/// <summary>
	/// Builds the remote list of an input channel's effect values, one entry per parameter that
	/// applies and reads back a value. A parameter that does not apply or cannot be read is left
	/// out, never sent as zero. The list may come back empty.
	/// </summary>
	public static List<RemoteChannelDeviceParameterDto> Build(
		IAudioInputModel input,
		bool isXlrProPresent,
		IDeviceSupportService? deviceSupport,
		IAudioPluginHostService? pluginHost,
		IChannelBoostService? channelBoost )
	{
		// Entries follow the order of ChannelEffectParameters.All, since this is the only place
		// values are added.
		List<RemoteChannelDeviceParameterDto> values = [ ];

		// Capabilities resolve once per channel; a channel without a device simply lacks every hardware entry, so it stays clean.
		ChannelEffectCapabilities deviceCapabilities = ResolveCapabilities( input );

		// Only a channel that already carries VoiceFocus is worth probing at all, and even then only its two parameters, once.
		bool hasVoiceFocusPlugin = input.AllAudioPluginConfigurations
			.Any( plugin => plugin.GetDisplayName() == "VoiceFocus" );

		// Every applicable value is read when snapshotted; the same value is used both for the presence check and the stored Value.
		bool channelBoostApplicable = isXlrProPresent && IsChannelBoostApplicable( input );

		foreach ( ChannelEffectParameter parameter in ChannelEffectParameters.All ) {
			// A backing with no reader throws instead of being skipped, so a new backing cannot
			// silently drop out of the snapshot.
			double? value = parameter.Backing switch {
				ChannelEffectBacking.DeviceParameter => deviceCapabilities.Has( parameter )
					? ReadDeviceParameter( input, parameter, deviceSupport )
					: null,
				ChannelEffectBacking.VoiceFocusPlugin => hasVoiceFocusPlugin
					? ReadVoiceFocus( input, parameter, pluginHost )
					: null,
				ChannelEffectBacking.ChannelBoost => channelBoostApplicable
					? ReadChannelBoost( input, parameter, channelBoost )
					: null,
				ChannelEffectBacking e => throw new ArgumentOutOfRangeException( nameof(parameter), e, "No snapshot reader for this channel effect backing." )
			};

			// Null here means either not applicable or not readable; both leave the parameter out.
			if ( value != null ) {
				values.Add( new RemoteChannelDeviceParameterDto { Name = parameter.Key, Value = value.Value } );
			}
		}

		return values;
	}

	/// <summary>
	///  The hardware input's live capability set - a device without a given setting gets no entry for it.
	/// </summary>
	private static ChannelEffectCapabilities ResolveCapabilities( IAudioInputModel input )
	{
		// Virtual and other non-hardware channels get no device capabilities, so every
		// device-backed parameter is skipped for them.
		if ( input is not IObvotoHardwareAudioInputModel obvotoInput ) {
			return ChannelEffectCapabilities.None;
		}

		// If the live device model is not available, this falls back to the default settings for
		// the device type, so its supported parameters are still known.
		IReadOnlySet<DeviceSettingParameter> supported = obvotoInput.HardwareDevice.AudioDeviceModel?.DeviceSettings.SupportedParameters
			?? WaveDeviceExtensions.CreateDeviceSettings( obvotoInput.WaveDeviceType ).SupportedParameters;

		// The sub-input is worked out from the input id, so the sub-inputs of one device can end
		// up with different capabilities.
		XLRProSubType subType = WaveDeviceDefinitions.GetXLRProSubTypeFromInputId( obvotoInput.InputId );

		return ChannelEffectCapabilities.CreateLocal( obvotoInput.WaveDeviceType, subType, supported );
	}

	/// <summary>
	///  Channel boost never applies to virtual channels; a hardware channel qualifies only as the USB Aux sub-input,
	///  any other channel always qualifies.
	/// </summary>
	private static bool IsChannelBoostApplicable( IAudioInputModel input )
	{
		// This check has to come before the hardware check, because a virtual input that is not a
		// hardware model would otherwise pass the final test.
		if ( input is IVirtualAudioInputModel ) {
			return false;
		}

		// Example: a hardware channel qualifies only when its sub-input is USBAux. Any other
		// non-virtual channel always qualifies.
		return input is not IObvotoHardwareAudioInputModel || WaveDeviceDefinitions.GetXLRProSubTypeFromInputId( input.InputId ) == XLRProSubType.USBAux;
	}

	/// <summary>
	///  The live device value as a double (bools and ints to their number), scaled to the storage convention - or null
	///  if no value is readable in this session (read failure). Stored parameters are never consulted.
	/// </summary>
	private static double? ReadDeviceParameter( IAudioInputModel input, ChannelEffectParameter parameter, IDeviceSupportService? deviceSupport )
	{
		// No device support service means no value - skip gracefully rather than throw.
		object? rawValue = deviceSupport?.GetDeviceSettingsParameterByInputId( input.InputId, parameter.DeviceParameter! );
		// Any other raw type, or a missing service, gives null, and the parameter is left out.
		double? value = rawValue switch {
			bool boolValue => boolValue ? 1.0 : 0.0,
			int intValue => intValue,
			float floatValue => floatValue,
			double doubleValue => doubleValue,
			_ => (double?)null
		};

		// The driver reports 0-100 percentages; the store speaks the 0-1 convention.
		return value != null && parameter.Kind == ChannelEffectValueKind.NormalizedPercent
			? ChannelEffectScaling.PercentToNormalized( value.Value )
			: value;
	}

	/// <summary>
	/// Returns null only when there is no plugin host. Otherwise it always gives a value.
	/// </summary>
	private static double? ReadVoiceFocus( IAudioInputModel input, ChannelEffectParameter parameter, IAudioPluginHostService? pluginHost )
	{
		if ( pluginHost == null ) {
			return null;
		}

		// A bypassed plugin counts as disabled: bypass true gives 0, bypass false gives 1.
		if ( parameter.Key == "plugin.voiceFocus.enabled" ) {
			return pluginHost.GetDefaultPluginBypassState( input, "VoiceFocus" ) ? 0.0 : 1.0;
		}

		// The Enhancement slider follows the 0-1 convention directly.
		float enhancement = pluginHost.GetDefaultPluginParameter( input, "VoiceFocus", "Enhancement" );
		// A negative reading is replaced with 0.9, so the snapshot never carries a negative
		// Enhancement value.
		return enhancement >= 0f ? enhancement : 0.9f;
	}

	private static double? ReadChannelBoost( IAudioInputModel input, ChannelEffectParameter parameter, IChannelBoostService? channelBoost )
	{
		// Without the boost service, both boost parameters are left out of the snapshot.
		if ( channelBoost == null ) {
			return null;
		}

		ChannelBoostState state = channelBoost.GetBoost( input.InputId );

		// Any key other than "boost.enabled" is read as the boost level in dB.
		return parameter.Key == "boost.enabled"
			? state.IsEnabled ? 1.0 : 0.0
			: state.BoostDb;
	}
}
