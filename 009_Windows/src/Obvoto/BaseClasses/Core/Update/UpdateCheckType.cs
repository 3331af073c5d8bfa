namespace Obvoto.BaseClasses.Core.Update;

/// <summary>
/// Distinguishes how the check was triggered, because modal rules differ (background may stay quiet;
/// manual surfaces all outcomes).
/// </summary>
public enum UpdateCheckType
{
    /// <summary>
    /// User-initiated check from UI.
    /// </summary>
    ManualCheck,

    /// <summary>
    /// First check right after the user switches release channel.
    /// </summary>
    ManualCheckAfterReleaseChannelChange,

    /// <summary>
    /// Periodic or lazy background scan without auto-install.
    /// </summary>
    BackgroundCheck,

    /// <summary>
    /// Background scan where failures or "no update" stay quiet.
    /// </summary>
    BackgroundCheckSilent,

    /// <summary>
    /// Optional check when the app starts.
    /// </summary>
    CheckAtLaunch,

    /// <summary>The check made when the app starts (same as <see cref="CheckAtLaunch"/>).</summary>
    Startup = CheckAtLaunch,

    /// <summary>A check the user asked for (same as <see cref="ManualCheck"/>).</summary>
    OnDemand = ManualCheck,

    /// <summary>A periodic check (same as <see cref="BackgroundCheck"/>).</summary>
    Scheduled = BackgroundCheck,

    /// <summary>
    /// A silent re-check after the user has already seen the current offer; it never notifies.
    /// </summary>
    UserHasSeen
}
