/*
 * Holds the fixed channel-ID tables for the audio devices this app drives, plus the helpers that
 * translate between those IDs. Channel IDs such as PCM_OUT_00_V_02_SD2 are keys into
 * case-insensitive frozen lookups. These give a display name and AudioDeviceType, a parameter
 * index, or output metadata, and Pro-suffixed IDs have entries of their own. RemapChannelIdForMode
 * swaps an ID between its plain and Pro form by position in the ordered arrays, and the GetFree
 * methods hand out the first unused ID from those same arrays. The string helpers split input IDs
 * made of a serial number and a channel ID joined by backslashes, and pull short IDs and product
 * IDs out of hardware ID strings. All state is static and is built once, when the type is first
 * initialized.
 */
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;

namespace Obvoto.WaveLink.AppLogic.Definitions;

public static class WaveDeviceDefinitions
{
    // This list is the ordered list of wavelink virtual output devices
    internal static readonly string[] _virtualOutputChannelIds = {
        "PCM_IN_01_V_00_SD1", // Personal Mix
        "PCM_IN_01_V_02_SD2", // Chat Mix
        "PCM_IN_01_V_04_SD3", // Stream Mix
        "PCM_IN_01_V_06_SD4", // Record Mix
        "PCM_IN_01_V_08_SD5", // Aux Mix
    };

    // This list is the ordered list of wavelink hardware output devices for xlr pro
    internal static readonly string[] _hardwareOutputChannelIds = {
        "PCM_IN_01_C_08_SD5_Pro",
        "PCM_IN_01_C_10_SD6_Pro",
        "PCM_IN_01_C_12_SD7_Pro",
        "PCM_IN_01_C_14_SD8_Pro",
        "PCM_IN_01_C_16_SD9_Pro",
    };

    // This list is the ordered list of wavelink virtual input devices
    internal static readonly string[] _virtualInputChannelIds = {
        "PCM_OUT_00_V_00_SD1",
        "PCM_OUT_00_V_02_SD2",
        "PCM_OUT_00_V_04_SD3",
        "PCM_OUT_00_V_06_SD4",
        "PCM_OUT_00_V_08_SD5",
        "PCM_OUT_00_V_10_SD6",
        "PCM_OUT_00_V_12_SD7",
        "PCM_OUT_00_V_14_SD8",
    };

    // This list is the ordered list of wavelink hardware out devices for xlr pro
    internal static readonly string[] _hardwareInputChannelIds = {
        "PCM_OUT_01_C_00_SD2_Pro",
        "PCM_OUT_01_C_02_SD3_Pro",
        "PCM_OUT_01_C_04_SD4_Pro",
        "PCM_OUT_01_C_06_SD5_Pro",
        "PCM_OUT_01_C_08_SD6_Pro",
        "PCM_OUT_01_C_10_SD7_Pro",
        "PCM_OUT_01_C_12_SD8_Pro",
        "PCM_OUT_01_C_14_SD9_Pro",
    };

    // Mic pipeline device IDs at virtual audio endpoint indices 8-11.
    internal static readonly string[] _micPipelineDeviceIds = {
        "PCM_OUT_00_V_16_SD9",
        "PCM_OUT_00_V_18_SD10",
        "PCM_OUT_00_V_20_SD11",
        "PCM_OUT_00_V_22_SD12",
    };

    /// <summary>
    /// Decibel bounds for the maximizer, 0 and 60, as float constants; being const, their values
    /// are compiled into any code that reads them, so changing them needs dependents rebuilt too.
    /// </summary>
    public const float XLRProMaximizerMinDBValue = 0f, XLRProMaximizerMaxDBValue = 60f;

    /// <summary>
    /// Display names for channels; these are the first tuple values in Mapping, where a plain ID
    /// and its Pro counterpart usually share the same name.
    /// </summary>
    public const string kWaveLinkSystem = "System";
    public const string kWaveLinkMusic = "Music";
    public const string kWaveLinkBrowser = "Browser";
    /// <summary>
    /// The chat input's display name is Voice, not Chat, so any match by display name has to use
    /// this text.
    /// </summary>
    public const string kWaveLinkChat = "Voice";
    public const string kWaveLinkSFX = "SFX";
    public const string kWaveLinkGame = "Game";
    public const string kWaveLinkAux1 = "Aux 1";
    public const string kWaveLinkAux2 = "Aux 2";
    public const string kWaveLinkWaveMic1 = "Wave Mic 1";
    public const string kWaveLinkWaveMic2 = "Wave Mic 2";
    public const string kWaveLinkWaveMic3 = "Wave Mic 3";
    public const string kWaveLinkWaveMic4 = "Wave Mic 4";
    public const string kWaveLinkPersonalMix = "Personal Mix";
    public const string kWaveLinkChatMix = "Chat Mix";
    public const string kWaveLinkStreamMix = "Stream Mix";
    public const string kWaveLinkRecordMix = "Record Mix";
    public const string kWaveLinkAuxMix = "Aux Mix";
    public const string kWaveLinkMonitor = "Wave Link Monitor";
    public const string kWaveLinkMic1In = "Wave Link MicIn 1";
    public const string kWaveLinkMic2In = "Wave Link MicIn 2";
    /// <summary>
    /// The USB and line input names are reached in Mapping only from Pro IDs; the plain hardware
    /// inputs there stop at the two mic inputs.
    /// </summary>
    public const string kWaveLinkUSBIn = "Wave Link USBIn";
    public const string kWaveLinkLineIn = "Wave Link LineIn";
    public const string kWaveLinkHeadphone = "Wave Link Headphones";

