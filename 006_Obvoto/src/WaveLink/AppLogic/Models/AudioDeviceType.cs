namespace Obvoto.WaveLink.AppLogic.Models;

/// <summary>
/// Input kinds are listed before output kinds; Unknown is zero.
/// </summary>
public enum AudioDeviceType
{
    Unknown,
    WaveSoftwareInputDevice,

    WaveHardwareInputDevice,
    WaveMicPipelineDevice,
    HardwareInputDevice,

    WaveSoftwareOutputDevice,
    WaveHardwareOutputDevice,
    HardwareOutputDevice,
    WaveDVDevice,

    // Appended for the kinds the WebSocket handlers leave out of their device lists.
    AppStatic,
    VoiceMeeter,

    // Appended for the input kinds the mixing table tells apart (no effect list, not supported).
    Virtual,
    Mobile
}
