/*
 * Raises events when the session locks, unlocks or is ending.
 */
using System;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

public interface ISessionStatusEventsProvider
{
    event EventHandler<SessionStatus>? SessionStatusChanged;

    event EventHandler<SessionEndingEventArgs>? SessionEnding;
}
