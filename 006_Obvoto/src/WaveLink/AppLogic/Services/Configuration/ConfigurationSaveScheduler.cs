/*
 * Turns bursts of PersistedStateChanged notifications from every given source into SaveDue events.
 * Each change re-arms a one-shot debounce timer for 500 ms, but never later than 2 s after the
 * first unsaved change. A periodic 5 s backstop timer raises SaveDue whenever it ticks, whether or
 * not changes are pending. Changes are ignored until Start is called; Stop and Dispose disarm both
 * timers, and Dispose also unsubscribes. All fields are guarded by _lock, while SaveDue is raised
 * outside it.
 */
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Configuration;

/// <summary>
/// Runtime implementation of <see cref="IConfigurationSaveScheduler"/>.
/// </summary>
internal sealed class ConfigurationSaveScheduler : IConfigurationSaveScheduler, IDisposable
{
    internal static readonly TimeSpan DebounceInterval = TimeSpan.FromMilliseconds(500);
    internal static readonly TimeSpan MaxDebounceDelay = TimeSpan.FromSeconds(2);
    internal static readonly TimeSpan BackstopInterval = TimeSpan.FromSeconds(5);

    private readonly Lock _lock = new();
    private readonly IReadOnlyList<IConfigurationChangeSource> _changeSources;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<ConfigurationSaveScheduler> _logger;

    private ITimer? _debounceTimer;
    private ITimer? _backstopTimer;
    /// <summary>
    /// TimeProvider timestamp of the first change in the current burst, meaningful only while
    /// _hasPendingRequest is true.
    /// </summary>
    private long _firstPendingTimestamp;
    private bool _hasPendingRequest;
    private bool _isRunning;

    public ConfigurationSaveScheduler(
        IEnumerable<IConfigurationChangeSource> changeSources,
        TimeProvider timeProvider,
        ILogger<ConfigurationSaveScheduler> logger)
    {
        _timeProvider = timeProvider;
        _logger = logger;

        // Copied into a list so that Dispose unsubscribes from exactly the sources subscribed to
        // here, even if the enumerable is lazy.
        var sources = new List<IConfigurationChangeSource>();
        sources.AddRange(changeSources);
        _changeSources = sources;

        foreach (var source in _changeSources)
        {
            source.PersistedStateChanged += OnPersistedStateChanged;
        }
    }

    public event EventHandler? SaveDue;

    public void Start()
    {
        using var lockScope = _lock.EnterScope();

        // Disposes any earlier timers first, so a repeated Start leaves no old timers running and
        // drops a pending request.
        DisarmUnlocked();

        // Created disarmed with an infinite due time; only OnPersistedStateChanged arms it.
        _debounceTimer = _timeProvider.CreateTimer(OnDebounceElapsed, state: null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        _backstopTimer = _timeProvider.CreateTimer(OnBackstopElapsed, state: null, BackstopInterval, BackstopInterval);
        _isRunning = true;
    }

    public void Stop()
    {
        using var lockScope = _lock.EnterScope();
        DisarmUnlocked();
    }

    private void OnPersistedStateChanged(object? sender, EventArgs e)
    {
        using var lockScope = _lock.EnterScope();

        if (!_isRunning || _debounceTimer is null)
        {
            return;
        }

        var now = _timeProvider.GetTimestamp();

        if (!_hasPendingRequest)
        {
            _hasPendingRequest = true;
            _firstPendingTimestamp = now;
        }

        // Example: with changes arriving every 400 ms from t=0, each one resets the delay to 500
        // ms. At t=1.6 s the remaining time is 400 ms, so the timer fires at 2.0 s.
        var elapsedSinceFirst = _timeProvider.GetElapsedTime(_firstPendingTimestamp, now);
        var remainingBeforeMax = MaxDebounceDelay - elapsedSinceFirst;

        var nextDelay = remainingBeforeMax < DebounceInterval
            ? remainingBeforeMax
            : DebounceInterval;

        // Goes negative when a change arrives after the 2 s cap has passed but before the debounce
        // callback cleared the pending flag. Zero makes the timer fire at once.
        if (nextDelay < TimeSpan.Zero)
        {
            nextDelay = TimeSpan.Zero;
        }

        _debounceTimer.Change(nextDelay, Timeout.InfiniteTimeSpan);
    }

    public void Dispose()
    {
        foreach (var source in _changeSources)
        {
            source.PersistedStateChanged -= OnPersistedStateChanged;
        }

        Stop();
    }

    private void DisarmUnlocked()
    {
        _isRunning = false;
        _hasPendingRequest = false;

        // A callback already in flight can still run after disposal; the _isRunning check makes it
        // return.
        _debounceTimer?.Dispose();
        _debounceTimer = null;

        _backstopTimer?.Dispose();
        _backstopTimer = null;
    }

    private void OnDebounceElapsed(object? state)
    {
        using (var lockScope = _lock.EnterScope())
        {
            if (!_isRunning)
            {
                return;
            }

            // Clearing the flag makes the next change start a fresh 2 s window.
            _hasPendingRequest = false;
        }

        // Raised outside the lock so a slow save handler does not block change notifications from
        // other threads.
        RaiseSaveDue();
    }

    private void OnBackstopElapsed(object? state)
    {
        using (var lockScope = _lock.EnterScope())
        {
            if (!_isRunning)
            {
                return;
            }

            _hasPendingRequest = false;
            // Cancels any pending debounce so the backstop save is not followed by a redundant
            // second one.
            _debounceTimer?.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        }

        RaiseSaveDue();
    }

    private void RaiseSaveDue()
    {
        try
        {
            SaveDue?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            // Handler exceptions are logged and swallowed so they don't escape the timer callback;
            // the next debounce or backstop tick raises SaveDue again.
            _logger.LogError(ex, "Failed to save configuration");
        }
    }
}