    /// <summary>
    /// Each plain input ID is a key in Mapping and IndexMapping and sits in the ordered virtual
    /// input array at the position equal to its IndexMapping value, e.g. kWaveLinkMusicId is index
    /// 1 in both.
    /// </summary>
    public const string kWaveLinkSystemId = "PCM_OUT_00_V_00_SD1";
    public const string kWaveLinkMusicId = "PCM_OUT_00_V_02_SD2";
    public const string kWaveLinkBrowserId = "PCM_OUT_00_V_04_SD3";
    public const string kWaveLinkChatId = "PCM_OUT_00_V_06_SD4";
    public const string kWaveLinkSFXId = "PCM_OUT_00_V_08_SD5";
    public const string kWaveLinkGameId = "PCM_OUT_00_V_10_SD6";
    public const string kWaveLinkAux1Id = "PCM_OUT_00_V_12_SD7";
    public const string kWaveLinkAux2Id = "PCM_OUT_00_V_14_SD8";
    /// <summary>
    /// The four mic pipeline IDs continue the IndexMapping numbering at 8 to 11, after inputs 0 to
    /// 7, and are not in the plain/Pro remap, so RemapChannelIdForMode returns them unchanged in
    /// either mode.
    /// </summary>
    public const string kWaveLinkWaveMic1Id = "PCM_OUT_00_V_16_SD9";
    public const string kWaveLinkWaveMic2Id = "PCM_OUT_00_V_18_SD10";
    public const string kWaveLinkWaveMic3Id = "PCM_OUT_00_V_20_SD11";
    public const string kWaveLinkWaveMic4Id = "PCM_OUT_00_V_22_SD12";
    /// <summary>
    /// Mix IDs in the same order as the virtual output array; IndexMapping gives them 0 to 4, which
    /// is also the order GetFreeVirtualOutputChannelId tries them in.
    /// </summary>
    public const string kWaveLinkPersonalMixId = "PCM_IN_01_V_00_SD1";
    public const string kWaveLinkChatMixId = "PCM_IN_01_V_02_SD2";
    public const string kWaveLinkStreamMixId = "PCM_IN_01_V_04_SD3";
    public const string kWaveLinkRecordMixId = "PCM_IN_01_V_06_SD4";
    public const string kWaveLinkAuxMixId = "PCM_IN_01_V_08_SD5";
    /// <summary>
    /// The two plain mic inputs get IndexMapping values 0 and 1, the same numbers as the System and
    /// Music inputs, so the index alone does not tell these channels apart.
    /// </summary>
    public const string kWaveLinkMicIn1Id = "PCM_IN_01_C_00_SD1";
    public const string kWaveLinkMicIn2Id = "PCM_IN_01_C_02_SD2";
    /// <summary>
    /// The only plain hardware output in Mapping; the first Pro headphone ID is this value plus the
    /// Pro suffix.
    /// </summary>
    public const string kWaveLinkHeadphoneId = "PCM_OUT_01_C_00_SD1";

    public const string kWaveLinkDfuModeId = "WAVE_DFU";

    /// <summary>
    /// RemapChannelIdForMode tests for this suffix with a case-insensitive EndsWith; the
    /// ...ProLevel IDs below end in Level instead, so they count as plain IDs there.
    /// </summary>
    public const string kWaveLinkXlrProIdExtension = "_Pro";

    /// <summary>
    /// Pro IDs are not always the plain ID with the suffix added: mic in 1 is, but the System input
    /// is PCM_OUT_00_V_00_SD1 plain and PCM_OUT_01_C_00_SD2_Pro in Pro form. The pairing between
    /// the two forms comes from the array positions used by BuildProNonProRemap.
    /// </summary>
    public const string kWaveLinkMicIn1ProId = "PCM_IN_01_C_00_SD1_Pro";
    public const string kWaveLinkMicIn2ProId = "PCM_IN_01_C_02_SD2_Pro";
    public const string kWaveLinkUSBInProId = "PCM_IN_01_C_04_SD3_Pro";
    public const string kWaveLinkLineInProId = "PCM_IN_01_C_06_SD4_Pro";
    public const string kWaveLinkSystemProId = "PCM_OUT_01_C_00_SD2_Pro";
    public const string kWaveLinkMusicProId = "PCM_OUT_01_C_02_SD3_Pro";
    public const string kWaveLinkBrowserProId = "PCM_OUT_01_C_04_SD4_Pro";
    public const string kWaveLinkChatProId = "PCM_OUT_01_C_06_SD5_Pro";
    public const string kWaveLinkSFXProId = "PCM_OUT_01_C_08_SD6_Pro";
    public const string kWaveLinkGameProId = "PCM_OUT_01_C_10_SD7_Pro";
    public const string kWaveLinkAux1ProId = "PCM_OUT_01_C_12_SD8_Pro";
    public const string kWaveLinkAux2ProId = "PCM_OUT_01_C_14_SD9_Pro";
    /// <summary>
    /// Pro mix IDs reuse IndexMapping values 0 to 4 like the plain mixes, and BuildProNonProRemap
    /// pairs each with the plain mix at the same position.
    /// </summary>
    public const string kWaveLinkPersonalMixProId = "PCM_IN_01_C_08_SD5_Pro";
    public const string kWaveLinkChatMixProId = "PCM_IN_01_C_10_SD6_Pro";
    public const string kWaveLinkStreamMixProId = "PCM_IN_01_C_12_SD7_Pro";
    public const string kWaveLinkRecordMixProId = "PCM_IN_01_C_14_SD8_Pro";
    public const string kWaveLinkAuxMixProId = "PCM_IN_01_C_16_SD9_Pro";

    /// <summary>
    /// Each Level ID is a Pro ID with this text appended and has its own IndexMapping value. Output
    /// levels run from 14 to 28 in steps of 2, mic and aux input levels are 0, 4, 8 and 11, and mix
    /// levels are 30 to 34.
    /// </summary>
    public const string kWaveLinkXlrProLevelIdExtension = "Level";
    public const string kWaveLinkMicIn1ProIdLevel = "PCM_IN_01_C_00_SD1_ProLevel";
    public const string kWaveLinkMicIn2ProIdLevel = "PCM_IN_01_C_02_SD2_ProLevel";
    public const string kWaveLinkUSBInProIdLevel = "PCM_IN_01_C_04_SD3_ProLevel";
    public const string kWaveLinkLineInProIdLevel = "PCM_IN_01_C_06_SD4_ProLevel";
    public const string kWaveLinkSystemProIdLevel = "PCM_OUT_01_C_00_SD2_ProLevel";
    public const string kWaveLinkMusicProIdLevel = "PCM_OUT_01_C_02_SD3_ProLevel";
    public const string kWaveLinkBrowserProIdLevel = "PCM_OUT_01_C_04_SD4_ProLevel";
    public const string kWaveLinkChatProIdLevel = "PCM_OUT_01_C_06_SD5_ProLevel";
    public const string kWaveLinkSFXProIdLevel = "PCM_OUT_01_C_08_SD6_ProLevel";
    public const string kWaveLinkGameProIdLevel = "PCM_OUT_01_C_10_SD7_ProLevel";
    public const string kWaveLinkAux1ProIdLevel = "PCM_OUT_01_C_12_SD8_ProLevel";
    public const string kWaveLinkAux2ProIdLevel = "PCM_OUT_01_C_14_SD9_ProLevel";
    public const string kWaveLinkPersonalMixProIdLevel = "PCM_IN_01_C_08_SD5_ProLevel";
    public const string kWaveLinkChatMixProIdLevel = "PCM_IN_01_C_10_SD6_ProLevel";
    public const string kWaveLinkStreamMixProIdLevel = "PCM_IN_01_C_12_SD7_ProLevel";
    public const string kWaveLinkRecordMixProIdLevel = "PCM_IN_01_C_14_SD8_ProLevel";
    public const string kWaveLinkAuxMixProIdLevel = "PCM_IN_01_C_16_SD9_ProLevel";

