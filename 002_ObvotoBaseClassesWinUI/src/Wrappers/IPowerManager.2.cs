/*
 * Disposable source of system suspend status and session status, each with a current value and a
 * change event.
 */
using Microsoft.Windows.System.Power;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

public interface IPowerManager : IDisposable
{
    SystemSuspendStatus SystemSuspendStatus { get; }
    event EventHandler<SystemSuspendStatus>? SystemSuspendStatusChanged;

    SessionStatus SessionStatus { get; }
    event EventHandler<SessionStatus>? SessionStatusChanged;
}
