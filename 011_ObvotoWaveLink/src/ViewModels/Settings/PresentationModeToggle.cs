/*
 * Identifies one of three presentation-mode switches, valued 0 to 2.
 */
namespace Obvoto.WaveLink.ViewModels.Settings;

public enum PresentationModeToggle
{
    SimulateLevelMeters,
    ShowInactiveAppsAsActive,
    HideReleaseChannelBadge
}
