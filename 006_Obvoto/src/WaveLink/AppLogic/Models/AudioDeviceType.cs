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
    WaveDVDevice
}
