/*
 * Holds the expander plugin's name, position and parameter id strings, and maps plugin parameter
 * ids onto expander device settings, leaving the three metering ids unmapped.
 */
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.DefaultPluginConstants;

public static class WaveExpander
{
	public const String Name = "WaveExpander";
	public const Int32 Position = 4;
	
	//Parameter Ids
	public const String Enabled     = "enabled";
	public const String Threshold   = "threshold_dB";
	public const String Ratio       = "ratio";
	public const String Attack      = "attack_ms";
	public const String Release     = "release_ms";
	public const String MaxReduction = "max_reduction_dB";

	// Metering (recv) - see WaveCompressor.
	public const String Attenuation = "attenuation_dB";
	public const String KeyLevel    = "key_level_dB";
	public const String OutLevel    = "out_level_dB";
	
	
	/// <summary>
	/// Several ids are the same strings the compressor uses, so the result depends on which
	/// plugin's class is asked; anything unmapped, including null, returns null.
	/// </summary>
	public static DeviceSettingParameter? GetDeviceSettingParameterFromPluginParameterId(String pluginParameter) {
		return pluginParameter switch {
			Enabled     => DeviceSettingParameters.Expander.Exp_Enabled,
			Threshold   => DeviceSettingParameters.Expander.Exp_ThresholdDb,
			Ratio       => DeviceSettingParameters.Expander.Exp_Ratio,
			Attack      => DeviceSettingParameters.Expander.Exp_AttackMs,
			Release     => DeviceSettingParameters.Expander.Exp_ReleaseMs,
			MaxReduction => DeviceSettingParameters.Expander.Exp_MaxReductionDb,
			_ => null
		};
	}
}
