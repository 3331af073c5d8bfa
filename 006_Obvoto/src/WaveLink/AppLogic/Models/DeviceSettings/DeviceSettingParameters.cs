/*
 * Declares the catalogue of named, typed device settings and the value each one starts from. Each
 * setting is a static DeviceSettingParameter<T> field built from a string key equal to its field
 * name and a DeviceSettingType category. The fields are grouped into nested static classes:
 * Expander, Compressor and Equalizer use DeviceSettingType.DSP, and every other group uses
 * DeviceSettingType.Device. DefaultParameterValues maps many of these fields to a boxed starting
 * value, and Lighting.All gathers the lighting fields into a set for membership tests. There are
 * no methods; all data is static and is built once, when each class is first touched.
 */
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

/// <summary>
/// Building DefaultParameterValues reads fields of the nested classes. C# runs each nested class's
/// static initializer before that first read, so none of the keys is null even though the nested
/// classes are declared below the dictionary.
/// </summary>
public static class DeviceSettingParameters
{
    /// <summary>
    /// Maps a parameter to its starting value, boxed as object. The literal in each entry has the
    /// same CLR type as the parameter's T: for example, 0f for Input.Gain (float), false for
    /// Input.IsMuteOn (bool) and 0 for Input.IsClipGuardOn (int). Keep that match when adding
    /// entries, because a boxed int cannot be unboxed directly as float. The collection initializer
    /// calls Add for each pair, so listing the same key twice throws ArgumentException while the
    /// type initializer runs. That surfaces as TypeInitializationException on first use of the
    /// class.
    /// </summary>
    public static readonly Dictionary<DeviceSettingParameter, object> DefaultParameterValues = new Dictionary<DeviceSettingParameter, object>
    {
        { Input.Gain, 0f },
        { Input.IsMuteOn, false },
        { Output.OutputVolume, 0f },
        { Output.OutputVolumeHeadphone1, 0f },
        { Output.OutputVolumeHeadphone2, 0f },
        { Output.OutputVolumeLineOut, 0f },
        { Output.IsOutputMuteOn, false },
        { Output.IsOutputMuteOnHeadphone1, false },
        { Output.IsOutputMuteOnHeadphone2, false },
        { Output.IsOutputMuteOnLineOut, false },
        { Output.OutputVolumeUSBOut, 0f },
        { Output.IsOutputMuteOnUSBOut, false },
        { Output.IsOutputGainLockOnUSBOut, false },
        { Device.MixerMode, false },
        { Input.DirectMonitorVolume, 0f },
        { Input.IsClipGuardOn, 0 },
        { Input.IsClipGuardIndicatorOn, false },
        { Input.IsLowCutOn, true },
        { Input.IsLowCut1On, true },
        { Input.IsLowCut2On, false },
        { Connection.IsXLR1Connected, false },
        { Connection.IsXLR2Connected, false },
        { Connection.IsUSBInConnected, false },
        { Connection.IsLineInConnected, false },
        { Connection.IsHeadphone1Connected, false },
        { Connection.IsHeadphone2Connected, false },
        { Connection.IsLineOutConnected, false },
        { Input.IsPhantomPowerOn, false },
        { Connection.IsXLR1DetectionOff, false },
        { Connection.IsXLR2DetectionOff, false },
        { Input.XLR1PhantomMuteState, 0 },
        { Input.XLR2PhantomMuteState, 0 },
        { Input.IsGainLockOn, true },
        { Input.InputVolume, 1f },
        { Device.IsBetterMakerOn, true },
        { Device.BetterMakerKnob, 0 },
        { Device.IsSampleRecorderOn, false },
        { Output.IsLowImpedanceOn, false },
        { Output.IsLowImpedanceOnHeadphone1, false },
        { Output.IsLowImpedanceOnHeadphone2, false },
        { Device.DialFunctionSelect, 2 },
        { Device.MixInputsSourceSelect, 2 },
        { Device.HWOutputsSourceSelect, 3 },
        { Device.USBOutputsSourceSelect, 2 },
        { Device.IsVSTEnabled, true },
        { Device.TriggerEvent, 0 },
        { Device.AutoGainWizardProgress, 0 },
        { Device.AutoGainWizardResult, 0 },
        { LED.LedGeneralColorR, 255 },
        { LED.LedGeneralColorG, 255 },
        { LED.LedGeneralColorB, 255 },
        { LED.LedMuteColorR, 255 },
        { LED.LedMuteColorG, 0 },
        { LED.LedMuteColorB, 0 },
        { LED.LedGainReductionColorR, 255 },
        { LED.LedGainReductionColorG, 55 },
        { LED.LedGainReductionColorB, 0 },
        { LED.IsGainReductionLedOn, true },
        { LED.LedBrightnessWhite, 137 },
        { LED.LedBrightnessRed, 137 },
        { LED.LedDirection, 0 },
        { LED.GeneralBrightness, 100 },
        { LED.MuteBackground, 100 },
        { Display.LcdDirection, 0 },
        { Lighting.LedBrightness,100 },
        { Lighting.SelectedEffect, -1 },
        { Lighting.HorizonSpeed, 0 },
        { Lighting.HorizonDirection, 0 },
        { Lighting.IsHorizonClippingModeOn, false },
        { Lighting.WatercolorColor1R, 233 },
        { Lighting.WatercolorColor1G, 56 },
        { Lighting.WatercolorColor1B, 29 },
        { Lighting.WatercolorColor2R, 0 },
        { Lighting.WatercolorColor2G, 0 },
        { Lighting.WatercolorColor2B, 255 },
        { Lighting.WatercolorOverlayColorMode, 0 },
        { Lighting.WatercolorSpeed, 0 },
        { Lighting.IsWatercolorClippingModeOn, false },
        { Lighting.ColorShiftColorMode, 0 },
        { Lighting.ColorShiftColor1R, 255 },
        { Lighting.ColorShiftColor1G, 0 },
        { Lighting.ColorShiftColor1B, 0 },
        { Lighting.ColorShiftColor2R, 0 },
        { Lighting.ColorShiftColor2G, 0 },
        { Lighting.ColorShiftColor2B, 255 },
        { Lighting.ColorShiftSpeed, 0 },
        { Lighting.IsColorShiftClippingModeOn, false },
        { Lighting.ColorPulseColorMode, 0 },
        { Lighting.ColorPulseColor1R, 255 },
        { Lighting.ColorPulseColor1G, 0 },
        { Lighting.ColorPulseColor1B, 0 },
        { Lighting.ColorPulseColor2R, 0 },
        { Lighting.ColorPulseColor2G, 0 },
        { Lighting.ColorPulseColor2B, 255 },
        { Lighting.ColorPulseSpeed, 0 },
        { Lighting.IsColorPulseClippingModeOn, false },
        { Lighting.RainbowSpeed, 0 },
        { Lighting.IsRainbowClippingModeOn, false },
        { Lighting.StaticSelectedPreset, 0 },
        { Lighting.StaticColor1R, 233 },
        { Lighting.StaticColor1G, 56 },
        { Lighting.StaticColor1B, 29 },
        { Lighting.StaticColor2R, 255 },
        { Lighting.StaticColor2G, 255 },
        { Lighting.StaticColor2B, 255 },
        { Lighting.StaticColor3R, 0 },
        { Lighting.StaticColor3G, 255 },
        { Lighting.StaticColor3B, 0 },
        { Lighting.StaticColor4R, 0 },
        { Lighting.StaticColor4G, 0 },
        { Lighting.StaticColor4B, 255 },
        { Lighting.StaticColor5R, 255 },
        { Lighting.StaticColor5G, 0 },
        { Lighting.StaticColor5B, 255 },
        { Lighting.StaticColor6R, 0 },
        { Lighting.StaticColor6G, 0 },
        { Lighting.StaticColor6B, 0 },
        { Lighting.IsStaticClippingModeOn, false },
        { Expander.Exp_Enabled, false },
        { Expander.Exp_ThresholdDb, -44 },
        { Expander.Exp_Ratio, (float)2.0 },
        { Expander.Exp_AttackMs, 10 },
        { Expander.Exp_ReleaseMs, 200 },
        { Expander.Exp_MaxReductionDb, 24 },
        { Expander.Exp_AttenuationDb, (float)0.0 },
        { Expander.Exp_KeyLevelDb, (float)-1.0 },
        { Expander.Exp_OutLevelDb, (float)-1.0 },
        { Compressor.Comp_Enabled, false },
        { Compressor.Comp_ThresholdDb, -12 },
        { Compressor.Comp_Ratio, 4 },
        { Compressor.Comp_AttackMs, 10 },
        { Compressor.Comp_ReleaseMs, 100 },
        { Compressor.Comp_MakeupGainDb, 6 },
        { Compressor.Comp_AttenuationDb, (float)0.0 },
        { Compressor.Comp_KeyLevelDb, (float)-1.0 },
        { Compressor.Comp_OutLevelDb, (float)-1.0 },
        { Equalizer.Eq_Enabled, false },
        { Equalizer.Band1_Type, 0 },
        { Equalizer.Band1_IsEnabled, true },
        { Equalizer.Band1_GainDb, (float)0.0 },
        { Equalizer.Band1_FrequencyHz, 60 },
        { Equalizer.Band1_QFactor, (float)-0.156 },
        { Equalizer.Band2_Type, 1 },
        { Equalizer.Band2_IsEnabled, true },
        { Equalizer.Band2_GainDb, (float)3.25 },
        { Equalizer.Band2_FrequencyHz, 227 },
        { Equalizer.Band2_QFactor, (float)-0.016 },
        { Equalizer.Band3_Type, 2 },
        { Equalizer.Band3_IsEnabled, true },
        { Equalizer.Band3_GainDb, (float)-3.0 },
        { Equalizer.Band3_FrequencyHz, 860 },
        { Equalizer.Band3_QFactor, (float)-0.219 },
        { Equalizer.Band4_Type, 2 },
        { Equalizer.Band4_IsEnabled, true },
        { Equalizer.Band4_GainDb, (float)1.75 },
        { Equalizer.Band4_FrequencyHz, 10237 },
        { Equalizer.Band4_QFactor, (float)-0.375 },
    };

