using Microsoft.UI.Dispatching;
using Windows.Foundation;

namespace Obvoto.BaseClasses.WinUI.Wrappers;

/// <summary>
/// The <see cref="IDispatcherQueueTimerWrapper"/> over a real <see cref="DispatcherQueueTimer"/>.
/// </summary>
public sealed class DispatcherQueueTimerWrapper : IDispatcherQueueTimerWrapper
{
    private readonly DispatcherQueueTimer _timer;
    private Action? _pendingAction;

    public DispatcherQueueTimerWrapper(DispatcherQueueTimer timer)
    {
        _timer = timer;
        _timer.Tick += OnTick;
    }

    public event TypedEventHandler<DispatcherQueueTimer, object> Tick
    {
        add => _timer.Tick += value;
        remove => _timer.Tick -= value;
    }

    public TimeSpan Interval
    {
        get => _timer.Interval;
        set => _timer.Interval = value;
    }

    public bool IsRepeating
    {
        get => _timer.IsRepeating;
        set => _timer.IsRepeating = value;
    }

    public bool IsRunning => _timer.IsRunning;

    public void Start() => _timer.Start();

    public void Stop()
    {
        _timer.Stop();
        _pendingAction = null;
    }

    /// <summary>
    /// Runs <paramref name="action"/> once the calls have paused for <paramref name="interval"/>; with
    /// <paramref name="immediate"/> the first call of a burst runs at once and the rest of the burst is dropped.
    /// </summary>
    public void Debounce(Action action, TimeSpan interval, bool immediate = false)
    {
        var burstRunning = _timer.IsRunning;
        _timer.Stop();
        _timer.IsRepeating = false;
        _timer.Interval = interval;
        if (immediate)
        {
            _pendingAction = null;
            if (!burstRunning)
            {
                action();
            }
        }
        else
        {
            _pendingAction = action;
        }
        _timer.Start();
    }

    /// <summary>
    /// Runs <paramref name="action"/> at once unless an earlier call ran less than <paramref name="interval"/> ago.
    /// </summary>
    public void Throttle(Action action, TimeSpan interval)
    {
        if (_timer.IsRunning)
        {
            return;
        }
        _pendingAction = null;
        _timer.IsRepeating = false;
        _timer.Interval = interval;
        action();
        _timer.Start();
    }

    private void OnTick(DispatcherQueueTimer sender, object args)
    {
        var action = _pendingAction;
        _pendingAction = null;
        if (!sender.IsRepeating)
        {
            sender.Stop();
        }
        action?.Invoke();
    }
}
