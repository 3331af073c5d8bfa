using Obvoto.BaseClasses.WinUI.Wrappers;

using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels.Devices;

/// <summary>
/// Debounces presumed device removals so a momentary hardware-presence drop that re-attaches on
/// its own never momentarily shows the register-device prompt.
/// </summary>
internal sealed class DeviceRemovalSettleGate : IDisposable
{
    /// <summary>
    /// How long to hold off prompting after the last observed removal event for a device, absent
    /// a device reappearing first.
    /// </summary>
    internal static readonly TimeSpan DebounceInterval = TimeSpan.FromSeconds(5);

    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<DeviceRemovalSettleGate> _logger;
    private readonly Lock _lock = new();
    private readonly Dictionary<string, (ITimer Timer, long Token)> _pendingRemovals = new(StringComparer.Ordinal);
    private long _nextToken;
    private bool _isDisposed;

    public DeviceRemovalSettleGate(
        IDispatcherQueueWrapper dispatcherQueue,
        TimeProvider timeProvider,
        ILogger<DeviceRemovalSettleGate> logger)
    {
        _dispatcherQueue = dispatcherQueue;
        _timeProvider = timeProvider;
        _logger = logger;
    }

    /// <summary>
    /// Records a removal observed for <paramref name="key"/> and (re)starts its settle window.
    /// Calling this again before the window elapses restarts it rather than stacking a second
    /// one, so a burst of duplicate removal notifications settles a single removal that reports
    /// once, not one per notification. <paramref name="onSettled"/> runs only if the window
    /// elapses without a reappearance, and only when this method wasn't called again within it.
    /// </summary>
    /// <remarks>
    /// No-ops entirely once <see cref="Dispose"/> has run, so no new, never-disposed window can
    /// be scheduled after teardown.
    /// </remarks>
    public void ScheduleRemoval(string key, Action onSettled)
    {
        lock (_lock)
        {
            if (_isDisposed)
            {
                return;
            }

            // Removing before disposing means a timer callback already in flight finds no entry,
            // or a newer token, and skips the callback.
            var alreadyPending = _pendingRemovals.Remove(key, out var existing);
            // On a fresh key the out value is default, so Timer is null and the null-conditional
            // skips it.
            existing.Timer?.Dispose();

            // Every window gets a unique, strictly increasing token, so a stale callback from a
            // replaced timer never matches the stored token.
            var token = ++_nextToken;

            // A one-shot timer: the infinite period means it fires once, DebounceInterval after
            // this call. The key, callback and token are captured per window.
            var timer = _timeProvider.CreateTimer(_ => OnElapsed(key, onSettled, token), null, DebounceInterval, Timeout.InfiniteTimeSpan);
            _pendingRemovals[key] = (timer, token);

            if (alreadyPending)
            {
                _logger.LogDebug(
                    "ScheduleRemoval: restarting settle window for '{Key}' (window={DebounceInterval})",
                    key,
                    DebounceInterval);
                return;
            }

            _logger.LogDebug(
                "ScheduleRemoval: starting settle window for '{Key}' (window={DebounceInterval})",
                key,
                DebounceInterval);
        }
    }

    /// <summary>
    /// Cancels a window <see cref="ScheduleRemoval"/> started for <paramref name="key"/>, because
    /// that device reappeared before it elapsed. Does nothing (returns <see langword="false"/>) if
    /// the window already elapsed or nothing was pending, so a late reappearance signal is a safe
    /// no-op rather than an error.
    /// </summary>
    public bool CancelPendingRemoval(string key)
    {
        lock (_lock)
        {
            if (!_pendingRemovals.Remove(key, out var existing))
            {
                return false;
            }

            existing.Timer.Dispose();

            _logger.LogDebug(
                "CancelPendingRemoval: canceled pending settle for '{Key}' — device reported present again before it elapsed",
                key);

            return true;
        }
    }

    /// <summary>
    /// Runs a window's <paramref name="onSettled"/> once its timer fires, unless it was since
    /// canceled. <paramref name="token"/> guards a late-firing timer callback from finalizing a
    /// removal whose entry was already replaced by a newer <see cref="ScheduleRemoval"/> (or
    /// already consumed by <see cref="CancelPendingRemoval"/> or <see cref="Dispose"/>) between
    /// the timer firing and this callback observing it.
    /// </summary>
    private void OnElapsed(string key, Action onSettled, long token)
    {
        lock (_lock)
        {
            // Disposal, cancellation or rescheduling between the firing and this lock all make the
            // window stale. In each case the callback must not run.
            if (_isDisposed || !_pendingRemovals.TryGetValue(key, out var pending) || pending.Token != token)
            {
                return;
            }

            // The entry is removed under the lock, so onSettled runs at most once per window.
            _pendingRemovals.Remove(key);
            pending.Timer.Dispose();
        }

        // The log and enqueue happen outside the lock, so the UI thread never waits on the gate
        // while the callback is queued.
        _logger.LogDebug(
            "OnElapsed: settle window for '{Key}' elapsed without cancellation — finalizing removal",
            key);

        // Hop to the UI thread before doing anything state-mutating; the timer's callback runs
        // on a thread-pool thread.
        if (!_dispatcherQueue.TryEnqueue(() => onSettled()))
        {
            _logger.LogWarning(
                "OnElapsed: could not enqueue the settled removal for '{Key}' — it is dropped",
                key);
        }
    }

    public void Dispose()
    {
        lock (_lock)
        {
            if (_isDisposed)
            {
                return;
            }

            // This flag is set first and under the lock, so any later ScheduleRemoval or OnElapsed
            // sees it and returns without scheduling or settling.
            _isDisposed = true;

            // Pending windows are dropped without running onSettled, so teardown never finalizes a
            // removal.
            foreach (var pending in _pendingRemovals.Values)
            {
                pending.Timer.Dispose();
            }

            _pendingRemovals.Clear();
        }
    }
}
