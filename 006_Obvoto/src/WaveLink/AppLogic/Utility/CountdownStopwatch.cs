using System;
using System.Linq;
using System.Threading;

namespace Obvoto.WaveLink.AppLogic.Utility;
/// <summary>
/// Simple countdown timer that triggers an event after a specified duration.
/// Useful when you need to reset state before something expires.
/// Similar to System.Diagnostics.Stopwatch.
/// Can be started or restarted via StartOrRestart().
/// </summary>
public class CountdownStopwatch : IDisposable
{
    private readonly TimeSpan _duration;
    /// <summary>
    /// One lock guards _timer and _generation together, so a restart and a firing callback cannot
    /// interleave.
    /// </summary>
    private readonly object _timerLock = new();
    private Timer? _timer;
    /// <summary>
    /// Every start and reset changes this number. A callback that was already queued then sees a
    /// mismatch and does nothing.
    /// </summary>
    private int _generation; // Tracks timer generations to ignore stale callbacks

    /// <summary>
    /// Indicates whether the countdown timer is currently running.
    /// </summary>
    public bool IsRunning { 
        get
        {
            lock (_timerLock)
            {
                return _timer != null;
            }
        }
    }

    /// <summary>
    /// Timer that triggers an event after a specified duration.
    /// Useful when you need to reset state before something expires.
    /// Similar to System.Diagnostics.Stopwatch.
    /// Can be started or restarted via StartOrRestart().
    /// </summary>
    /// <param name="duration">Operation duration</param>
    public CountdownStopwatch(TimeSpan duration)
    {
        _duration = duration;
    }

    /// <summary>
    /// Atomically disposes the old timer, increments the generation, and creates
    /// a new timer with the same shared duration. When the timer fires, it clears
    /// itself and triggers the generic <see cref="Elapsed"/> event.
    /// </summary>
    public void StartOrRestart()
    {
        int capturedGeneration;

        lock (_timerLock)
        {
            // Disposing a Timer does not stop a callback that is already running or queued. The
            // generation bump below is what makes such a callback ignore itself.
            _timer?.Dispose();
            _generation++;
            capturedGeneration = _generation;

            // A period of TimeSpan.Zero makes this a one-shot timer that fires once after
            // _duration.
            _timer = new Timer(
                _ => TimerCallback(capturedGeneration),
                null,
                _duration,
                TimeSpan.Zero);
        }
    }

    /// <summary>
    /// Timer callback invoked when a timer fires. Silently ignores callbacks
    /// from stale generations (i.e. the timer was disposed or reset before
    /// the callback could execute).
    /// </summary>
    /// <param name="generation">The generation captured when the timer was created.</param>
    private void TimerCallback(int generation)
    {
        lock (_timerLock)
        {
            if (generation != _generation)
            {
                return;
            }
            // Clearing _timer here makes IsRunning false before handlers run, so a handler can
            // call StartOrRestart again.
            _timer?.Dispose();
            _timer = null;
        }
        // Handlers are invoked outside the lock on the timer thread. Holding the lock here would
        // block a handler that restarts or checks IsRunning.
        Elapsed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Fires when the countdown elapses. Only fires once per Start cycle,
    /// and never fires if the stopwatch is reset before the countdown completes.
    /// </summary>
    public event EventHandler? Elapsed;

    /// <summary>
    /// Disposes the underlying timer and invalidates any pending callbacks.
    /// </summary>
    public void Dispose()
    {
        // Dispose leaves the object reusable, because StartOrRestart after Dispose creates a new
        // timer.
        Reset();
    }

    /// <summary>
    /// Disposes the current timer and increments the generation so any
    /// timer callback already queued for the current timer no longer fires.
    /// The helper can be started again afterwards via StartOrRestart().
    /// </summary>
    private void Reset()
    {
        lock (_timerLock)
        {
            _timer?.Dispose();
            _timer = null;
            _generation++;
        }
    }

}