    /// <summary>
    /// The four Pro hardware outputs; they are the keys of OutputLevelMeterIndexMapping and
    /// WaveXlrProOutputMapping, and none of them is in the plain/Pro remap.
    /// </summary>
    public const string kWaveLinkHeadphone1ProId = "PCM_OUT_01_C_00_SD1_Pro";
    public const string kWaveLinkHeadphone2ProId = "PCM_OUT_01_C_02_SD2_Pro";
    public const string kWaveLinkLineOutProId = "PCM_OUT_01_C_04_SD3_Pro";
    public const string kWaveLinkUSBOutProId = "PCM_OUT_01_C_06_SD4_Pro";

    /// <summary>
    /// Paths returned as the fourth tuple value of WaveXlrProOutputMapping for the matching output.
    /// </summary>
    public const string kWaveLinkHeadphone1ProPath = "/headphone1";
    public const string kWaveLinkHeadphone2ProPath = "/headphone2";
    public const string kWaveLinkLineOutProPath = "/line";
    public const string kWaveLinkUSBOutProPath = "/usb";

    /// <summary>
    /// Each friendly-name prefix ends with a space, so text appended to it stays separated.
    /// </summary>
    public const string kWaveLinkHeadphone1ProFriendlyName = "Headphone 1 ";
    public const string kWaveLinkHeadphone2ProFriendlyName = "Headphone 2 ";
    public const string kWaveLinkLineOutProFriendlyName = "Line Out ";
    public const string kWaveLinkUSBOutProFriendlyName = "USB Out ";

    /// <summary>
    /// Fixed GUID strings returned as the first tuple value of WaveXlrProOutputMapping; they are
    /// constants, not read from the device.
    /// </summary>
    public const string kWaveLinkHeadphone1ProEndpointId = "7e4f0be5-69bd-4b12-8b6d-0fca5334293d";
    public const string kWaveLinkHeadphone2ProEndpointId = "913c9c05-82cf-484c-91ab-bb0cb652323c";
    public const string kWaveLinkLineOutProEndpointId = "591e2c93-8463-42f4-be4f-c3d5d800f9d8";
    public const string kWaveLinkUSBOutProEndpointId = "aab93e3d-4b95-4523-a473-8e8667f86c52";

    /// <summary>
    /// Values start at 1 and no member is 0, so default(DialFunction) matches no named member.
    /// </summary>
    public enum DialFunction
    {
        InputGain = 0x01,
        OutputVolume = 0x02,
    }

    /// <summary>
    /// For the XLR1 and XLR2 members of XlrProHwOutputsSourceSelect, the value is the block start
    /// (0 or 4) plus the FxSwitch value with the same suffix, e.g. XLR2_PostVST = 4 + 2 = 6.
    /// </summary>
    public enum FxSwitch
    {
        PreFx = 0x00,
        PostDSP = 0x01,
        PostVST = 0x02,
        Ducking = 0x03,
    }

    /// <summary>
    /// No member has the value 1; default(LimiterMode) is 0, which is Enabled.
    /// </summary>
    public enum LimiterMode
    {
        Enabled = 0x00,
        HardClip = 0x02,
    }

    /// <summary>
    /// Uses the same numbers, 1 and 2, as the FxSwitch members of the same names.
    /// </summary>
    public enum RoutingMixerInputsSourceSelect
    {
        PostDSP = 0x01,
        PostVST = 0x02,
    }

    /// <summary>
    /// Runs from 0x00 to 0x23 with no gaps. The XLR inputs have four distinct values each, and from
    /// System on each source has a plain value and a Ducking value.
    /// </summary>
    public enum XlrProHwOutputsSourceSelect
    {
        XLR1_PreFx = 0x00,
        XLR1_PostDSP = 0x01,
        XLR1_PostVST = 0x02,
        XLR1_Ducking = 0x03,

        XLR2_PreFx = 0x04,
        XLR2_PostDSP = 0x05,
        XLR2_PostVST = 0x06,
        XLR2_Ducking = 0x07,

        /// <summary>
        /// USBIn_PreFx and USBIn_PostDSP share 0x08, so comparisons cannot tell them apart, and a
        /// switch listing both as case labels does not compile because the constants are
        /// duplicates.
        /// </summary>
        USBIn_PreFx = 0x08,
        USBIn_PostDSP = 0x08,
        USBIn_PostVST = 0x09,
        USBIn_Ducking = 0x0A,

        /// <summary>
        /// LineIn_PreFx and LineIn_PostDSP share 0x0B, with the same consequences as the USBIn
        /// pair.
        /// </summary>
        LineIn_PreFx = 0x0B,
        LineIn_PostDSP = 0x0B,
        LineIn_PostVST = 0x0C,
        LineIn_Ducking = 0x0D,

        /// <summary>
        /// From here to Aux2, the plain value is even (0x0E to 0x1C) and its Ducking value is the
        /// next odd number.
        /// </summary>
        System = 0x0E,
        System_Ducking = 0x0F,

        Music = 0x10,
        Music_Ducking = 0x11,

        Browser = 0x12,
        Browser_Ducking = 0x13,

        VoiceChat = 0x14,
        VoiceChat_Ducking = 0x15,

        SFX = 0x16,
        SFX_Ducking = 0x17,

        Game = 0x18,
        Game_Ducking = 0x19,

        Aux1 = 0x1A,
        Aux1_Ducking = 0x1B,

        Aux2 = 0x1C,
        Aux2_Ducking = 0x1D,

