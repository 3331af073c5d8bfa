using Obvoto.BaseClasses.Core.Diagnostics;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Diagnostics;

/// <summary>
/// Detects UI-thread stalls during startup and records only unusual gaps as startup timeline events.
/// </summary>
/// <param name="dispatcherQueue">UI dispatcher queue used for heartbeat callbacks.</param>
/// <param name="startupTimeline">Startup timeline receiving qualifying stall events.</param>
/// <param name="timeProvider">Clock used for timestamps and elapsed-time calculations.</param>
/// <remarks>
/// <para>
/// The probe runs while startup is still pending or performance tracing is enabled. Only heartbeats
/// delayed beyond the startup timeline's stall threshold are recorded.
/// </para>
/// <para>This type must not perform UI work; it only enqueues a small callback on the UI dispatcher.</para>
/// </remarks>
public sealed class UiThreadStallProbe : IDisposable
{
    /// <summary>How often to enqueue a UI-thread heartbeat callback while running.</summary>
    public static readonly TimeSpan Interval = TimeSpan.FromMilliseconds(50);

    /// <summary>
    /// Caps how long an unfinished startup timeline keeps the probe armed, measured from Start.
    /// After two minutes only enabled tracing keeps it running.
    /// </summary>
    private static readonly TimeSpan MaxStartupDuration = TimeSpan.FromMinutes(2);
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly IStartupTimeline _startupTimeline;
    private readonly TimeProvider _timeProvider;
    private readonly ReusableDispatcherQueueHandler _handler;
    private readonly ITimer _timer;
    private readonly Lock _lock = new();
    private long _startTimestamp;
    private bool _isStarted;
    private long _enqueuedTimestamp;
    private int _isPending;
    private bool _isRunning;
    private bool _isDisposed;

    /// <summary>
    /// Initializes a new <see cref="UiThreadStallProbe"/> instance.
    /// </summary>
    public UiThreadStallProbe(IDispatcherQueueWrapper dispatcherQueue, IStartupTimeline startupTimeline, TimeProvider timeProvider)
    {
        _dispatcherQueue = dispatcherQueue;
        _startupTimeline = startupTimeline;
        _timeProvider = timeProvider;
        _handler = dispatcherQueue.CreateReusableHandler(OnDispatched);
        // The timer starts disarmed with infinite due time and period. Only UpdateTimer arms it,
        // so nothing ticks before Start.
        _timer = timeProvider.CreateTimer(_ =>
        {
            OnTick();
        }, null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        // Trace state can change at any time, so enabling tracing after startup completes re-arms
        // the timer. Dispose removes this subscription.
        PerfEventSource.Log.EnabledChanged += OnTraceEnabledChanged;
    }

    /// <summary>Gets whether the probe is currently armed.</summary>
    public bool IsRunning
    {
        get
        {
            using Lock.Scope scope = _lock.EnterScope();

            return _isRunning;
        }
    }

    /// <summary>
    /// Starts recording UI-thread stall heartbeats while startup is pending or tracing is enabled.
    /// </summary>
    public void Start()
    {
        using (Lock.Scope scope = _lock.EnterScope())
        {
            _startTimestamp = _timeProvider.GetTimestamp();
            _isStarted = true;
        }

        UpdateTimer();
    }

    /// <summary>
    /// Stops timer invocations and unsubscribes from trace state notifications.
    /// </summary>
    public void Dispose()
    {
        PerfEventSource.Log.EnabledChanged -= OnTraceEnabledChanged;

        using (Lock.Scope scope = _lock.EnterScope())
        {
            _isDisposed = true;
            _isRunning = false;
        }

        _timer.Dispose();
    }

    private bool ShouldRunLocked()
    {
        if (_isDisposed || !_isStarted)
        {
            return false;
        }

        bool startupPending = !_startupTimeline.IsCompleted
            && _timeProvider.GetElapsedTime(_startTimestamp) < MaxStartupDuration;
        bool tracingEnabled = PerfEventSource.Log.IsEnabled();

        return startupPending || tracingEnabled;
    }

    private void UpdateTimer()
    {
        using (Lock.Scope scope = _lock.EnterScope())
        {
            bool shouldRun = ShouldRunLocked();
            // Change is called only when the run state flips, so ticks that re-evaluate the state
            // don't reset the timer's schedule.
            if (shouldRun == _isRunning)
            {
                return;
            }

            _isRunning = shouldRun;
            TimeSpan due = shouldRun ? Interval : Timeout.InfiniteTimeSpan;
            _timer.Change(due, due);
        }
    }

    private void OnTick()
    {
        // Each tick re-checks the run state. This is how the probe stops itself once startup
        // completes or the cap passes.
        UpdateTimer();
        if (!IsRunning)
        {
            return;
        }

        // At most one heartbeat is in flight. While the UI thread is blocked, later ticks skip
        // instead of queueing more callbacks, so the delay is measured from the first enqueue.
        if (Interlocked.CompareExchange(ref _isPending, 1, 0) != 0)
        {
            return;
        }

        // Written before enqueueing so OnDispatched reads this heartbeat's enqueue time.
        Volatile.Write(ref _enqueuedTimestamp, _timeProvider.GetTimestamp());

        if (!_dispatcherQueue.TryEnqueueReusable(DispatcherQueuePriority.Normal, _handler))
        {
            // The enqueue was refused, so the pending flag is cleared and the next tick can retry.
            Volatile.Write(ref _isPending, 0);
        }
    }

    private void OnDispatched()
    {
        // Enqueue-to-run latency. For example, enqueued at 0 ms and run at 300 ms gives 300 ms.
        TimeSpan delay = _timeProvider.GetElapsedTime(Volatile.Read(ref _enqueuedTimestamp));
        Volatile.Write(ref _isPending, 0);

        // A delay exactly equal to the threshold is not recorded.
        if (delay <= StartupTimeline.UiThreadStallThreshold)
        {
            return;
        }

        _startupTimeline.RecordUiThreadStall(delay);
        PerfEventSource.Log.UiThreadStall(delay.TotalMilliseconds);
    }

    private void OnTraceEnabledChanged(object? sender, EventArgs e)
    {
        UpdateTimer();
    }
}
