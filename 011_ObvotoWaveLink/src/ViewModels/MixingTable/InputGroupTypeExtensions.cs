using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public static class InputGroupTypeExtensions
{
    /// <summary>
    /// Priorities 50 and 75 share a group; any priority not listed, including negatives, counts as
    /// installed.
    /// </summary>
    public static InputGroupType GetGroupType(this int priority)
    {
        switch (priority)
        {
            case 75:
                return InputGroupType.SuggestedApps;

            case 50:
                return InputGroupType.SuggestedApps;

            case 100:
                return InputGroupType.ActiveApps;

            default:
                return InputGroupType.InstalledApps;
        }
    }

    /// <summary>
    /// The group a remote peer reports for one of its processes, as the local input lists name it;
    /// running processes are listed with the active apps.
    /// </summary>
    public static InputGroupType ToInputGroupType(this RemoteAvailableInputGroupType groupType) => groupType switch
    {
        RemoteAvailableInputGroupType.SuggestedApps => InputGroupType.SuggestedApps,
        RemoteAvailableInputGroupType.InstalledApps => InputGroupType.InstalledApps,
        _ => InputGroupType.ActiveApps,
    };
}
