/*
 * Declares the value sets used for event tracking in Obvoto.EventTracking, with no state or
 * methods. Each enum reserves -1 as Invalid and numbers its real members from 0 upward without
 * gaps, so an integer can be checked against Invalid before use. EventDataType lists payload
 * kinds, several of which share names with the other enums here, such as ChatProvider,
 * DSPSettingsList and AudioInputsList.
 */
using System.Runtime.InteropServices.Marshalling;
using global::System;
using global::System.Diagnostics;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::WinRT;
using WinRT.Interop;

#pragma warning disable IDE0008
#pragma warning disable CS0169
#pragma warning disable CA1416
#pragma warning disable CS0618
#pragma warning disable CS1573
#pragma warning disable CS1591
#pragma warning disable CS8669
#pragma warning disable CS9074

namespace Obvoto.EventTracking
{
    /// <summary>
    /// Members are identified by their integer, so inserting a member in the middle of any enum
    /// here shifts every later value. InputOutput equals Input (1) plus Output (2), but the enum
    /// has no [Flags] attribute, so 3 is its own member and not a combination the type tracks.
    /// </summary>
    public enum AudioDeviceType
    {
        Invalid = -1,
        Unknown = 0,
        Input = 1,
        Output = 2,
        InputOutput = 3,
    }
    public enum AudioInput
    {
        Invalid = -1,
        HDMI = 0,
        Analog = 1,
    }
    public enum ChatProvider
    {
        Invalid = -1,
        Twitch = 0,
        Kick = 1,
        YouTube = 2,
    }
    /// <summary>
    /// A default-initialised ColorTheme is NoTheme (0), not System.
    /// </summary>
    public enum ColorTheme
    {
        Invalid = -1,
        NoTheme = 0,
        Light = 1,
        Dark = 2,
        System = 3,
    }
    public enum DSPSettingType
    {
        Invalid = -1,
        Compressor = 0,
        Expander = 1,
        EQBand = 2,
        LowCutFilter = 3,
        VoiceTune = 4,
        ClipGuard = 5,
        PantomPower = 6,
        LowImpedance = 7,
        HighPower = 8,
    }
    /// <summary>
    /// Unknown sits at the end as 16, whereas AudioDeviceType has Unknown at 0, so a
    /// default-initialised DeviceConnection is BuiltIn rather than Unknown.
    /// </summary>
    public enum DeviceConnection
    {
        Invalid = -1,
        BuiltIn = 0,
        USB = 1,
        Bluetooth = 2,
        BluetoothLE = 3,
        HDMI = 4,
        DisplayPort = 5,
        Thunderbolt = 6,
        AirPlay = 7,
        Aggregate = 8,
        AutoAggregate = 9,
        Virtual = 10,
        PCI = 11,
        FireWire = 12,
        AVB = 13,
        ContinuityCaptureWired = 14,
        ContinuityCaptureWireless = 15,
        Unknown = 16,
    }
    public enum DeviceType
    {
        Invalid = -1,
        Camera = 0,
        CaptureDevice = 1,
        Prompter = 2,
        Microphone = 3,
        AudioMixDevice = 4,
        AudioOutputDevice = 5,
    }
    public enum EDIDInputMode
    {
        Invalid = -1,
        Internal = 0,
        Display = 1,
        Merged = 2,
    }
    public enum EET_SinkTarget
    {
        Invalid = -1,
        FileLog = 0,
        MParticle = 1,
        DataMaster = 2,
    }
    public enum EventDataType
    {
        Invalid = -1,
        PerformanceData = 0,
        EnumInt = 1,
        PrompterMode = 2,
        PrompterScrollMode = 3,
        ChatProvider = 4,
        FormatString = 5,
        PreviewRenderTarget = 6,
        StartStopPaused = 7,
        ScriptChannelInfo = 8,
        VideoFormat = 9,
        FormatInfo = 10,
        RecordingInfo = 11,
        AdditionalDeviceInfo = 12,
        AdditionalRecordingInfo = 13,
        AdditionalAudioDeviceInfo = 14,
        DSPSettingsList = 15,
        AudioInputsList = 16,
        AudioOutputsList = 17,
        WaveLinkSnapshotData = 18,
        WaveCastSnapshotData = 19,
    }
}