    /// <summary>
    /// Input-side settings, all in the Device category. Their defaults mix types: Gain and
    /// DirectMonitorVolume start at 0f and InputVolume at 1f. IsLowCutOn, IsLowCut1On and
    /// IsGainLockOn start at true, and IsLowCut2On and IsPhantomPowerOn at false.
    /// </summary>
    public static class Input
    {
        public static readonly DeviceSettingParameter<float> Gain = new ("Gain", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsMuteOn = new ("IsMuteOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<float> DirectMonitorVolume = new ("DirectMonitorVolume", DeviceSettingType.Device);
        /// <summary>
        /// Typed int despite the Is prefix, so its default is the int 0 rather than false, and any
        /// reader must treat it as an int, not a bool.
        /// </summary>
        public static readonly DeviceSettingParameter<int> IsClipGuardOn = new ("IsClipGuardOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsClipGuardIndicatorOn = new ("IsClipGuardIndicatorOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsLowCutOn = new ("IsLowCutOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsLowCut1On = new ("IsLowCut1On", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsLowCut2On = new ("IsLowCut2On", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsPhantomPowerOn = new ("IsPhantomPowerOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsGainLockOn = new ("IsGainLockOn", DeviceSettingType.Device);
        /// <summary>
        /// XLR1PhantomMuteState and XLR2PhantomMuteState are ints that both default to 0; nothing
        /// in this file defines what other values mean.
        /// </summary>
        public static readonly DeviceSettingParameter<int> XLR1PhantomMuteState = new ("XLR1PhantomMuteState", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> XLR2PhantomMuteState = new ("XLR2PhantomMuteState", DeviceSettingType.Device);
        /// <summary>
        /// The only input parameter with a nonzero float default, 1f, compared with 0f for Gain and
        /// DirectMonitorVolume.
        /// </summary>
        public static readonly DeviceSettingParameter<float> InputVolume = new ("InputVolume", DeviceSettingType.Device);
    }

    /// <summary>
    /// Output-side volume, mute, impedance and gain-lock settings. The unsuffixed OutputVolume,
    /// IsOutputMuteOn and IsLowImpedanceOn sit beside per-port variants. Every volume here defaults
    /// to 0f, and every mute, impedance and gain-lock flag defaults to false.
    /// </summary>
    public static class Output
    {
        public static readonly DeviceSettingParameter<float> OutputVolume = new ("OutputVolume", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<float> OutputVolumeHeadphone1 = new ("OutputVolumeHeadphone1", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<float> OutputVolumeHeadphone2 = new ("OutputVolumeHeadphone2", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<float> OutputVolumeLineOut = new ("OutputVolumeLineOut", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsOutputMuteOn = new ("IsOutputMuteOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsOutputMuteOnHeadphone1 = new ("IsOutputMuteOnHeadphone1", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsOutputMuteOnHeadphone2 = new ("IsOutputMuteOnHeadphone2", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsOutputMuteOnLineOut = new ("IsOutputMuteOnLineOut", DeviceSettingType.Device);
        /// <summary>
        /// Low impedance has variants only for Headphone1 and Headphone2, while volume and mute
        /// also have LineOut and USBOut forms.
        /// </summary>
        public static readonly DeviceSettingParameter<bool> IsLowImpedanceOn = new ("IsLowImpedanceOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsLowImpedanceOnHeadphone1 = new ("IsLowImpedanceOnHeadphone1", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsLowImpedanceOnHeadphone2 = new ("IsLowImpedanceOnHeadphone2", DeviceSettingType.Device);
        /// <summary>
        /// This USBOut trio is declared last here but appears among the mute entries in
        /// DefaultParameterValues; dictionary entry order has no effect on lookups, so the two
        /// listings need not line up.
        /// </summary>
        public static readonly DeviceSettingParameter<float> OutputVolumeUSBOut = new ("OutputVolumeUSBOut", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsOutputMuteOnUSBOut = new ("IsOutputMuteOnUSBOut", DeviceSettingType.Device);
        /// <summary>
        /// The only output parameter with a gain-lock flag; it defaults to false, whereas
        /// Input.IsGainLockOn defaults to true.
        /// </summary>
        public static readonly DeviceSettingParameter<bool> IsOutputGainLockOnUSBOut = new ("IsOutputGainLockOnUSBOut", DeviceSettingType.Device);
    }

    /// <summary>
    /// Connection and detection flags, all bool and all defaulting to false, so the default state
    /// reports no port as connected.
    /// </summary>
    public static class Connection
    {
        public static readonly DeviceSettingParameter<bool> IsXLR1Connected = new ("IsXLR1Connected", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsXLR2Connected = new ("IsXLR2Connected", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsLineInConnected = new ("IsLineInConnected", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsUSBInConnected = new ("IsUSBInConnected", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsHeadphone1Connected = new ("IsHeadphone1Connected", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsHeadphone2Connected = new ("IsHeadphone2Connected", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsLineOutConnected = new ("IsLineOutConnected", DeviceSettingType.Device);
        /// <summary>
        /// Phrased with Off, so the false default means the Off condition is not set for either
        /// XLR1 or XLR2.
        /// </summary>
        public static readonly DeviceSettingParameter<bool> IsXLR1DetectionOff = new ("IsXLR1DetectionOff", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsXLR2DetectionOff = new ("IsXLR2DetectionOff", DeviceSettingType.Device);
    }

    /// <summary>
    /// Device-wide modes and selectors. Several are int selectors with nonzero defaults:
    /// DialFunctionSelect 2, MixInputsSourceSelect 2, HWOutputsSourceSelect 3 and
    /// USBOutputsSourceSelect 2. These values are plain numbers, and no enum in this file names
    /// them.
    /// </summary>
    public static class Device
    {
        public static readonly DeviceSettingParameter<bool> MixerMode = new ("MixerMode", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> DialFunctionSelect = new ("DialFunctionSelect", DeviceSettingType.Device);
        /// <summary>
        /// Defaults to true, as does IsVSTEnabled, while MixerMode and IsSampleRecorderOn default
        /// to false and BetterMakerKnob to the int 0.
        /// </summary>
        public static readonly DeviceSettingParameter<bool> IsBetterMakerOn = new ("IsBetterMakerOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> BetterMakerKnob = new ("BetterMakerKnob", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsSampleRecorderOn = new ("IsSampleRecorderOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> MixInputsSourceSelect = new ("MixInputsSourceSelect", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> HWOutputsSourceSelect = new ("HWOutputsSourceSelect", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> USBOutputsSourceSelect = new ("USBOutputsSourceSelect", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsVSTEnabled = new ("IsVSTEnabled", DeviceSettingType.Device);
        /// <summary>
        /// TriggerEvent, AutoGainWizardProgress and AutoGainWizardResult are ints that all start at
        /// 0 in DefaultParameterValues.
        /// </summary>
        public static readonly DeviceSettingParameter<int> TriggerEvent = new ("TriggerEvent", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> AutoGainWizardProgress = new ("AutoGainWizardProgress", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> AutoGainWizardResult = new ("AutoGainWizardResult", DeviceSettingType.Device);
    }

    /// <summary>
    /// LED colour and brightness values. Each colour is split into three int parameters, one per R,
    /// G and B channel, so a default colour takes three dictionary entries: for example, the mute
    /// colour is 255, 0, 0 and the gain-reduction colour 255, 55, 0. Not every field here has a
    /// default. LedMic, LedMix and LedHP colours, IndicatorBrightness, BackgroundBrightness,
    /// MuteBrightness, MicBackground and HeadphoneBackground have no entry in
    /// DefaultParameterValues.
    /// </summary>
    public static class LED
    {
        /// <summary>
        /// The general colour defaults to 255 on all three channels.
        /// </summary>
        public static readonly DeviceSettingParameter<int> LedGeneralColorR = new ("LedGeneralColorR", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedGeneralColorG = new ("LedGeneralColorG", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedGeneralColorB = new ("LedGeneralColorB", DeviceSettingType.Device);
        /// <summary>
        /// The Mic, Mix and HP colour triples sit between the general and mute colours but have no
        /// entry in DefaultParameterValues, so indexing it with them throws KeyNotFoundException,
        /// and TryGetValue returns false.
        /// </summary>
        public static readonly DeviceSettingParameter<int> LedMicColorR = new ("LedMicColorR", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedMicColorG = new ("LedMicColorG", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedMicColorB = new ("LedMicColorB", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedMixColorR = new ("LedMixColorR", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedMixColorG = new ("LedMixColorG", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedMixColorB = new ("LedMixColorB", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedHPColorR = new ("LedHPColorR", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedHPColorG = new ("LedHPColorG", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedHPColorB = new ("LedHPColorB", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedMuteColorR = new ("LedMuteColorR", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedMuteColorG = new ("LedMuteColorG", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedMuteColorB = new ("LedMuteColorB", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedGainReductionColorR = new ("LedGainReductionColorR", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedGainReductionColorG = new ("LedGainReductionColorG", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedGainReductionColorB = new ("LedGainReductionColorB", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsGainReductionLedOn = new ("IsGainReductionLedOn", DeviceSettingType.Device);
        /// <summary>
        /// LedBrightnessWhite and LedBrightnessRed both default to 137, while GeneralBrightness and
        /// MuteBackground default to 100; nothing in this file limits their range.
        /// </summary>
        public static readonly DeviceSettingParameter<int> LedBrightnessWhite = new ("LedBrightnessWhite", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedBrightnessRed = new ("LedBrightnessRed", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> LedDirection = new ("LedDirection", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> GeneralBrightness = new ("GeneralBrightness", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> IndicatorBrightness = new ("IndicatorBrightness", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> BackgroundBrightness = new ("BackgroundBrightness", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> MuteBrightness = new ("MuteBrightness", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> MuteBackground = new ("MuteBackground", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> MicBackground = new ("MicBackground", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> HeadphoneBackground = new ("HeadphoneBackground", DeviceSettingType.Device);
    }

    /// <summary>
    /// A one-member group; LcdDirection defaults to 0, like LED.LedDirection.
    /// </summary>
    public static class Display
    {
        public static readonly DeviceSettingParameter<int> LcdDirection = new ("LcdDirection", DeviceSettingType.Device);
    }

    /// <summary>
    /// Lighting effect settings grouped by effect: Horizon, Watercolor, ColorShift, ColorPulse,
    /// Rainbow and Static. Each effect has its own clipping-mode flag, and all but Static have a
    /// speed. These are followed by brightness, a management flag, a mute-indicator flag and ring
    /// colours. Colours again use one int per channel, and every field in this class is also listed
    /// in All.
    /// </summary>
    public static class Lighting
    {
        /// <summary>
        /// Defaults to -1, the only negative default in this group; this file does not define what
        /// -1 selects.
        /// </summary>
        public static readonly DeviceSettingParameter<int> SelectedEffect = new ("SelectedEffect", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> HorizonSpeed = new ("HorizonSpeed", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> HorizonDirection = new ("HorizonDirection", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsHorizonClippingModeOn = new ("IsHorizonClippingModeOn", DeviceSettingType.Device);
        /// <summary>
        /// Watercolor colour 1 defaults to 233, 56, 29, the same triple as StaticColor1, and colour
        /// 2 to 0, 0, 255.
        /// </summary>
        public static readonly DeviceSettingParameter<int> WatercolorColor1R = new ("WatercolorColor1R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> WatercolorColor1G = new ("WatercolorColor1G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> WatercolorColor1B = new ("WatercolorColor1B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> WatercolorColor2R = new ("WatercolorColor2R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> WatercolorColor2G = new ("WatercolorColor2G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> WatercolorColor2B = new ("WatercolorColor2B", DeviceSettingType.Device);
        /// <summary>
        /// WatercolorOverlayColorMode, ColorShiftColorMode and ColorPulseColorMode are ints that
        /// all default to 0, and every effect speed here also defaults to 0.
        /// </summary>
        public static readonly DeviceSettingParameter<int> WatercolorOverlayColorMode = new ("WatercolorOverlayColorMode", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> WatercolorSpeed = new ("WatercolorSpeed", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsWatercolorClippingModeOn = new ("IsWatercolorClippingModeOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorShiftColorMode = new ("ColorShiftColorMode", DeviceSettingType.Device);
        /// <summary>
        /// ColorShift and ColorPulse share the same default pair: colour 1 is 255, 0, 0 and colour
        /// 2 is 0, 0, 255.
        /// </summary>
        public static readonly DeviceSettingParameter<int> ColorShiftColor1R = new ("ColorShiftColor1R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorShiftColor1G = new ("ColorShiftColor1G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorShiftColor1B = new ("ColorShiftColor1B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorShiftColor2R = new ("ColorShiftColor2R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorShiftColor2G = new ("ColorShiftColor2G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorShiftColor2B = new ("ColorShiftColor2B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorShiftSpeed = new ("ColorShiftSpeed", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsColorShiftClippingModeOn = new ("IsColorShiftClippingModeOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorPulseColorMode = new ("ColorPulseColorMode", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorPulseColor1R = new ("ColorPulseColor1R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorPulseColor1G = new ("ColorPulseColor1G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorPulseColor1B = new ("ColorPulseColor1B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorPulseColor2R = new ("ColorPulseColor2R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorPulseColor2G = new ("ColorPulseColor2G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorPulseColor2B = new ("ColorPulseColor2B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> ColorPulseSpeed = new ("ColorPulseSpeed", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsColorPulseClippingModeOn = new ("IsColorPulseClippingModeOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> RainbowSpeed = new ("RainbowSpeed", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsRainbowClippingModeOn = new ("IsRainbowClippingModeOn", DeviceSettingType.Device);
        /// <summary>
        /// StaticSelectedPreset defaults to 0. The six Static colour triples below default, in
        /// order, to 233,56,29 then 255,255,255 then 0,255,0 then 0,0,255 then 255,0,255 then
        /// 0,0,0.
        /// </summary>
        public static readonly DeviceSettingParameter<int> StaticSelectedPreset = new ("StaticSelectedPreset", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor1R = new ("StaticColor1R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor1G = new ("StaticColor1G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor1B = new ("StaticColor1B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor2R = new ("StaticColor2R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor2G = new ("StaticColor2G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor2B = new ("StaticColor2B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor3R = new ("StaticColor3R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor3G = new ("StaticColor3G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor3B = new ("StaticColor3B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor4R = new ("StaticColor4R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor4G = new ("StaticColor4G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor4B = new ("StaticColor4B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor5R = new ("StaticColor5R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor5G = new ("StaticColor5G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor5B = new ("StaticColor5B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor6R = new ("StaticColor6R", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor6G = new ("StaticColor6G", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> StaticColor6B = new ("StaticColor6B", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsStaticClippingModeOn = new ("IsStaticClippingModeOn", DeviceSettingType.Device);
        /// <summary>
        /// The management flag, the mute-indicator flag and the MuteRing and UnmuteRing colour
        /// triples declared from here on have no entry in DefaultParameterValues, although all of
        /// them are in All.
        /// </summary>
        public static readonly DeviceSettingParameter<bool> IsManagedByIcueMurals = new ("IsManagedByIcueMurals", DeviceSettingType.Device);
        /// <summary>
        /// The one field in this tail that has a default, 100, the same value as
        /// LED.GeneralBrightness.
        /// </summary>
        public static readonly DeviceSettingParameter<int> LedBrightness = new ("LedBrightness", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<bool> IsMuteIndicatorOn = new ("IsMuteIndicatorOn", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> MuteRingColorR = new ("MuteRingColorR", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> MuteRingColorG = new ("MuteRingColorG", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> MuteRingColorB = new ("MuteRingColorB", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> UnmuteRingColorR = new ("UnmuteRingColorR", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> UnmuteRingColorG = new ("UnmuteRingColorG", DeviceSettingType.Device);
        public static readonly DeviceSettingParameter<int> UnmuteRingColorB = new ("UnmuteRingColorB", DeviceSettingType.Device);

        /// <summary>
        /// Set of every parameter declared in this class, 62 in all, exposed read-only for Contains
        /// checks. It must stay below the fields, because static initializers run in textual order:
        /// moved above them, it would add null for each unassigned field, and a HashSet keeps only
        /// one null. A new Lighting parameter is not picked up automatically and has to be added
        /// here too. Contains relies on DeviceSettingParameter's Equals and GetHashCode, which
        /// means reference equality unless that type overrides them. No other group exposes such a
        /// set.
        /// </summary>
        public static IReadOnlySet<DeviceSettingParameter> All { get; } = new HashSet<DeviceSettingParameter>
        {
            SelectedEffect,
            HorizonSpeed,
            HorizonDirection,
            IsHorizonClippingModeOn,
            WatercolorColor1R,
            WatercolorColor1G,
            WatercolorColor1B,
            WatercolorColor2R,
            WatercolorColor2G,
            WatercolorColor2B,
            WatercolorOverlayColorMode,
            WatercolorSpeed,
            IsWatercolorClippingModeOn,
            ColorShiftColorMode,
            ColorShiftColor1R,
            ColorShiftColor1G,
            ColorShiftColor1B,
            ColorShiftColor2R,
            ColorShiftColor2G,
            ColorShiftColor2B,
            ColorShiftSpeed,
            IsColorShiftClippingModeOn,
            ColorPulseColorMode,
            ColorPulseColor1R,
            ColorPulseColor1G,
            ColorPulseColor1B,
            ColorPulseColor2R,
            ColorPulseColor2G,
            ColorPulseColor2B,
            ColorPulseSpeed,
            IsColorPulseClippingModeOn,
            RainbowSpeed,
            IsRainbowClippingModeOn,
            StaticSelectedPreset,
            StaticColor1R,
            StaticColor1G,
            StaticColor1B,
            StaticColor2R,
            StaticColor2G,
            StaticColor2B,
            StaticColor3R,
            StaticColor3G,
            StaticColor3B,
            StaticColor4R,
            StaticColor4G,
            StaticColor4B,
            StaticColor5R,
            StaticColor5G,
            StaticColor5B,
            StaticColor6R,
            StaticColor6G,
            StaticColor6B,
            IsStaticClippingModeOn,
            IsManagedByIcueMurals,
            LedBrightness,
            IsMuteIndicatorOn,
            MuteRingColorR,
            MuteRingColorG,
            MuteRingColorB,
            UnmuteRingColorR,
            UnmuteRingColorG,
            UnmuteRingColorB,
        };
    }

    /// <summary>
    /// Expander settings in the DSP category. Threshold, attack, release and maximum reduction are
    /// ints, while the ratio and the three level values are floats. The defaults are threshold -44,
    /// ratio 2.0, attack 10, release 200 and maximum reduction 24, with Exp_Enabled false.
    /// </summary>
    public static class Expander
    {
        public static readonly DeviceSettingParameter<bool> Exp_Enabled = new ("Exp_Enabled", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Exp_ThresholdDb = new ("Exp_ThresholdDb", DeviceSettingType.DSP);
        /// <summary>
        /// A float here but an int in Compressor.Comp_Ratio, so the two ratio defaults are boxed as
        /// different types: (float)2.0 versus the int 4.
        /// </summary>
        public static readonly DeviceSettingParameter<float> Exp_Ratio = new ("Exp_Ratio", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Exp_AttackMs = new ("Exp_AttackMs", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Exp_ReleaseMs = new ("Exp_ReleaseMs", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Exp_MaxReductionDb = new ("Exp_MaxReductionDb", DeviceSettingType.DSP);
        /// <summary>
        /// AttenuationDb, KeyLevelDb and OutLevelDb default to 0.0, -1.0 and -1.0 as floats; the
        /// (float) casts on double literals give the same values as 0f and -1f.
        /// </summary>
        public static readonly DeviceSettingParameter<float> Exp_AttenuationDb = new ("Exp_AttenuationDb", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Exp_KeyLevelDb = new ("Exp_KeyLevelDb", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Exp_OutLevelDb = new ("Exp_OutLevelDb", DeviceSettingType.DSP);
    }

    /// <summary>
    /// Compressor settings in the DSP category, with the same nine-part shape as Expander but
    /// MakeupGainDb in place of MaxReductionDb. The defaults are off, threshold -12, ratio 4,
    /// attack 10, release 100 and makeup gain 6, with the three float level values at 0.0, -1.0 and
    /// -1.0.
    /// </summary>
    public static class Compressor
    {
        public static readonly DeviceSettingParameter<bool> Comp_Enabled = new ("Comp_Enabled", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Comp_ThresholdDb = new ("Comp_ThresholdDb", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Comp_Ratio = new ("Comp_Ratio", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Comp_AttackMs = new ("Comp_AttackMs", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Comp_ReleaseMs = new ("Comp_ReleaseMs", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Comp_MakeupGainDb = new ("Comp_MakeupGainDb", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Comp_AttenuationDb = new ("Comp_AttenuationDb", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Comp_KeyLevelDb = new ("Comp_KeyLevelDb", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Comp_OutLevelDb = new ("Comp_OutLevelDb", DeviceSettingType.DSP);
    }

    /// <summary>
    /// Equalizer settings in the DSP category: a master Eq_Enabled flag plus four bands, 21
    /// parameters in all. Each band has the same five parameters: Type (int), IsEnabled (bool),
    /// GainDb (float), FrequencyHz (int) and QFactor (float). Eq_Enabled defaults to false, while
    /// every band's IsEnabled defaults to true.
    /// </summary>
    public static class Equalizer
    {
        public static readonly DeviceSettingParameter<bool> Eq_Enabled = new ("Eq_Enabled", DeviceSettingType.DSP);
        /// <summary>
        /// Band defaults for bands 1 to 4 are Type 0, 1, 2, 2, GainDb 0.0, 3.25, -3.0, 1.75 and
        /// FrequencyHz 60, 227, 860, 10237, rising from band to band.
        /// </summary>
        public static readonly DeviceSettingParameter<int> Band1_Type = new ("Band1_Type", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<bool> Band1_IsEnabled = new ("Band1_IsEnabled", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Band1_GainDb = new ("Band1_GainDb", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Band1_FrequencyHz = new ("Band1_FrequencyHz", DeviceSettingType.DSP);
        /// <summary>
        /// All four QFactor defaults are negative: -0.156, -0.016, -0.219 and -0.375. Nothing in
        /// this file constrains their sign or range.
        /// </summary>
        public static readonly DeviceSettingParameter<float> Band1_QFactor = new ("Band1_QFactor", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Band2_Type = new ("Band2_Type", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<bool> Band2_IsEnabled = new ("Band2_IsEnabled", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Band2_GainDb = new ("Band2_GainDb", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Band2_FrequencyHz = new ("Band2_FrequencyHz", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Band2_QFactor = new ("Band2_QFactor", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Band3_Type = new ("Band3_Type", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<bool> Band3_IsEnabled = new ("Band3_IsEnabled", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Band3_GainDb = new ("Band3_GainDb", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Band3_FrequencyHz = new ("Band3_FrequencyHz", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Band3_QFactor = new ("Band3_QFactor", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Band4_Type = new ("Band4_Type", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<bool> Band4_IsEnabled = new ("Band4_IsEnabled", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Band4_GainDb = new ("Band4_GainDb", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<int> Band4_FrequencyHz = new ("Band4_FrequencyHz", DeviceSettingType.DSP);
        public static readonly DeviceSettingParameter<float> Band4_QFactor = new ("Band4_QFactor", DeviceSettingType.DSP);
    }
}
