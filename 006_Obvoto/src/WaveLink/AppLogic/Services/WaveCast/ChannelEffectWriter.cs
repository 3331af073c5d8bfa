using System;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

namespace Obvoto.WaveLink.AppLogic.Services.WaveCast;

/// <summary>
///  Applies one channel-effect parameter to an input's live state.
/// </summary>
internal static class ChannelEffectWriter
{
	/// <returns>Whether the parameter was applied on this channel.</returns>
	public static bool Write( IAudioInputModel input, ChannelEffectParameter parameter, double value, IDeviceSupportService? deviceSupport, IAudioPluginHostService? pluginHost, IChannelBoostService? channelBoost )
	{
		// The caller has to pass the service that matches the backing. The null-forgiving accesses
		// throw if that service is missing.
		switch ( parameter.Backing ) {
			case ChannelEffectBacking.DeviceParameter:
				// Device writes report success as soon as the call returns; no result comes back
				// from the device.
				deviceSupport!.SetDeviceSettingsParameterByInputId( input.InputId, parameter.DeviceParameter!, Box( parameter, value ) );
				return true;

			case ChannelEffectBacking.VoiceFocusPlugin:
				return WriteVoiceFocus( input, parameter, value, pluginHost );

			case ChannelEffectBacking.ChannelBoost:
				if ( parameter.Key == "boost.enabled" ) {
					// Any non-zero value turns boost on. For example, 0.5 counts as enabled.
					channelBoost!.SetEnabled( input.InputId, value != 0.0 );
				}
				else {
					channelBoost!.SetBoostDb( input.InputId, value );
				}

				return true;

			default:
				// Like the snapshot reader, an unknown backing throws instead of being ignored.
				throw new ArgumentOutOfRangeException( nameof(parameter), parameter.Backing, "No writer branch for this channel effect backing." );
		}
	}

	/// <summary>
	///  Converts a storage-convention double to the device parameter's native type. Percentages come back up to 0-100.
	/// </summary>
	private static object Box( ChannelEffectParameter parameter, double value ) => parameter.Kind switch {
		ChannelEffectValueKind.Bool => value != 0.0,
		ChannelEffectValueKind.Int => (int)Math.Round( value ),
		ChannelEffectValueKind.NormalizedPercent => ChannelEffectScaling.NormalizedToPercent( value ),
		_ => (float)value
	};

	/// <returns>Whether this host could apply the VoiceFocus value.</returns>
	private static bool WriteVoiceFocus( IAudioInputModel input, ChannelEffectParameter parameter, double value, IAudioPluginHostService? pluginHost )
	{
		if ( parameter.Key == "plugin.voiceFocus.enabled" ) {
			// Enabled = active; disabled = present-but-bypassed.
			return pluginHost!.SetDefaultPluginBypassState( input, "VoiceFocus", value == 0.0 );
		}

		// Negative Enhancement values are refused and nothing is written, matching the reader,
		// which never reports a negative value.
		if ( value < 0.0 ) {
			return false;
		}

		// The Enhancement slider follows the 0-1 convention directly.
		pluginHost!.SetDefaultPluginParameter( input, "VoiceFocus", "Enhancement", (float)value );

		return true;
	}
}
