/*
 * Turns two system-wide event sources into instance events. Suspend changes from the Windows App
 * SDK are re-raised with the current status read back at that moment. Session lock and unlock
 * notifications from SystemEvents update a cached SessionStatus, and the event is raised only when
 * that value changes. The constructor subscribes to both static sources and Dispose unsubscribes,
 * so an instance that is never disposed stays reachable through those static events.
 */
using Microsoft.Win32;
using Microsoft.Windows.System.Power;
using WinAppSdkPowerManager = Microsoft.Windows.System.Power.PowerManager;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// Whether the system is going to sleep or resuming (the Windows App SDK's power manager), and whether the user's
/// session is locked (system session-switch events).
/// </summary>
public sealed class PowerManager : IPowerManager, ISessionStatusEventsProvider
{
    public PowerManager()
    {
        WinAppSdkPowerManager.SystemSuspendStatusChanged += OnSystemSuspendStatusChanged;
        SystemEvents.SessionSwitch += OnSessionSwitch;
    }

    public SystemSuspendStatus SystemSuspendStatus => WinAppSdkPowerManager.SystemSuspendStatus;

    /// <summary>
    /// Starts as unlocked because nothing reads the real lock state at construction, so a session
    /// already locked reads as unlocked until the next switch event.
    /// </summary>
    public SessionStatus SessionStatus { get; private set; } = SessionStatus.SessionUnlock;

    public event EventHandler<SystemSuspendStatus>? SystemSuspendStatusChanged;

    public event EventHandler<SessionStatus>? SessionStatusChanged;

    public void Dispose()
    {
        WinAppSdkPowerManager.SystemSuspendStatusChanged -= OnSystemSuspendStatusChanged;
        SystemEvents.SessionSwitch -= OnSessionSwitch;
    }

    private void OnSystemSuspendStatusChanged(object? sender, object e) =>
        SystemSuspendStatusChanged?.Invoke(this, WinAppSdkPowerManager.SystemSuspendStatus);

    private void OnSessionSwitch(object sender, SessionSwitchEventArgs e)
    {
        // Switch reasons other than lock and unlock, such as remote connects or logoffs, map to
        // null and leave the state and event untouched.
        SessionStatus? status = e.Reason switch
        {
            SessionSwitchReason.SessionLock => SessionStatus.SessionLock,
            SessionSwitchReason.SessionUnlock => SessionStatus.SessionUnlock,
            _ => null,
        };
        if (status is { } changed && changed != SessionStatus)
        {
            SessionStatus = changed;
            SessionStatusChanged?.Invoke(this, changed);
        }
    }
}
