/*
 * Turns a UI-side setting name into the endpoint path used for that setting on a given Wave device
 * model, using read-only lookup tables that are filled once when the class is first used.
 * GetKeyForParameter chooses one of four tables from the device type and looks up the parameter's
 * Name, matching case-insensitively. For the Wave XLR Pro it can also splice an input-specific
 * path segment into the endpoint. That segment comes from InputDeviceIDMapping or
 * DSPLevelChannelIndexMapping, keyed by the internal id that WaveDeviceDefinitions returns for the
 * given AudioInputId. Device types with no table, including NoWaveDevice, get an empty string
 * rather than an exception.
 */
using System.Collections.Frozen;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.BaseClasses.Core.Logger;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

/// <summary>
/// Holds one table per device family, all keyed by the same vocabulary of UI setting names ("Gain",
/// "IsMuteOn", "Band1_Type" and so on), so one UI name resolves to a different path on each family.
/// The legacy table puts every entry under kSessionInfoConfig. The Wave3 MK2 table spreads its
/// entries over kSessionFieldInput, kSessionInfoInput, kSessionInfoRouting, kSessionInfoOutput,
/// kSessionInfoStatus, kSessionInfoLEDs and kSessionInfoLevel. The XLR MK2 table puts
/// kSessionFieldXLR1 or kSessionFieldHP1 into its input and output paths. The XLR Pro table leaves
/// the input segment out and GetKeyForParameter adds it at run time. The tables are filled through
/// the indexer, so a repeated key, including one that differs only in letter case, silently
/// replaces the earlier entry instead of throwing.
/// </summary>
public static class DeviceSettingKeys
{
    private static readonly ILogger _logger = Log.LoggerFactory.CreateLogger(typeof(DeviceSettingKeys));
    /// <summary>
    /// Maps the keys for Legacy devices (Wave1/Wave3) that don't have an indicator Heading. 
    /// </summary>
    public static readonly FrozenDictionary<string, string> LegacyDeviceMapping = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        ["Gain"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldInputGain,
        ["IsMuteOn"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldInputMute,
        ["IsClipGuardOn"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldClipguard,
        ["IsClipGuardIndicatorOn"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldGREnabled,
        ["IsPhantomPowerOn"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldP48Enabled,
        ["IsLowCutOn"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldLowcut,
        ["IsLowCut1On"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldLowCut1Enabled,
        ["IsLowCut2On"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldLowCut2Enabled,
        ["DirectMonitorVolume"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldDirectMonitor,
        ["IsGainLockOn"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldGainLock,
        ["OutputVolume"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldHeadphoneVolume,
        ["IsOutputMuteOn"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldHeadphoneMute,
        ["IsLowImpedanceOn"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldLowImpendanceEnabled,
        ["DialFunctionSelect"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldVolumeSelect,
        ["LedMicColorR"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldMicrophoneColorRGBRed,
        ["LedMicColorG"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldMicrophoneColorRGBGreen,
        ["LedMicColorB"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldMicrophoneColorRGBBlue,
        ["LedMixColorR"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldMixColorRGBRed,
        ["LedMixColorG"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldMixColorRGBGreen,
        ["LedMixColorB"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldMixColorRGBBlue,
        ["LedHPColorR"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldHeadphoneColorRGBRed,
        ["LedHPColorG"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldHeadphoneColorRGBGreen,
        ["LedHPColorB"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldHeadphoneColorRGBBlue,
        ["LedMuteColorR"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldMuteColorRGBRed,
        ["LedMuteColorG"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldMuteColorRGBGreen,
        ["LedMuteColorB"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldMuteColorRGBBlue,
        ["LedGainReductionColorR"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldGRColorRGBRed,
        ["LedGainReductionColorG"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldGRColorRGBGreen,
        ["LedGainReductionColorB"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldGRColorRGBBlue,
        ["IsGainReductionLedOn"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldGREnabled,
        ["LedBrightnessWhite"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldBrightnessWhite,
        ["LedBrightnessRed"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldBrightnessRed,
        ["LedDirection"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldLedFlip
    }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Maps the keys for Wave3 MK2 devices (which has indicator Headings).
    /// </summary>
    public static readonly FrozenDictionary<string, string> Wave3MK2Mapping = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        // /input
        ["Gain"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldGain,
        ["IsMuteOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldMute,
        ["IsLowCutOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldLowCutEnabled,
        ["IsPhantomPowerOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldPhantomPower,
        ["IsGainLockOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldGainLock,

        // /info/input
        ["IsClipGuardOn"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldLimiterMode, // Used as input limiting
        
        // /config - greybox
        ["IsLowCut1On"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldLowCut1Enabled,
        ["IsLowCut2On"] = EWLWApi.kSessionInfoConfig + EWLWApi.kSessionFieldLowCut2Enabled,

        // Routing
        ["DirectMonitorVolume"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldMixerCrossfade, // Replaces the old direct monitor parameter
        // /output
        ["IsLowImpedanceOn"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldHiImpedance,
        ["OutputVolume"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldVolume,
        ["IsOutputMuteOn"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldMute,

        // Wave3 MK2 only features: 
        ["IsBetterMakerOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldBetterMaker,
        ["BetterMakerKnob"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldBetterMakerKnob,
        ["IsSampleRecorderOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldSampleRecorder,
        ["IsVSTEnabled"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldVSTEnabled,

        // MouseInterfaceSettings
        ["MixerMode"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldMixerMode,
        ["MixInputsSourceSelect"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldMXInputs + EWLWApi.kSessionFieldSourceSelect,
        ["HWOutputsSourceSelect"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldHWOutputs + EWLWApi.kSessionFieldSourceSelect,
        ["USBOutputsSourceSelect"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldUSBOutputs + EWLWApi.kSessionFieldSourceSelect,
        ["TriggerEvent"] = EWLWApi.kSessionInfoTriggerEvent, // The MouseInterface button press event is NOT sent from SettingsEvents but expected to be its own, global event
        ["AutoGainWizardProgress"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldAutoGainProgress,
        ["AutoGainWizardResult"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldAutoGainResult,

        // SelfTestMonitorSettings
        ["IsHeadphone1Connected"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldHeadphone1Connected,

        // LedIndicationSettings
        ["IndicatorBrightness"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldIndicatorBrightness,
        ["BackgroundBrightness"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldBackgroundBrightness,
        ["MuteBrightness"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldMuteBrightness,
        ["MuteBackground"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldMuteBackground,
        ["MicBackground"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldMicBackground,
        ["HeadphoneBackground"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldHeadphoneBackground,

        // LevelMeterSettings: Compressor
        ["Comp_AttenuationDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldCompressorAttenuation,
        ["Comp_KeyLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldCompressorKeyLevel,
        ["Comp_OutLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldCompressorOutLevel,
        ["Comp_Enabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldCompressorEnabled,
        ["Comp_ThresholdDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldCompressorThreshold,
        ["Comp_Ratio"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldCompressorRatio,
        ["Comp_AttackMs"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldCompressorAttack,
        ["Comp_ReleaseMs"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldCompressorRelease,
        ["Comp_MakeupGainDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldCompressorMakeUpGain,

        // LevelMeterSettings: Expander
        ["Exp_AttenuationDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldExpanderAttenuation,
        ["Exp_KeyLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldExpanderKeyLevel,
        ["Exp_OutLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldExpanderOutLevel,
        ["Exp_Enabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldExpanderEnabled,
        ["Exp_ThresholdDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldExpanderThreshold,
        ["Exp_Ratio"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldExpanderRatio,
        ["Exp_AttackMs"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldExpanderAttack,
        ["Exp_ReleaseMs"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldExpanderRelease,
        ["Exp_MaxReductionDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldExpanderMaxReduction,

        // LevelMeterSettings: Equalizer
        ["Eq_Enabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerEnabled,
        ["Band1_Type"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand0Type,
        ["Band1_IsEnabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand0Enabled,
        ["Band1_GainDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand0Gain,
        ["Band1_FrequencyHz"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand0Freq,
        ["Band1_QFactor"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand0Quality,
        ["Band2_Type"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand1Type,
        ["Band2_IsEnabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand1Enabled,
        ["Band2_GainDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand1Gain,
        ["Band2_FrequencyHz"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand1Freq,
        ["Band2_QFactor"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand1Quality,
        ["Band3_Type"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand2Type,
        ["Band3_IsEnabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand2Enabled,
        ["Band3_GainDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand2Gain,
        ["Band3_FrequencyHz"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand2Freq,
        ["Band3_QFactor"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand2Quality,
        ["Band4_Type"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand3Type,
        ["Band4_IsEnabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand3Enabled,
        ["Band4_GainDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand3Gain,
        ["Band4_FrequencyHz"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand3Freq,
        ["Band4_QFactor"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldEqualizerBand3Quality,
    }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Maps the keys for Wave XLR MK2 devices (which has indicator Headings).
    /// </summary>
    public static readonly FrozenDictionary<string, string> WaveXLRMK2Mapping = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        // input
        ["Gain"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldGain,
        ["IsMuteOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldMute,
        ["IsGainLockOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldGainLock,
        ["IsPhantomPowerOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldPhantomPower,
        ["IsLowCutOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldLowCutEnabled,

        // info.Input
        ["IsClipGuardOn"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldLimiterMode, // Used as input limiting
        
        // Routing
        ["DirectMonitorVolume"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldMixerCrossfade, // Replaces the old direct monitor parameter
      
        // info.status, Mute phantom power indicator
        ["XLR1PhantomMuteState"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldXLR1PhantomMuted,
        // info.output
        ["OutputVolume"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldHP1 + EWLWApi.kSessionFieldVolume,
        ["IsOutputMuteOn"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldHP1 + EWLWApi.kSessionFieldMute,
        ["IsLowImpedanceOn"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldHP1 + EWLWApi.kSessionFieldHiImpedance,
        // info.status

        ["AutoGainWizardResult"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldAutoGainResult,
        ["AutoGainWizardProgress"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldAutoGainProgress,
        // MouseInterfaceSettings
        ["MixerMode"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldMixerMode,
        ["MixInputsSourceSelect"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldMXInputs + EWLWApi.kSessionFieldSourceSelect,
        ["HWOutputsSourceSelect"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldHWOutputs + EWLWApi.kSessionFieldSourceSelect,
        ["USBOutputsSourceSelect"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldUSBOutputs + EWLWApi.kSessionFieldSourceSelect,
        ["TriggerEvent"] = EWLWApi.kSessionInfoTriggerEvent, // The MouseInterface button press event is NOT sent from SettingsEvents but expected to be its own, global event

        // Wave3 MK2 only features:
        ["IsVSTEnabled"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldVSTEnabled,
        ["IsBetterMakerOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldBetterMaker,
        ["BetterMakerKnob"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldBetterMakerKnob,
        ["IsSampleRecorderOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldSampleRecorder,

        // SelfTestMonitorSettings
        ["IsHeadphone1Connected"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldHeadphone1Connected,
        ["IsXLR1Connected"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldXLR1Connected,

        // Config:
        ["IsXLR1DetectionOff"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldMicDetectionDisabled,

        // LevelMeterSettings: Expander
        ["Exp_Enabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldExpanderEnabled,
        ["Exp_ThresholdDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldExpanderThreshold,
        ["Exp_Ratio"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldExpanderRatio,
        ["Exp_AttackMs"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldExpanderAttack,
        ["Exp_ReleaseMs"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldExpanderRelease,
        ["Exp_MaxReductionDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldExpanderMaxReduction,
        // LevelMeterSettings: Compressor
        ["Comp_Enabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldCompressorEnabled,
        ["Comp_ThresholdDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldCompressorThreshold,
        ["Comp_Ratio"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldCompressorRatio,
        ["Comp_AttackMs"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldCompressorAttack,
        ["Comp_ReleaseMs"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldCompressorRelease,
        ["Comp_MakeupGainDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldCompressorMakeUpGain,

        // SettingsEvents: Equalizer
        ["Eq_Enabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerEnabled,
        ["Band1_Type"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand0Type,
        ["Band1_IsEnabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand0Enabled,
        ["Band1_GainDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand0Gain,
        ["Band1_FrequencyHz"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand0Freq,
        ["Band1_QFactor"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand0Quality,

        ["Band2_Type"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand1Type,
        ["Band2_IsEnabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand1Enabled,
        ["Band2_GainDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand1Gain,
        ["Band2_FrequencyHz"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand1Freq,
        ["Band2_QFactor"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand1Quality,

        ["Band3_Type"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand2Type,
        ["Band3_IsEnabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand2Enabled,
        ["Band3_GainDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand2Gain,
        ["Band3_FrequencyHz"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand2Freq,
        ["Band3_QFactor"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand2Quality,
        ["Band4_Type"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand3Type,
        ["Band4_IsEnabled"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand3Enabled,
        ["Band4_GainDb"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand3Gain,
        ["Band4_FrequencyHz"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand3Freq,
        ["Band4_QFactor"] = EWLWApi.kSessionInfoInput + EWLWApi.kSessionFieldXLR1 + EWLWApi.kSessionFieldEqualizerBand3Quality,
        // LevelMeterSettings: Expander
        ["Exp_AttenuationDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldExpanderAttenuation,
        ["Exp_KeyLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldExpanderKeyLevel,
        ["Exp_OutLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldExpanderOutLevel,
        // LevelMeterSettings: Compressor
        ["Comp_AttenuationDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldCompressorAttenuation,
        ["Comp_KeyLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldCompressorKeyLevel,
        ["Comp_OutLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldCompressorOutLevel,

        // LedIndicationSettings
        ["IndicatorBrightness"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldIndicatorBrightness,
        ["BackgroundBrightness"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldBackgroundBrightness,
        ["MuteBrightness"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldMuteBrightness,
        ["MuteBackground"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldMuteBackground,
        ["MicBackground"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldMicBackground,
        ["HeadphoneBackground"] = EWLWApi.kSessionInfoLEDs + EWLWApi.kSessionFieldHeadphoneBackground,
    }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

    // -- Wave XLR Pro specific mappings: -- //
    // Note: Types of settings, such as "info.config", "info.input", are already namespaced to the device (e.g. "/device/qar1i/xlr1", hence they don't need a device "ConfigKeyType" key segment
    /// <summary>
    /// Mapping between UI input device IDs and the EWLWApi endpoint.  
    /// </summary>
    public static readonly FrozenDictionary<string, string> InputDeviceIDMapping = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        ["PCM_IN_01_C_00_SD1"] = "/xlr1",
        ["PCM_IN_01_C_00_SD1_Pro"] = "/xlr1",
        ["PCM_IN_01_C_02_SD2_Pro"] = "/xlr2",
        ["PCM_IN_01_C_04_SD3_Pro"] = "/usb",
        ["PCM_IN_01_C_06_SD4_Pro"] = "/line"
    }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Mapping between the InputDeviceID and DSP level index, which is appended to the api endpoint for certain level parameters.
    /// </summary>
    public static readonly FrozenDictionary<string, string> DSPLevelChannelIndexMapping = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        ["PCM_IN_01_C_00_SD1_Pro"] = "/0", // XLR1: "/input/xlr1/levels"
        ["PCM_IN_01_C_02_SD2_Pro"] = "/1", // XLR2: "input/xlr2/levels"
        ["PCM_IN_01_C_04_SD3_Pro"] = "/2", // USB: "/info/input/usb/levels"
        ["PCM_IN_01_C_06_SD4_Pro"] = "/3"  // LINE: "/info/input/line/levels"
    }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Maps the UI setting key to the actual device setting key for Wave XLR PRO device
    /// </summary>
    public static readonly FrozenDictionary<string, string> XlrProMapping = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
        // Input settings (per-input basis)
        ["Gain"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldGain,
        ["IsMuteOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldMute,
        ["IsLowCutOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldLowCutEnabled,

        // Input settings (non-per Input)
        ["IsPhantomPowerOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldPhantomPower,
        ["IsGainLockOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldGainLock,
        ["IsBetterMakerOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldBetterMaker,
        ["BetterMakerKnob"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldBetterMakerKnob,
        ["IsSampleRecorderOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldSampleRecorder,
        ["IsVSTEnabled"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldVSTEnabled,
        ["IsClipGuardOn"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldLimiterMode,

        // Per Input Volume
        ["InputVolume"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldVolume,

        // Routing
        ["USBOutputsSourceSelect"] = EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldUSBOutputs + EWLWApi.kSessionFieldSourceSelect,

        // Phantom power
        ["XLR1PhantomMuteState"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldXLR1PhantomMuted,
        ["XLR2PhantomMuteState"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldXLR2PhantomMuted,

        // Output settings
        ["OutputVolumeHeadphone1"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldHP1 + EWLWApi.kSessionFieldVolume,
        ["IsOutputMuteOnHeadphone1"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldHP1 + EWLWApi.kSessionFieldMute,
        ["IsLowImpedanceOnHeadphone1"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldHP1 + EWLWApi.kSessionFieldHiImpedance,
        ["OutputVolumeHeadphone2"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldHP2 + EWLWApi.kSessionFieldVolume,
        ["IsOutputMuteOnHeadphone2"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldHP2 + EWLWApi.kSessionFieldMute,
        ["IsLowImpedanceOnHeadphone2"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldHP2 + EWLWApi.kSessionFieldHiImpedance,
        ["IsLineOutConnected"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldLineOutConnected,
        ["OutputVolumeLineOut"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldLine + EWLWApi.kSessionFieldVolume,
        ["IsOutputMuteOnLineOut"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldLine + EWLWApi.kSessionFieldMute,
        ["OutputVolumeUSBOut"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldUSB + EWLWApi.kSessionFieldVolume,
        ["IsOutputMuteOnUSBOut"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldUSB + EWLWApi.kSessionFieldMute,
        ["IsOutputGainLockOnUSBOut"] = EWLWApi.kSessionInfoOutput + EWLWApi.kSessionFieldUSB + EWLWApi.kSessionFieldGainLock,

        // Status settings
        // Headphones and mics status
        ["IsHeadphone1Connected"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldHeadphone1Connected,
        ["IsHeadphone2Connected"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldHeadphone2Connected,
        ["IsXLR1Connected"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldXLR1Connected,
        ["IsXLR2Connected"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldXLR2Connected,

        // Config, IsXLR1DetectionOff
        ["IsXLR1DetectionOff"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldMicDetectionDisabled,
        ["IsXLR2DetectionOff"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldMicDetectionDisabled,

        // align_line_ins_with_usb_in
        ["IsLineInConnected"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldLineInConnected,
        ["IsUSBInConnected"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldUSBInConnected,

        // MouseInterfaceSettings
        ["TriggerEvent"] = EWLWApi.kSessionInfoTriggerEvent,

        // AutoGainWizard
        ["AutoGainWizardProgress"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldAutoGainProgress,
        ["AutoGainWizardResult"] = EWLWApi.kSessionInfoStatus + EWLWApi.kSessionFieldAutoGainResult,
        // LevelMeterSettings: Expander
        ["Exp_Enabled"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldExpanderEnabled,
        ["Exp_ThresholdDb"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldExpanderThreshold,
        ["Exp_Ratio"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldExpanderRatio,
        ["Exp_AttackMs"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldExpanderAttack,
        ["Exp_ReleaseMs"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldExpanderRelease,
        ["Exp_MaxReductionDb"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldExpanderMaxReduction,
        // LevelMeterSettings: Compressor
        ["Comp_Enabled"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldCompressorEnabled,
        ["Comp_ThresholdDb"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldCompressorThreshold,
        ["Comp_Ratio"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldCompressorRatio,
        ["Comp_AttackMs"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldCompressorAttack,
        ["Comp_ReleaseMs"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldCompressorRelease,
        ["Comp_MakeupGainDb"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldCompressorMakeUpGain,

        // SettingsEvents: Equalizer
        ["Eq_Enabled"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerEnabled,
        ["Band1_Type"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand0Type,
        ["Band1_IsEnabled"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand0Enabled,
        ["Band1_GainDb"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand0Gain,
        ["Band1_FrequencyHz"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand0Freq,
        ["Band1_QFactor"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand0Quality,

        ["Band2_Type"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand1Type,
        ["Band2_IsEnabled"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand1Enabled,
        ["Band2_GainDb"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand1Gain,
        ["Band2_FrequencyHz"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand1Freq,
        ["Band2_QFactor"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand1Quality,

        ["Band3_Type"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand2Type,
        ["Band3_IsEnabled"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand2Enabled,
        ["Band3_GainDb"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand2Gain,
        ["Band3_FrequencyHz"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand2Freq,
        ["Band3_QFactor"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand2Quality,
        ["Band4_Type"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand3Type,
        ["Band4_IsEnabled"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand3Enabled,
        ["Band4_GainDb"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand3Gain,
        ["Band4_FrequencyHz"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand3Freq,
        ["Band4_QFactor"] = EWLWApi.kSessionFieldInput + EWLWApi.kSessionFieldEqualizerBand3Quality,
        // LevelMeterSettings: Expander
        ["Exp_AttenuationDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldExpanderAttenuation,
        ["Exp_KeyLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldExpanderKeyLevel,
        ["Exp_OutLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldExpanderOutLevel,
        // LevelMeterSettings: Compressor
        ["Comp_AttenuationDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldCompressorAttenuation,
        ["Comp_KeyLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldCompressorKeyLevel,
        ["Comp_OutLevelDb"] = EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldCompressorOutLevel,
    }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);


    /// <summary>
    /// Returns the endpoint path for a parameter on a device type by looking up parameter.Name in
    /// that type's table. For every type that has a table, the FrozenDictionary indexer throws
    /// KeyNotFoundException when the name is missing, so a caller must only ask for settings the
    /// target model's table defines. inputId is read only on the XLR Pro path. Every other device
    /// type ignores it, so passing one for a Wave3 MK2 changes nothing.
    /// </summary>
    public static string GetKeyForParameter(WaveDeviceType waveDeviceType, DeviceSettingParameter parameter, AudioInputId inputId = null)
    {
        // The switch is the single place that links a device type to its table. A new
        // WaveDeviceType gets an empty string from the default arm until a case is added here.
        switch (waveDeviceType)
        {
            // Wave1, Wave3, WaveXLR, WaveXLRDock and WaveNeo all share LegacyDeviceMapping, so the
            // same name gives the same config path on all five.
            case WaveDeviceType.Wave1:
            case WaveDeviceType.Wave3:
            case WaveDeviceType.WaveXLR:
            case WaveDeviceType.WaveXLRDock:
            case WaveDeviceType.WaveNeo:
                // Legacy entries are complete paths and get no per-input segment. A name such as
                // "IsBetterMakerOn", which is not in the legacy table, throws here.
                return LegacyDeviceMapping[parameter.Name];
            // Wave3 MK2 paths are returned as stored. Its "IsClipGuardOn" entry reads a
            // limiter-mode field and its "DirectMonitorVolume" entry reads a mixer crossfade
            // field, so the UI name and the device field don't match one to one.
            case WaveDeviceType.Wave3MK2:
                return Wave3MK2Mapping[parameter.Name];
            // The plain and dock variants of the XLR MK2 share one table. Its input paths already
            // hold the kSessionFieldXLR1 segment, so no input id is needed.
            case WaveDeviceType.WaveXLRMk2:
            case WaveDeviceType.WaveXLRMk2Dock:
                return WaveXLRMK2Mapping[parameter.Name];
            case WaveDeviceType.WaveXLRPro:
                // The lookup happens before the input check, so an unknown name throws even when
                // inputId is null.
                var parameterEndpoint = XlrProMapping[parameter.Name];
                // Without an input id the stored path is returned with no input segment. Settings
                // that are not tied to an input, such as the headphone outputs, connection status,
                // the trigger event and auto-gain progress, are stored complete and are meant to
                // be fetched this way.
                if (inputId == null)
                {
                    // For a per-input entry such as "Gain", this return gives a path with no input
                    // segment in it.
                    return parameterEndpoint;
                }

                // Starts empty and is filled only inside whichever branch matches. When no branch
                // matches, the stored path is returned unchanged even though an input id was
                // given.
                var inputIdLevelIndex = "";

                // The tests run in this order and the first match wins, so a path that contains an
                // input prefix is never treated as a level path. In the XLR Pro table, every entry
                // built from kSessionFieldInput lands here (gain, mute, low cut, phantom power,
                // expander, compressor, equalizer and detection settings).
                if (parameterEndpoint.Contains(EWLWApi.kSessionFieldInput) || parameterEndpoint.Contains(EWLWApi.kSessionInfoInput))
                {
                    // Converts the public input id to an internal id and maps that to an input
                    // segment such as "/xlr1", "/xlr2", "/usb" or "/line". Both the SD1 id with
                    // the "_Pro" suffix and the one without it give "/xlr1". An internal id that
                    // is not in the table throws KeyNotFoundException.
                    inputIdLevelIndex = InputDeviceIDMapping[WaveDeviceDefinitions.GetInternalIdFromInputId(inputId.Id)];
                    // Searching for "/" from index 1 skips the leading slash and finds the start
                    // of the second path segment, so the input segment goes directly after the
                    // first segment. For example, "/p/q" with "/xlr1" becomes "/p/xlr1/q".
                    // "IsXLR1DetectionOff" and "IsXLR2DetectionOff" share one stored path, and
                    // only this insertion tells them apart. If the path has no second slash,
                    // IndexOf returns -1 and Insert throws ArgumentOutOfRangeException.
                    parameterEndpoint = parameterEndpoint.Insert(parameterEndpoint.IndexOf("/", 1), inputIdLevelIndex);
                }
                else if (parameterEndpoint.Contains(EWLWApi.kSessionInfoLevel))
                {
                    // Level readouts are keyed by a numeric DSP channel ("/0" to "/3") instead of
                    // a named input. Only the four "_Pro" internal ids are in
                    // DSPLevelChannelIndexMapping, so the plain SD1 id, which InputDeviceIDMapping
                    // accepts, throws KeyNotFoundException here.
                    inputIdLevelIndex = DSPLevelChannelIndexMapping[WaveDeviceDefinitions.GetInternalIdFromInputId(inputId.Id)];
                    // The search starts one past the length of the level prefix. That skips the
                    // field's own leading slash and finds the slash after the field's first
                    // segment, which is where the channel index goes. Worked example: prefix
                    // "/a/b" (length 4) plus field "/c/d" gives "/a/b/c/d". Searching from 5 finds
                    // "/" at 6, and inserting "/0" gives "/a/b/c/0/d". A field with a single
                    // segment makes IndexOf return -1, and Insert then throws.
                    parameterEndpoint = parameterEndpoint.Insert(parameterEndpoint.IndexOf("/", EWLWApi.kSessionInfoLevel.Length + 1), inputIdLevelIndex);
                }
                else if (parameterEndpoint.Contains(EWLWApi.kSessionFieldUSBOutputs))
                {
                    // Special /routing/usb/outputs handling, requiring choice and mapping between levels index and input id channel index
                    var inputIdChannelIndex = DSPLevelChannelIndexMapping[WaveDeviceDefinitions.GetInternalIdFromInputId(inputId.Id)];
                    // The search start is the length of kSessionFieldUSBOutputs plus one, counted
                    // from the beginning of the whole path. The channel index ("/0" to "/3", from
                    // the same DSP table) goes before the first slash at or after that point. In
                    // the XLR Pro table only "USBOutputsSourceSelect" contains this segment. An
                    // internal id without a DSP index throws, as it does in the level branch.
                    parameterEndpoint = parameterEndpoint.Insert(parameterEndpoint.IndexOf("/", EWLWApi.kSessionFieldUSBOutputs.Length + 1), inputIdChannelIndex);
                }

                // Returns the path with at most one inserted segment, because only one branch
                // runs.
                return parameterEndpoint;
            // With no device, the method returns an empty path instead of throwing, so callers
            // have to check for an empty string before using the result.
            case WaveDeviceType.NoWaveDevice:
                return string.Empty;
            // Any device type not listed above also gets an empty string, the same as
            // NoWaveDevice.
            default:
                return string.Empty;
        }
    }
}
