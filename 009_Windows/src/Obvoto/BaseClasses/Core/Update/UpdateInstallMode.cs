namespace Obvoto.BaseClasses.Core.Update;

/// <summary>
/// Controls how the app is closed and whether it is restarted after an MSIX update is installed from feed.
/// </summary>
public enum UpdateInstallMode
{
    /// <summary>
    /// Only TerminateAppAndRestart names a restart; ScheduleForAppRestart defers to a later
    /// restart.
    /// </summary>
    TerminateApp,
    AlwaysTerminateApp,
    TerminateAppAndRestart,
    ScheduleForAppRestart
}
