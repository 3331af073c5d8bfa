namespace Obvoto.WaveLink.AppLogic.Services.Mocks.MeterPatterns;

/// <summary>
/// How presentation mode animates a channel's level meter; stored in the settings by name.
/// </summary>
public enum PresentationMeterPattern
{
    None,
    Random,
    Speech,
    Music,
    Periodic,
}
