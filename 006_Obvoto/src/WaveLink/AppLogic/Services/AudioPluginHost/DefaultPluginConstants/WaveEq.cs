/*
 * Holds the equalizer plugin's name, position and parameter ids, and maps each id onto the
 * matching equalizer device setting. Besides one plugin-wide enable id, each of the four bands
 * exposes the same five ids (type, enabled, gain, frequency, quality), so 21 ids are mapped in
 * all. Unlike the compressor and expander, no metering ids are defined.
 */
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.DefaultPluginConstants;

public static class WaveEq
{
	public const String Name = "WaveEQ";
	public const Int32 Position = 3;
	
	//Parameter Ids
	public const String Enabled       = "enabled";

	/// <summary>
	/// Band ids contain spaces and capitals and must match the plugin's strings exactly, because
	/// the lookup below compares them verbatim.
	/// </summary>
	public const String Band1Type      = "Band 1 Filter Type";
	public const String Band1Enabled   = "Band 1 Filter Enabled";
	public const String Band1Gain      = "Band 1 Filter Gain";
	public const String Band1Frequency = "Band 1 Filter Frequency";
	public const String Band1Quality   = "Band 1 Filter Quality";

	public const String Band2Type      = "Band 2 Filter Type";
	public const String Band2Enabled   = "Band 2 Filter Enabled";
	public const String Band2Gain      = "Band 2 Filter Gain";
	public const String Band2Frequency = "Band 2 Filter Frequency";
	public const String Band2Quality   = "Band 2 Filter Quality";

	public const String Band3Type      = "Band 3 Filter Type";
	public const String Band3Enabled   = "Band 3 Filter Enabled";
	public const String Band3Gain      = "Band 3 Filter Gain";
	public const String Band3Frequency = "Band 3 Filter Frequency";
	public const String Band3Quality   = "Band 3 Filter Quality";
	
	/// <summary>
	/// Adding a band means adding five ids here and five matching arms to the lookup below.
	/// </summary>
	public const String Band4Type      = "Band 4 Filter Type";
	public const String Band4Enabled   = "Band 4 Filter Enabled";
	public const String Band4Gain      = "Band 4 Filter Gain";
	public const String Band4Frequency = "Band 4 Filter Frequency";
	public const String Band4Quality   = "Band 4 Filter Quality";
	
	
	
	
	/// <summary>
	/// Returns the device setting for an exact, case-sensitive id match. The enable id is the same
	/// "enabled" string the other plugins use, so the caller must already know the plugin is the
	/// equalizer; unknown ids and null return null rather than throwing.
	/// </summary>
	public static DeviceSettingParameter? GetDeviceSettingParameterFromPluginParameterId(String pluginParameterId) {
		return pluginParameterId switch {
			Enabled => DeviceSettingParameters.Equalizer.Eq_Enabled,

			Band1Type      => DeviceSettingParameters.Equalizer.Band1_Type,
			Band1Enabled   => DeviceSettingParameters.Equalizer.Band1_IsEnabled,
			Band1Gain      => DeviceSettingParameters.Equalizer.Band1_GainDb,
			Band1Frequency => DeviceSettingParameters.Equalizer.Band1_FrequencyHz,
			Band1Quality   => DeviceSettingParameters.Equalizer.Band1_QFactor,

			Band2Type      => DeviceSettingParameters.Equalizer.Band2_Type,
			Band2Enabled   => DeviceSettingParameters.Equalizer.Band2_IsEnabled,
			Band2Gain      => DeviceSettingParameters.Equalizer.Band2_GainDb,
			Band2Frequency => DeviceSettingParameters.Equalizer.Band2_FrequencyHz,
			Band2Quality   => DeviceSettingParameters.Equalizer.Band2_QFactor,

			Band3Type      => DeviceSettingParameters.Equalizer.Band3_Type,
			Band3Enabled   => DeviceSettingParameters.Equalizer.Band3_IsEnabled,
			Band3Gain      => DeviceSettingParameters.Equalizer.Band3_GainDb,
			Band3Frequency => DeviceSettingParameters.Equalizer.Band3_FrequencyHz,
			Band3Quality   => DeviceSettingParameters.Equalizer.Band3_QFactor,

			Band4Type      => DeviceSettingParameters.Equalizer.Band4_Type,
			Band4Enabled   => DeviceSettingParameters.Equalizer.Band4_IsEnabled,
			Band4Gain      => DeviceSettingParameters.Equalizer.Band4_GainDb,
			Band4Frequency => DeviceSettingParameters.Equalizer.Band4_FrequencyHz,
			Band4Quality   => DeviceSettingParameters.Equalizer.Band4_QFactor,
			_ => null
		};
	}
}