        /// <summary>
        /// Mixes take 0x1E to 0x22 and have no Ducking variant.
        /// </summary>
        PersonalMix = 0x1E,
        ChatMix = 0x1F,
        StreamMix = 0x20,
        RecordMix = 0x21,
        AuxMix = 0x22,

        /// <summary>
        /// None is one past the last mix value.
        /// </summary>
        None = 0x23,
    }

    /// <summary>
    /// None as an int, 0x23 = 35, for code that compares raw integers.
    /// </summary>
    public const int kWaveLinkXlrProSourceSelectNone = (int)XlrProHwOutputsSourceSelect.None;

    public enum DeviceSettingParameterTriggerEvent
    {
        StartAutoGainWizard = 0x02,
        StartAutoGainWizardXLR2 = 0x03,
        SyncStandaloneParameters = 0x04,
        CancelAutoGainWizard = 0x06,

        // Other names of the triggers above, as the Wave Link view models call them.
        REQUEST_AUTO_GAIN_SETUP_TRIGGER = StartAutoGainWizard,
        REQUEST_AUTO_GAIN_SETUP_TRIGGER_XPBACK_LINEIN = StartAutoGainWizardXLR2,
        REQUEST_AUTO_GAIN_CANCEL_TRIGGER = CancelAutoGainWizard,
    };

    /// <summary>
    /// Invalid is 0, so an unset or default AutoGainWizardResult reads as Invalid.
    /// </summary>
    public enum AutoGainWizardResult
    {
        Invalid = 0x00,
        Ok = 0x01,
        LevelTooLow = 0x02,
        LevelTooHigh = 0x03,
        InProgress = 0x04,
        CrestTooLow = 0x05,
        Cancelled = 0x06,

        // Appended for the result the Wave Link view models tell apart: a quiet signal that doesn't end the run.
        QuietWarning = 0x07,
    }

    /// <summary>
    /// Unmuted is 0, so default(XLRPhantomMuteState) is Unmuted, which also compares equal to Idle.
    /// </summary>
    public enum XLRPhantomMuteState
    {
        Unmuted = 0x00,
        MutedWillUnmute = 0x01,
        MutedWontUmute = 0x02,

        // Appended for the state the Wave Link view models show while the mic is being muted.
        WaitingForMicMuteConfirmation = 0x03,

        // Another name of a state above, as the Wave Link view models call it.
        Idle = Unmuted,
    }

    /// <summary>
    /// The order here is Personal, Stream, Chat, which differs from the channel-ID order (Personal,
    /// Chat, Stream).
    /// </summary>
    public static readonly string[] DefaultMixChannelNames = { kWaveLinkPersonalMix, kWaveLinkStreamMix, kWaveLinkChatMix };

    /// <summary>
    /// Product IDs as four uppercase hex digits, the same shape GetPIDFromHardwareID cuts out of a
    /// hardware ID; IsXLRPro searches for the same value as kPIDWaveXLRPro.
    /// </summary>
    public const string kPIDWave1 = "006E"; 	// 'Wave:1'
    public const string kPIDWave3 = "0070"; 	// 'Wave:3'
    public const string kPIDWaveXLR = "007D"; 	// 'Wave XLR'
    public const string kPIDWaveXLRDock = "00A6"; 	// 'Wave XLR Dock'
    public const string kPIDWaveNeo = "0098"; 	// 'Wave Neo'
    public const string kPIDWaveXLRMK2 = "00B6"; 	// 'Wave XLR MK2'
    public const string kPIDWaveXLRMK2Dock = "00C7"; 	// 'Wave XLR Dock MK2'
    public const string kPIDWaveXLRPro = "00B4"; 	// 'Wave XLR Pro'
    public const string kPIDWave3MK2 = "00CA"; 	// 'Wave:3 MK.2'

    /// <summary>
    /// Each DFU product ID here is its normal product ID plus one, e.g. 006E and 006F, 00B4 and
    /// 00B5; there is no DFU ID for kPIDWaveNeo.
    /// </summary>
    public const string kPIDWave1Dfu = "006F";  // 'Wave:1'
    public const string kPIDWave3Dfu = "0071";  // 'Wave:3'
    public const string kPIDWaveXLRDfu = "007E";    // 'Wave XLR'
    public const string kPIDWaveXLRDockDfu = "00A7";    // 'Wave XLR Dock'
    public const string kPIDWaveXLRMK2Dfu = "00B7";    // 'Wave XLR MK2'
    public const string kPIDWaveXLRMK2DockDfu = "00C8";    // 'Wave XLR Dock MK2'
    public const string kPIDWaveXLRProDfu = "00B5"; // 'Wave XLR Pro'
    public const string kPIDWave3MK2Dfu = "00CB"; 	// 'Wave:3 MK.2'

    public const string kPIDWaveVirtual_USB = "0096";   // 'Wave 3 (WDM)'

    /// <summary>
    /// Has no DFU counterpart here; the same value appears as a literal in
    /// GetShortHardwareIdFromHardwareId.
    /// </summary>
    public const string kPIDWaveGo = "00CC";

    public const string kPIDElmetecVoxara = "2A16"; // 'Voxara'

    /// <summary>
    /// The first vendor ID also appears as a literal in GetShortHardwareIdFromHardwareId.
    /// </summary>
    public const string kVIDObvoto = "0FD9";
    public const string kVIDElmetec = "1B1C";

