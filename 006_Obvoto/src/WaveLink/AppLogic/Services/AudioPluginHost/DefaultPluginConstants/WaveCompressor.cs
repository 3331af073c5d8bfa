/*
 * Holds the compressor plugin's name, position and parameter id strings, and translates a plugin
 * parameter id into the matching compressor device setting. The three metering ids are only read
 * back from the plugin and have no device setting mapping.
 */
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.DefaultPluginConstants;

public static class WaveCompressor
{
	public const String Name = "WaveCompressor";
	public const Int32 Position = 2;
	
	//Parameter Ids
	public const String Enabled     = "enabled";
	public const String Threshold   = "threshold_dB";
	public const String Ratio       = "ratio";
	public const String Attack      = "attack_ms";
	public const String Release     = "release_ms";
	public const String MakeupGain  = "makeup_gain_dB";
	
	// Metering (recv). Attenuation is gain reduction in dB; KeyLevel and OutLevel
	// are running peaks in dB. Purely informational - no schema parameter.
	public const String Attenuation = "attenuation_dB";
	public const String KeyLevel    = "key_level_dB";
	public const String OutLevel    = "out_level_dB";
	
	
	/// <summary>
	/// Matching is exact and case-sensitive, and ids such as "ratio" are the same strings the
	/// expander uses, so the caller must already know the plugin is the compressor; metering ids,
	/// unknown ids and null all fall to the discard and return null.
	/// </summary>
	public static DeviceSettingParameter? GetDeviceSettingParameterFromPluginParameterId(String pluginParameter) {
		return pluginParameter switch {
			Enabled     => DeviceSettingParameters.Compressor.Comp_Enabled,
			Threshold   => DeviceSettingParameters.Compressor.Comp_ThresholdDb,
			Ratio       => DeviceSettingParameters.Compressor.Comp_Ratio,
			Attack      => DeviceSettingParameters.Compressor.Comp_AttackMs,
			Release     => DeviceSettingParameters.Compressor.Comp_ReleaseMs,
			MakeupGain  => DeviceSettingParameters.Compressor.Comp_MakeupGainDb,
			_ => null
		};
	}
}
