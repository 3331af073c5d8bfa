using System.Text.Json.Serialization;
using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.Studio.Common.Services.Tracking;

/// <summary>
/// The persisted form of an accumulator of usage totals.
/// </summary>
/// <typeparam name="TTotals">The concrete totals type.</typeparam>
public sealed class UsageTotalsData<TTotals> where TTotals : class
{
    /// <summary>
    /// The version of the persisted format.
    /// </summary>
    public const int CurrentVersion = 1;

    /// <summary>
    /// The instant the accumulated period started.
    /// </summary>
    [JsonPropertyName("periodStart")]
    public DateTimeOffset? PeriodStart { get; set; }

    /// <summary>
    /// The totals accumulated since the period started.
    /// </summary>
    [JsonPropertyName("totals")]
    public TTotals? Totals { get; set; }

    /// <summary>
    /// The version of the persisted format.
    /// </summary>
    [JsonPropertyName("version")]
    public int Version { get; set; } = CurrentVersion;
}

/// <summary>
/// Accumulates usage totals, persists them across restarts, and hands them off for summary as a single unit.
/// </summary>
/// <typeparam name="TTotals">The concrete totals type, which must implement <see cref="IUsageTotals"/>.</typeparam>
public sealed class PersistentUsageTotals<TTotals> : IDisposable where TTotals : class, IUsageTotals
{
    /// <summary>
    /// The delay after which an accumulated change is persisted.
    /// </summary>
    public static readonly TimeSpan SaveDelay = TimeSpan.FromSeconds(5);

    private readonly ISettingsService _settings;
    private readonly Setting<UsageTotalsData<TTotals>> _setting;
    private readonly TTotals _emptyTotals;
    private readonly TimeProvider _timeProvider;
    private readonly Lock _lock = new();
    private readonly ITimer _saveTimer;

    private TTotals _totals;
    private DateTimeOffset _periodStart;
    private bool _isSavePending;
    private bool _isDisposed;

    /// <summary>
    /// Initializes a new instance of the <see cref="PersistentUsageTotals{TTotals}"/> class, restoring the
    /// totals persisted under <paramref name="setting"/> when they are usable.
    /// </summary>
    /// <param name="settings">The settings service used to persist the totals.</param>
    /// <param name="setting">The setting, typically app level, the totals are persisted under.</param>
    /// <param name="emptyTotals">The totals of an empty accumulation, assigned on construction and after every handoff.</param>
    /// <param name="timeProvider">The time provider supplying the current instant.</param>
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

        UsageTotalsData<TTotals>? restored = settings.Get(setting);
        // A record is restored only when its version matches and both the period start and totals
        // are present. Any other format or partial record is discarded and a fresh period starts,
        // so formats are never mixed.
        if (restored is { Version: UsageTotalsData<TTotals>.CurrentVersion, Totals: { } totals, PeriodStart: { } periodStart })
        {
            _periodStart = periodStart;
            _totals = totals;
        }
        else
        {
            // Nothing usable persisted: start a fresh period now.
            _periodStart = timeProvider.GetUtcNow();
            _totals = emptyTotals;
        }

        // The timer starts disarmed, and only Update arms it. It is created after every field is
        // set because its callback takes the lock and reads the totals.
        _saveTimer = timeProvider.CreateTimer(
            _ => SavePending(),
            null,
            Timeout.InfiniteTimeSpan,
            Timeout.InfiniteTimeSpan);
    }

    /// <summary>
    /// Gets the totals accumulated since the period started.
    /// </summary>
    public TTotals Totals
    {
        get
        {
            using Lock.Scope scope = _lock.EnterScope();
            return _totals;
        }
    }

    /// <summary>
    /// Updates the accumulated totals and schedules them to be persisted.
    /// </summary>
    /// <param name="update">Produces the new totals from the current totals.</param>
    public void Update(Func<TTotals, TTotals> update)
    {
        using Lock.Scope scope = _lock.EnterScope();
        if (_isDisposed)
        {
            return;
        }

        // The delegate runs with the lock held, so other callers and the save timer wait for it.
        // It must return new totals rather than mutate them, because the same empty instance is
        // reassigned after every handoff.
        _totals = update(_totals);
        _isSavePending = true;
        // Each change restarts the one-shot delay, so a burst of updates is persisted once,
        // SaveDelay after the last change.
        _saveTimer.Change(SaveDelay, Timeout.InfiniteTimeSpan);
    }

    /// <summary>
    /// Takes the accumulated totals, builds a summary from them and the accumulated period, and resets to empty.
    /// </summary>
    /// <typeparam name="TSummary">The type of the summary, which returns <see langword="null"/> when it is not warranted.</typeparam>
    /// <param name="createSummary">Produces the summary from the accumulated totals and the accumulated period.</param>
    /// <returns>The summary, or <see langword="null"/> when there is nothing to report or the summary is not warranted.</returns>
    public TSummary? TryTakeAndReset<TSummary>(Func<TTotals, TimeSpan, TSummary> createSummary)
        where TSummary : class
    {
        using Lock.Scope scope = _lock.EnterScope();
        // With nothing accumulated, the period is not reset and nothing is saved, so the next
        // summary still covers the whole time since the last handoff.
        if (_totals.IsEmpty)
        {
            return null;
        }

        DateTimeOffset timestamp = _timeProvider.GetUtcNow();
        // The clamp keeps the duration non-negative when the clock steps back or a restored period
        // start lies in the future.
        TimeSpan duration = timestamp > _periodStart
            ? timestamp - _periodStart
            : TimeSpan.Zero;

        // The totals are reset even when the summary comes back null. If createSummary throws, the
        // reset below does not happen and the totals and period stay as they were.
        TSummary? summary = createSummary(_totals, duration);

        // The totals have been handed off, so reset the accumulation and start a new period.
        _totals = _emptyTotals;
        _periodStart = timestamp;
        // The reset is saved at once so that a restart after the handoff does not report the same
        // totals again. Saving also cancels any pending timed save.
        SaveLocked();

        return summary;
    }

    /// <inheritdoc />
    public void Dispose()
    {
        using Lock.Scope scope = _lock.EnterScope();
        if (_isDisposed)
        {
            return;
        }

        // This is set before the final save so that any later Update is ignored.
        _isDisposed = true;

        // Persist any accumulated change that has not reached its save yet.
        if (_isSavePending)
        {
            SaveLocked();
        }

        _saveTimer.Dispose();
    }

    /// <summary>
    /// Persists the accumulated totals once the save delay has elapsed.
    /// </summary>
    private void SavePending()
    {
        using Lock.Scope scope = _lock.EnterScope();
        // The callback can still run after a save has already happened or after disposal; the flag
        // check makes it a no-op then.
        if (_isSavePending && !_isDisposed)
        {
            SaveLocked();
        }
    }

    /// <summary>
    /// Persists the totals and period. Must be called with the lock held.
    /// </summary>
    private void SaveLocked()
    {
        _isSavePending = false;
        // The timer is disarmed because these totals are now persisted; a callback already queued
        // finds nothing pending.
        _saveTimer.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        _settings.Set(_setting, new UsageTotalsData<TTotals>
        {
            PeriodStart = _periodStart,
            Totals = _totals,
        });
    }
}