    /// <summary>
    /// Maps a channel ID, ignoring case, to its display name and AudioDeviceType. A plain ID and
    /// its Pro form share one entry value, e.g. PCM_OUT_00_V_02_SD2 and PCM_OUT_01_C_02_SD3_Pro
    /// both give Music as a WaveSoftwareInputDevice. Level IDs and the four Pro hardware outputs
    /// are not keys here. The source dictionary is filled with Add, so a key repeated in any letter
    /// case throws during type initialization.
    /// </summary>
    public static readonly FrozenDictionary<string, (string WaveLinkDeviceId, AudioDeviceType WaveLinkDeviceType)> Mapping =
        new Dictionary<string, (string WaveLinkDeviceId, AudioDeviceType WaveLinkDeviceType)>(StringComparer.OrdinalIgnoreCase)
        {
            { "PCM_OUT_00_V_00_SD1",       (WaveDeviceDefinitions.kWaveLinkSystem,        AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_00_V_02_SD2",       (WaveDeviceDefinitions.kWaveLinkMusic,         AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_00_V_04_SD3",       (WaveDeviceDefinitions.kWaveLinkBrowser,       AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_00_V_06_SD4",       (WaveDeviceDefinitions.kWaveLinkChat,          AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_00_V_08_SD5",       (WaveDeviceDefinitions.kWaveLinkSFX,           AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_00_V_10_SD6",       (WaveDeviceDefinitions.kWaveLinkGame,          AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_00_V_12_SD7",       (WaveDeviceDefinitions.kWaveLinkAux1,          AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_00_V_14_SD8",       (WaveDeviceDefinitions.kWaveLinkAux2,          AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_00_V_16_SD9",       (WaveDeviceDefinitions.kWaveLinkWaveMic1,      AudioDeviceType.WaveMicPipelineDevice)  },
            { "PCM_OUT_00_V_18_SD10",      (WaveDeviceDefinitions.kWaveLinkWaveMic2,      AudioDeviceType.WaveMicPipelineDevice)  },
            { "PCM_OUT_00_V_20_SD11",      (WaveDeviceDefinitions.kWaveLinkWaveMic3,      AudioDeviceType.WaveMicPipelineDevice)  },
            { "PCM_OUT_00_V_22_SD12",      (WaveDeviceDefinitions.kWaveLinkWaveMic4,      AudioDeviceType.WaveMicPipelineDevice)  },
            { "PCM_IN_01_V_00_SD1",        (WaveDeviceDefinitions.kWaveLinkPersonalMix,   AudioDeviceType.WaveSoftwareOutputDevice)  },
            { "PCM_IN_01_V_02_SD2",        (WaveDeviceDefinitions.kWaveLinkChatMix,       AudioDeviceType.WaveSoftwareOutputDevice)  },
            { "PCM_IN_01_V_04_SD3",        (WaveDeviceDefinitions.kWaveLinkStreamMix,     AudioDeviceType.WaveSoftwareOutputDevice)  },
            { "PCM_IN_01_V_06_SD4",        (WaveDeviceDefinitions.kWaveLinkRecordMix,     AudioDeviceType.WaveSoftwareOutputDevice)  },
            { "PCM_IN_01_V_08_SD5",        (WaveDeviceDefinitions.kWaveLinkAuxMix,        AudioDeviceType.WaveSoftwareOutputDevice)  },
            { "PCM_IN_01_C_00_SD1",        (WaveDeviceDefinitions.kWaveLinkMic1In,        AudioDeviceType.WaveHardwareInputDevice)  },
            { "PCM_IN_01_C_02_SD2",        (WaveDeviceDefinitions.kWaveLinkMic2In,        AudioDeviceType.WaveHardwareInputDevice)  },
            { "PCM_IN_01_C_00_SD1_Pro",    (WaveDeviceDefinitions.kWaveLinkMic1In,        AudioDeviceType.WaveHardwareInputDevice)  },
            { "PCM_IN_01_C_02_SD2_Pro",    (WaveDeviceDefinitions.kWaveLinkMic2In,        AudioDeviceType.WaveHardwareInputDevice)  },
            { "PCM_IN_01_C_04_SD3_Pro",    (WaveDeviceDefinitions.kWaveLinkUSBIn,         AudioDeviceType.WaveHardwareInputDevice)  },
            { "PCM_IN_01_C_06_SD4_Pro",    (WaveDeviceDefinitions.kWaveLinkLineIn,        AudioDeviceType.WaveHardwareInputDevice)  },
            { "PCM_OUT_01_C_00_SD2_Pro",   (WaveDeviceDefinitions.kWaveLinkSystem,        AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_01_C_02_SD3_Pro",   (WaveDeviceDefinitions.kWaveLinkMusic,         AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_01_C_04_SD4_Pro",   (WaveDeviceDefinitions.kWaveLinkBrowser,       AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_01_C_06_SD5_Pro",   (WaveDeviceDefinitions.kWaveLinkChat,          AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_01_C_08_SD6_Pro",   (WaveDeviceDefinitions.kWaveLinkSFX,           AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_01_C_10_SD7_Pro",   (WaveDeviceDefinitions.kWaveLinkGame,          AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_01_C_12_SD8_Pro",   (WaveDeviceDefinitions.kWaveLinkAux1,          AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_OUT_01_C_14_SD9_Pro",   (WaveDeviceDefinitions.kWaveLinkAux2,          AudioDeviceType.WaveSoftwareInputDevice)  },
            { "PCM_IN_01_C_08_SD5_Pro",    (WaveDeviceDefinitions.kWaveLinkPersonalMix,   AudioDeviceType.WaveSoftwareOutputDevice)  },
            { "PCM_IN_01_C_10_SD6_Pro",    (WaveDeviceDefinitions.kWaveLinkChatMix,       AudioDeviceType.WaveSoftwareOutputDevice)  },
            { "PCM_IN_01_C_12_SD7_Pro",    (WaveDeviceDefinitions.kWaveLinkStreamMix,     AudioDeviceType.WaveSoftwareOutputDevice)  },
            { "PCM_IN_01_C_14_SD8_Pro",    (WaveDeviceDefinitions.kWaveLinkRecordMix,     AudioDeviceType.WaveSoftwareOutputDevice)  },
            { "PCM_IN_01_C_16_SD9_Pro",    (WaveDeviceDefinitions.kWaveLinkAuxMix,        AudioDeviceType.WaveSoftwareOutputDevice)  },

            { "PCM_OUT_01_C_00_SD1",       (WaveDeviceDefinitions.kWaveLinkHeadphone,     AudioDeviceType.WaveHardwareOutputDevice)  },
        }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

    // This dictionary is used to map the channel_id to the index in the KDC_GetParameter for output devices on Cpro
    public static readonly FrozenDictionary<string, int> OutputLevelMeterIndexMapping =
        new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            {"PCM_OUT_01_C_00_SD1_Pro", 0},
            {"PCM_OUT_01_C_02_SD2_Pro", 1},
            {"PCM_OUT_01_C_04_SD3_Pro", 2},
            {"PCM_OUT_01_C_06_SD4_Pro", 3},
        }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Keyed by the same four Pro outputs as OutputLevelMeterIndexMapping. Each value carries the
    /// fixed endpoint GUID, an ID prefix that is the key plus an underscore, the friendly-name
    /// prefix and the path.
    /// </summary>
    public static FrozenDictionary<string, (string WaveLinkDeviceId, string WaveLinkDeviceIdPrefix, string WaveLinkDeviceFriendlyNamePrefix, string WaveLinkDevicePath)> WaveXlrProOutputMapping =
        new Dictionary<string, (string WaveLinkDeviceId, string WaveLinkDeviceIdPrefix, string WaveLinkDeviceFriendlyNamePrefix, string WaveLinkDevicePath)>(StringComparer.OrdinalIgnoreCase)
        {
            {"PCM_OUT_01_C_00_SD1_Pro", (kWaveLinkHeadphone1ProEndpointId, "PCM_OUT_01_C_00_SD1_Pro_", kWaveLinkHeadphone1ProFriendlyName, kWaveLinkHeadphone1ProPath) },
            {"PCM_OUT_01_C_02_SD2_Pro", (kWaveLinkHeadphone2ProEndpointId, "PCM_OUT_01_C_02_SD2_Pro_", kWaveLinkHeadphone2ProFriendlyName, kWaveLinkHeadphone2ProPath) },
            {"PCM_OUT_01_C_04_SD3_Pro", (kWaveLinkLineOutProEndpointId, "PCM_OUT_01_C_04_SD3_Pro_", kWaveLinkLineOutProFriendlyName, kWaveLinkLineOutProPath) },
            {"PCM_OUT_01_C_06_SD4_Pro", (kWaveLinkUSBOutProEndpointId, "PCM_OUT_01_C_06_SD4_Pro_", kWaveLinkUSBOutProFriendlyName, kWaveLinkUSBOutProPath) },
         }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

    // This dictionary is used to map the channel_id to the index in the KDC_GetParameter for input devices
    // Note the indices for hardware input IDs do not directly match with the index field in the get parameter request
    public static readonly FrozenDictionary<string, int> IndexMapping =
        new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            {"PCM_OUT_00_V_00_SD1", 0},
            {"PCM_OUT_00_V_02_SD2", 1},
            {"PCM_OUT_00_V_04_SD3", 2},
            {"PCM_OUT_00_V_06_SD4", 3},
            {"PCM_OUT_00_V_08_SD5", 4},
            {"PCM_OUT_00_V_10_SD6", 5},
            {"PCM_OUT_00_V_12_SD7", 6},
            {"PCM_OUT_00_V_14_SD8", 7},
            {"PCM_OUT_00_V_16_SD9", 8},
            {"PCM_OUT_00_V_18_SD10", 9},
            {"PCM_OUT_00_V_20_SD11", 10},
            {"PCM_OUT_00_V_22_SD12", 11},
            {"PCM_IN_01_C_00_SD1", 0},
            {"PCM_IN_01_C_02_SD2", 1},
            {"PCM_IN_01_V_00_SD1", 0},
            {"PCM_IN_01_V_02_SD2", 1},
            {"PCM_IN_01_V_04_SD3", 2},
            {"PCM_IN_01_V_06_SD4", 3},
            {"PCM_IN_01_V_08_SD5", 4},
            {"PCM_OUT_01_C_00_SD2_Pro", 4},
            {"PCM_OUT_01_C_02_SD3_Pro", 5},
            {"PCM_OUT_01_C_04_SD4_Pro", 6},
            {"PCM_OUT_01_C_06_SD5_Pro", 7},
            {"PCM_OUT_01_C_08_SD6_Pro", 8},
            {"PCM_OUT_01_C_10_SD7_Pro", 9},
            {"PCM_OUT_01_C_12_SD8_Pro", 10},
            {"PCM_OUT_01_C_14_SD9_Pro", 11},
            {"PCM_IN_01_C_00_SD1_Pro", 0},
            {"PCM_IN_01_C_02_SD2_Pro", 1},
            {"PCM_IN_01_C_04_SD3_Pro", 2},
            {"PCM_IN_01_C_06_SD4_Pro", 3},
            {"PCM_IN_01_C_08_SD5_Pro", 0},
            {"PCM_IN_01_C_10_SD6_Pro", 1},
            {"PCM_IN_01_C_12_SD7_Pro", 2},
            {"PCM_IN_01_C_14_SD8_Pro", 3},
            {"PCM_IN_01_C_16_SD9_Pro", 4},
            {"PCM_OUT_01_C_00_SD2_ProLevel", 14},
            {"PCM_OUT_01_C_02_SD3_ProLevel", 16},
            {"PCM_OUT_01_C_04_SD4_ProLevel", 18},
            {"PCM_OUT_01_C_06_SD5_ProLevel", 20},
            {"PCM_OUT_01_C_08_SD6_ProLevel", 22},
            {"PCM_OUT_01_C_10_SD7_ProLevel", 24},
            {"PCM_OUT_01_C_12_SD8_ProLevel", 26},
            {"PCM_OUT_01_C_14_SD9_ProLevel", 28},
            {"PCM_IN_01_C_00_SD1_ProLevel", 0},
            {"PCM_IN_01_C_02_SD2_ProLevel", 4},
            {"PCM_IN_01_C_04_SD3_ProLevel", 8},
            {"PCM_IN_01_C_06_SD4_ProLevel", 11},
            {"PCM_IN_01_C_08_SD5_ProLevel", 30},
            {"PCM_IN_01_C_10_SD6_ProLevel", 31},
            {"PCM_IN_01_C_12_SD7_ProLevel", 32},
            {"PCM_IN_01_C_14_SD8_ProLevel", 33},
            {"PCM_IN_01_C_16_SD9_ProLevel", 34},
            {"PCM_OUT_01_C_00_SD1_Pro", 0},
            {"PCM_OUT_01_C_02_SD2_Pro", 1},
            {"PCM_OUT_01_C_06_SD4_Pro", 2},
            {"PCM_OUT_01_C_04_SD3_Pro", 3},
        }.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);

    // We need a frozendictionary in order to remap the wave xlr pro names to the non pro names
    internal static readonly FrozenDictionary<string, string> ProNonProChannelIdRemap = BuildProNonProRemap();

    /// <summary>
    /// Runs once, from the ProNonProChannelIdRemap initializer; static field initializers run in
    /// textual order, so the four arrays declared above are already filled when this reads them.
    /// </summary>
    private static FrozenDictionary<string, string> BuildProNonProRemap()
    {
        // Entries are set with the indexer, so a key written twice keeps its last value instead of
        // throwing.
        var overrides = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        // The bound comes from the virtual array while the hardware array is read with the same
        // index, so the hardware array must be at least as long; both inputs arrays hold eight
        // IDs.
        for (int i = 0; i < _virtualInputChannelIds.Length; i++)
        {
            // Both directions are stored, so one lookup converts either way: PCM_OUT_00_V_02_SD2
            // gives PCM_OUT_01_C_02_SD3_Pro, and that Pro ID gives PCM_OUT_00_V_02_SD2 back.
            overrides[_virtualInputChannelIds[i]] = _hardwareInputChannelIds[i];
            overrides[_hardwareInputChannelIds[i]] = _virtualInputChannelIds[i];
        }
        for (int i = 0; i < _virtualOutputChannelIds.Length; i++)
        {
            // Mixes pair the same way over five entries each, e.g. PCM_IN_01_V_02_SD2 and
            // PCM_IN_01_C_10_SD6_Pro.
            overrides[_virtualOutputChannelIds[i]] = _hardwareOutputChannelIds[i];
            overrides[_hardwareOutputChannelIds[i]] = _virtualOutputChannelIds[i];
        }
        return overrides.ToFrozenDictionary(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Returns the ID in the form that matches the mode: a plain ID in Pro mode or a Pro ID in
    /// plain mode is looked up in ProNonProChannelIdRemap, and anything with no entry comes back as
    /// given. A null channelId throws on the EndsWith call.
    /// </summary>
    public static string RemapChannelIdForMode(string channelId, bool isProMode)
    {
        bool isProId = channelId.EndsWith(kWaveLinkXlrProIdExtension, StringComparison.OrdinalIgnoreCase);
        // Example: PCM_OUT_00_V_02_SD2 with isProMode true has isProId false, so it maps to
        // PCM_OUT_01_C_02_SD3_Pro; the same ID with isProMode false is returned as is. Mic
        // pipeline, Level and headphone IDs have no entry, so they never change.
        if (isProMode != isProId && ProNonProChannelIdRemap.TryGetValue(channelId, out string remapped))
            return remapped;
        return channelId;
    }

    /// <summary>
    /// Picks a mix channel ID not used by any existing mix. preferredMixId wins when it is valid
    /// and free; otherwise the first free ID in array order is returned, or string.Empty when all
    /// five are taken.
    /// </summary>
    public static string GetFreeVirtualOutputChannelId(this IEnumerable<IAudioMixModel> existingMixes, bool usesHardwareMixer, string preferredMixId = null)
    {
        // usesHardwareMixer selects the Pro output IDs instead of the virtual ones; both arrays
        // have five entries in the same mix order.
        string[] channelIds = usesHardwareMixer ? _hardwareOutputChannelIds : _virtualOutputChannelIds;
        // The input is materialized once so the repeated Any calls below do not re-run a lazy
        // sequence; a null existingMixes throws in ToList.
        ICollection<IAudioMixModel> mixes = existingMixes as ICollection<IAudioMixModel> ?? existingMixes.ToList();

        // Membership in the array ignores case, but the in-use test uses ==, which is ordinal and
        // case-sensitive.
        if (!string.IsNullOrEmpty(preferredMixId)
            && channelIds.Contains(preferredMixId, StringComparer.OrdinalIgnoreCase)
            && !mixes.Any(mix => mix.AudioMixId.Id == preferredMixId))
            return preferredMixId;

        // Example: with mixes already on PCM_IN_01_V_00_SD1 and PCM_IN_01_V_02_SD2 and no
        // preference, the result is PCM_IN_01_V_04_SD3.
        return channelIds.Where(mixId => !mixes.Any(mix => mix.AudioMixId.Id == mixId)).FirstOrDefault() ?? string.Empty;
    }

    /// <summary>
    /// Returns the first input ID, in array order, that no existing input uses, from the Pro array
    /// when usesHardwareMixer is set; string.Empty when all eight are taken. existingInputs is
    /// enumerated again for each candidate tried.
    /// </summary>
    public static string GetFreeVirtualInputChannelId(this IEnumerable<IAudioInputModel> existingInputs, bool usesHardwareMixer)
    {
        return ((!usesHardwareMixer) ? (from inputId in _virtualInputChannelIds
                                        where !existingInputs.Any((IAudioInputModel input) => input.InputId.Id == inputId)
                                        select inputId).FirstOrDefault() : (from inputId in _hardwareInputChannelIds
                                                                            where !existingInputs.Any((IAudioInputModel input) => input.InputId.Id == inputId)
                                                                            select inputId).FirstOrDefault()) ?? string.Empty;
    }

    /// <summary>
    /// Returns the text after the last backslash, or the whole string when there is none; e.g. an
    /// ID of A, two backslashes, PCM_IN_01_C_00_SD1 gives PCM_IN_01_C_00_SD1.
    /// </summary>
    public static string GetInternalIdFromInputId(string inputId)
    {
        return inputId.Contains('\\')
            ? inputId.Substring(inputId.LastIndexOf('\\') + 1)
            : inputId;
    }

    /// <summary>
    /// Returns null when there is no backslash. Otherwise it cuts one character before the last
    /// backslash, which matches the two-backslash separator GetInputIdFromSerialNumber writes: SN,
    /// backslash, backslash, ID has its last backslash at index 3, so length 2 gives SN.
    /// </summary>
    public static string GetSerialNumberFromInputId(string inputId)
    {
        return inputId.Contains('\\')
            ? inputId.Substring(0, inputId.LastIndexOf('\\') - 1)
            : null;
    }

    /// <summary>
    /// Builds an input ID from a serial number and a full hardware ID, which must reduce to exactly
    /// one known short ID.
    /// </summary>
    public static string GetInputIdFromSerialNumber(string serialNumber, string hardwareId)
    {
        // SingleOrDefault throws InvalidOperationException if more than one known ID matches; the
        // short ID is recomputed for every element compared.
        var knownDeviceId = WaveDeviceIdDefinitions.WaveLinkDeviceIds
                        .SingleOrDefault(id => GetShortHardwareIdFromHardwareId(hardwareId).Equals(id.Id, StringComparison.OrdinalIgnoreCase));
        // A hardware ID with no match ends here with ArgumentException rather than returning null.
        if (knownDeviceId == null)
        {
           throw new ArgumentException($"Hardware ID {hardwareId} does not match any known devices.");
        }
        // In a verbatim interpolated string the two backslashes stay literal, so the result holds
        // two; GetInternalIdFromInputId and GetSerialNumberFromInputId both split it correctly.
        return $@"{serialNumber}\\{knownDeviceId.Id}";
    }

    /// <summary>
    /// Cuts a hardware ID from the first pcm, any case, up to but not including the last
    /// underscore, e.g. x#PCM_IN_01_C_00_SD1_0 gives PCM_IN_01_C_00_SD1. The last underscore has to
    /// come after the pcm position for the Substring length to be valid.
    /// </summary>
    public static string GetShortHardwareIdFromHardwareId(string hardwareId)
    {
        int begin = hardwareId.IndexOf("pcm", StringComparison.OrdinalIgnoreCase);
        int end = hardwareId.LastIndexOf('_');
        // A hardware ID containing both vid_0FD9 and pid_00CC returns kWaveLinkMicIn1Id, whatever
        // its pcm segment, and even if it has no pcm at all.
        if (hardwareId.Contains("vid_0FD9", StringComparison.OrdinalIgnoreCase) &&
            hardwareId.Contains("pid_00CC", StringComparison.OrdinalIgnoreCase))
            return kWaveLinkMicIn1Id;
        // With no pcm or no underscore, the result is string.Empty.
        return begin < 0 || end < 0 ? string.Empty : hardwareId.Substring(begin, end - begin);
    }

    /// <summary>
    /// Returns the four characters after the first pid_, e.g.
    /// ...vid_0FD9&amp;pid_00B4&amp;...&amp;ks#... gives 00B4. It returns an empty string, not
    /// null, unless both pid_ and &amp;ks# are present; there must be at least four characters
    /// after pid_.
    /// </summary>
    public static string GetPIDFromHardwareID(string hardwareID)
    {
        return !hardwareID.Contains("pid_", StringComparison.OrdinalIgnoreCase) ||
               !hardwareID.Contains("&ks#", StringComparison.OrdinalIgnoreCase)
            ? ""
            : hardwareID.Substring(hardwareID.IndexOf("pid_", StringComparison.OrdinalIgnoreCase) + 4, 4);
    }

    /// <summary>
    /// Reduces the input ID to its channel ID and matches only the four Pro input IDs, with
    /// case-sensitive constant matching; plain IDs such as PCM_IN_01_C_00_SD1 give None. A null Id
    /// throws in GetInternalIdFromInputId.
    /// </summary>
    public static XLRProSubType GetXLRProSubTypeFromInputId(AudioInputId audioInputId)
    {
        string channelId = GetInternalIdFromInputId(audioInputId.Id);
        return channelId switch
        {
            kWaveLinkMicIn1ProId => XLRProSubType.Mic1,
            kWaveLinkMicIn2ProId => XLRProSubType.Mic2,
            kWaveLinkLineInProId => XLRProSubType.LineIn,
            kWaveLinkUSBInProId => XLRProSubType.USBAux,
            _ => XLRProSubType.None
        };
    }

    /// <summary>
    /// Same mapping as GetXLRProSubTypeFromInputId, but takes a raw string and returns None for
    /// null or empty instead of throwing.
    /// </summary>
    public static XLRProSubType GetXLRProSubTypeFromDeviceId(string waveLinkDeviceId)
    {
        if (string.IsNullOrEmpty(waveLinkDeviceId))
        {
            return XLRProSubType.None;
        }
        string channelId = GetInternalIdFromInputId(waveLinkDeviceId);
        return channelId switch
        {
            kWaveLinkMicIn1ProId => XLRProSubType.Mic1,
            kWaveLinkMicIn2ProId => XLRProSubType.Mic2,
            kWaveLinkLineInProId => XLRProSubType.LineIn,
            kWaveLinkUSBInProId => XLRProSubType.USBAux,
            _ => XLRProSubType.None
        };
    }

    /// <summary>
    /// Any value other than the four sub-types, None included, falls back to the device-level name.
    /// </summary>
    public static string GetXLRProSubTypeName(XLRProSubType subType)
    {
        return subType switch
        {
            XLRProSubType.Mic1 => "XLR Pro Mic 1",
            XLRProSubType.Mic2 => "XLR Pro Mic 2",
            XLRProSubType.LineIn => "XLR Pro Line In",
            XLRProSubType.USBAux => "XLR Pro USB Aux",
            _ => "Wave XLR Pro"
        };
    }

    /// <summary>
    /// A device type and its DFU type share one name; WaveGo has no DFU pair here, and any type not
    /// listed gives string.Empty.
    /// </summary>
    public static string GetModelName(WaveDeviceType waveDeviceType)
    {
        return waveDeviceType switch
        {
            WaveDeviceType.Wave1 or WaveDeviceType.Wave1Dfu => "Wave:1",
            WaveDeviceType.Wave3 or WaveDeviceType.Wave3Dfu => "Wave:3",
            WaveDeviceType.Wave3MK2 or WaveDeviceType.Wave3MK2Dfu => "Wave:3 MK.2",
            WaveDeviceType.WaveNeo or WaveDeviceType.WaveNeoDfu => "Wave Neo",
            WaveDeviceType.WaveXLR or WaveDeviceType.WaveXlrDfu => "Wave XLR",
            WaveDeviceType.WaveXLRDock or WaveDeviceType.WaveXLRDockDfu => "XLR Dock",
            WaveDeviceType.WaveXLRMk2 or WaveDeviceType.WaveXLRMk2Dfu => "Wave XLR MK.2",
            WaveDeviceType.WaveXLRMk2Dock or WaveDeviceType.WaveXLRMk2DockDfu => "XLR Dock MK.2",
            WaveDeviceType.WaveXLRPro or WaveDeviceType.WaveXLRProDfu => "Wave XLR Pro",
            WaveDeviceType.WaveGo => "Wave Go",
            _ => string.Empty
        };
    }

    /// <summary>
    /// A case-insensitive substring test for PID_00B4 anywhere in the path; the DFU product ID 00B5
    /// does not match, and a null path throws.
    /// </summary>
    public static bool IsXLRPro(string devicePath) => devicePath.Contains("PID_00B4", StringComparison.OrdinalIgnoreCase);
}
