/*
 * Nineteen page keys valued 0 to 18 in declaration order. Inserting a member mid-list shifts every
 * later value, which matters anywhere these values are stored or compared numerically.
 */
namespace Obvoto.WaveLink.ViewModels.Onboarding.Device;

public enum WizardPageKey
{
    FirmwareUpdate,
    ConnectMicrophone,
    ConnectHeadphones,
    ConnectHeadphonesXLRPro,
    PositionMicrophone,
    Gain,
    AutoGain,
    Monitoring,
    HardwareControlsWave1,
    HardwareControlsWave3,
    HardwareControlsWaveNeo,
    HardwareControlsWaveXlr,
    HardwareControlsWaveXlrMk2,
    HardwareControlsWaveXlrPro,
    HardwareControlsXlrDock,
    HardwareControlsVoxara,
    VoiceMonitoringXLRPro,
    ElmetecVoxaraLighting,
    WaveGoMobileApp
}
