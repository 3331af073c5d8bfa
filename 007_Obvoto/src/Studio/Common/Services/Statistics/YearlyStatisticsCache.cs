using System.Collections.Generic;

namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// Caches yearly statistics per year, loading them from the store on demand and saving only changed years.
/// </summary>
internal sealed class YearlyStatisticsCache(YearlyStatisticsStore store, TimeProvider timeProvider, string appVersion)
{
    // Unreadable year files are re-read from disk at most once per this delay.
    public static readonly TimeSpan UnreadableRetryDelay = TimeSpan.FromMinutes(1);

    private readonly Dictionary<int, YearState> _years = [];
    // Serializes year-file loads so an off-thread Preload can't race a Get loading the same year.
    private readonly Lock _loadLock = new();
    private readonly Dictionary<int, YearFile> _files = [];

    private YearlyStatisticsStore _store = store;
    private TimeProvider _timeProvider = timeProvider;
    private string _appVersion = appVersion;

    private TimeZoneInfo Zone => _timeProvider.LocalTimeZone;

    /// <summary>
    /// Prefetch a year's file (a direct read, thread-safe) so the next Get is a cache hit.
    /// </summary>
    public void Preload(int year)
    {
        Load(year);
    }

    /// <summary>
    /// The statistics for a year, loading on demand; null when the year's file is unavailable.
    /// </summary>
    public YearlyStatistics? Get(int year, DateTimeOffset dataTime)
    {
        // Reload when the year is uncached or its unreadable-file retry time has passed; a year
        // that loaded is never reloaded here.
        if (!_years.TryGetValue(year, out var state) || state.RetryAt is { } retryAt && retryAt <= _timeProvider.GetUtcNow())
        {
            state = LoadState(year); _years[year] = state;
        }
        var statistics = state.Statistics;
        if (statistics is null)
        {
            return null;
        }
        var dataDay = ToLocalSeconds(dataTime);
        // This is the year of the local day, not of the UTC instant.
        if (dataDay.Year != year)
        {
            // Data time is outside the requested year: use the start of that year instead.
            dataDay = ToLocalSeconds(LocalTimeSplitter.LocalDayStart(new DateOnly(year, 1, 1), Zone));
        }
        // CollectingSince only ever moves earlier, never later.
        if (statistics.CollectingSince is not { } since || dataDay < since)
        {
            statistics.CollectingSince = dataDay;
        }
        // The caller may change the returned statistics, so mark the year for saving.
        state.IsDirty = true;
        return statistics;
    }

    /// <summary>
    /// Writes only changed year buckets, skipping clean or unavailable years.
    /// </summary>
    public void SaveChanged()
    {
        foreach (var state in _years.Values)
        {
            if (!state.IsDirty)
            {
                continue;
            }
            if (state.Statistics is not { } statistics)
            {
                continue;
            }
            // The first version is stamped once, on the year's first save; the last is overwritten
            // on every save.
            statistics.AppVersionFirst ??= _appVersion;
            statistics.AppVersionLast = _appVersion;
            _store.Save(statistics);
            // Cleared only after Save returns; if Save throws, this year stays dirty and the later
            // years in the loop are not written.
            state.IsDirty = false;
        }
    }

    private YearState LoadState(int year)
    {
        var file = Load(year);
        // New or replaced files start an empty year; an unreadable one yields no statistics until
        // its retry time, and any other state yields none with no retry.
        return file.State switch
        {
            YearFileState.Loaded => new YearState(file.Statistics),
            YearFileState.New or YearFileState.Replaced => new YearState(new YearlyStatistics { Year = year }),
            YearFileState.Unreadable => new YearState(null) { RetryAt = _timeProvider.GetUtcNow() + UnreadableRetryDelay },
            _ => new YearState(null),
        };
    }

    private YearFile Load(int year)
    {
        lock (_loadLock)
        {
            // Reuse a prior load; unreadable results are not cached so they can be retried.
            if (_files.TryGetValue(year, out var file))
            {
                return file;
            }
            file = _store.Load(year);
            if (file.State != YearFileState.Unreadable)
            {
                _files[year] = file;
            }
            return file;
        }
    }

    private DateTimeOffset ToLocalSeconds(DateTimeOffset instant)
    {
        var local = TimeZoneInfo.ConvertTime(instant, Zone);
        // Drops sub-second ticks after converting to the local zone, so 10:15:30.750 becomes
        // 10:15:30.
        return local.AddTicks(-(local.Ticks % TimeSpan.TicksPerSecond));
    }

    private sealed class YearState(YearlyStatistics? statistics)
    {
        public YearlyStatistics? Statistics { get; } = statistics;
        public bool IsDirty
        {
            get; set;
        }
        public DateTimeOffset? RetryAt
        {
            get; init;
        }
    }
}
