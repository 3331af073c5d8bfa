using System.Threading;
using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.Studio.Common.Services.Tracking;

/// <summary>
/// Holds <see cref="IUsageTotals"/> that survive app restarts.
/// <para>
/// Settings are read once on construction.
/// Updates are held in memory and flushed after <see cref="SaveDelay"/> of no changes (or on dispose).
/// </para>
/// </summary>
public sealed class PersistentUsageTotals<TTotals> : IDisposable
    where TTotals : class, IUsageTotals
{
    public static readonly TimeSpan SaveDelay = TimeSpan.FromSeconds(5);

    private readonly ISettingsService _settings;
    private readonly Setting<UsageTotalsData<TTotals>> _setting;
    private readonly TTotals _emptyTotals;
    private readonly TimeProvider _timeProvider;
    private readonly ITimer _saveTimer;
    private readonly Lock _lock = new();

    private TTotals _totals;
    private DateTimeOffset _periodStart;
    private bool _isSavePending;
    private bool _isDisposed;

    public PersistentUsageTotals(
        ISettingsService settings,
        Setting<UsageTotalsData<TTotals>> setting,
        TTotals emptyTotals,
        TimeProvider timeProvider)
    {
        _settings = settings;
        _setting = setting;
        _emptyTotals = emptyTotals;
        _timeProvider = timeProvider;

        UsageTotalsData<TTotals>? data = settings.Get(setting);
        // Only a stored record with version 1 and both a period start and totals is trusted;
        // anything else starts a fresh period at the current time with the empty totals.
        if (data is { Version: UsageTotalsData<TTotals>.CurrentVersion, PeriodStart: { } periodStart, Totals: { } totals })
        {
            _periodStart = periodStart;
            _totals = totals;
        }
        else
        {
            _periodStart = timeProvider.GetUtcNow();
            _totals = emptyTotals;
        }

        // The timer is created disarmed (infinite due time and period) and is only armed by
        // Update, so nothing is saved until a change happens.
        _saveTimer = timeProvider.CreateTimer(_ => SavePending(), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
    }

    /// <summary>The totals of the current reporting period.</summary>
    public TTotals Totals
    {
        get
        {
            using (_lock.EnterScope())
            {
                return _totals;
            }
        }
    }

    /// <summary>Funnels all updates through <paramref name="update"/>. The result is persisted with a delay.</summary>
    public void Update(Func<TTotals, TTotals> update)
    {
        using (_lock.EnterScope())
        {
            // After dispose the final state has already been flushed, so later updates are dropped
            // rather than being held and never saved.
            if (_isDisposed)
            {
                return;
            }

            _totals = update(_totals);
            _isSavePending = true;
            // Re-arming on every update pushes the save back, so a burst of updates is written
            // once, 5 seconds after the last one.
            _saveTimer.Change(SaveDelay, Timeout.InfiniteTimeSpan);
        }
    }

    /// <summary>
    /// Atomically takes the current totals and starts a new period.
    /// <para>Returns null when the totals are empty, so idle periods produce no summary.</para>
    /// </summary>
    public TSummary? TryTakeAndReset<TSummary>(Func<TTotals, TimeSpan, TSummary> createSummary)
        where TSummary : class
    {
        using (_lock.EnterScope())
        {
            // When nothing was counted, the period start is kept as well, so the next summary
            // covers the whole idle stretch too.
            if (_totals.IsEmpty)
            {
                return null;
            }

            DateTimeOffset now = _timeProvider.GetUtcNow();
            // Clamped to zero in case the clock moved back behind the stored period start.
            TimeSpan duration = now > _periodStart ? now - _periodStart : TimeSpan.Zero;

            TSummary summary = createSummary(_totals, duration);

            _totals = _emptyTotals;
            _periodStart = now;
            // Saved at once rather than delayed, so a restart cannot bring the already summarized
            // totals back.
            SaveLocked();

            return summary;
        }
    }

    /// <summary>Flushes a pending update. Call when the app shuts down.</summary>
    public void Dispose()
    {
        using (_lock.EnterScope())
        {
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;
            if (_isSavePending)
            {
                SaveLocked();
            }
            _saveTimer.Dispose();
        }
    }

    private void SavePending()
    {
        using (_lock.EnterScope())
        {
            // The timer callback can race with Dispose or with an immediate save; re-checking
            // under the lock avoids a second or late write.
            if (_isSavePending && !_isDisposed)
            {
                SaveLocked();
            }
        }
    }

    private void SaveLocked()
    {
        // Clearing the flag and disarming the timer first keeps a queued timer tick from writing
        // the same state again.
        _isSavePending = false;
        _saveTimer.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        _settings.Set(_setting, new UsageTotalsData<TTotals> { PeriodStart = _periodStart, Totals = _totals });
    }
}
