namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

/// <summary>
/// The group an available input is listed under on the other computer.
/// </summary>
public enum RemoteAvailableInputGroupType
{
    Processes,
    ActiveApps,
    SuggestedApps,
    InstalledApps,
}
