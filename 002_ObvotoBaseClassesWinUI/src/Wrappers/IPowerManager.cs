/*
 * Exposes the current system suspend status and session lock state, each paired with a change
 * event. Implementers are disposable.
 */
using Microsoft.Windows.System.Power;
using System;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

public interface IPowerManager : IDisposable
{
    SystemSuspendStatus SystemSuspendStatus { get; }

    event EventHandler<SystemSuspendStatus> SystemSuspendStatusChanged;

    SessionStatus SessionStatus { get; }

    event EventHandler<SessionStatus> SessionStatusChanged;
}

public enum SessionStatus
{
    SessionLock,
    SessionUnlock,
}
