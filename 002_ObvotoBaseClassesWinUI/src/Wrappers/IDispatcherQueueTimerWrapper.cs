/*
 * Abstracts a dispatcher queue timer so callers can set its interval and repetition, start and
 * stop it, query whether it is running, and handle Tick. It also offers debounce and throttle
 * helpers that take an action and an interval.
 */
using System;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

public interface IDispatcherQueueTimerWrapper
{
    // Configurables
    public TimeSpan Interval { get; set; }
    public bool IsRepeating { get; set; }

    // Controls
    public void Start();
    public void Stop();
    public bool IsRunning { get; }

    // EventHandler
    public event Windows.Foundation.TypedEventHandler<Microsoft.UI.Dispatching.DispatcherQueueTimer, object> Tick;

    // Helper
    public void Debounce(Action action, TimeSpan interval, bool immediate = false);
    public void Throttle(Action action, TimeSpan interval);
}
