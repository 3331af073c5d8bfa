namespace Obvoto.BaseClasses.Core.Update;

/// <summary>
/// User-visible outcome chosen from feed comparison and modifiers (silent checks, channel change, release).
/// </summary>
public enum UpdateCheckRecommendation
{
    /// <summary>
    /// Nothing to show (e.g. background check not acting on modal rules).
    /// </summary>
    DoNothing,

    /// <summary>
    /// Installed version already matches the target; prompt was raised (e.g. after silent install).
    /// </summary>
    NotifyWasUpdated,

    /// <summary>
    /// A newer version exists.
    /// </summary>
    NotifyUpdateAvailable,

    /// <summary>
    /// Already on the newest version for the selected channel.
    /// </summary>
    NotifyUpToDate,

    /// <summary>
    /// Confirms switching to another release channel feed.
    /// </summary>
    NotifyReleaseChannelChanged,

    /// <summary>
    /// Feed or platform error.
    /// </summary>
    NotifyError,

    /// <summary>
    /// Auto-install path after a background check discovered an update.
    /// </summary>
    AutoInstall
}
