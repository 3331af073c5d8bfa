namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// A contiguous stretch of one local calendar day.
/// </summary>
/// <param name="Date">The local date the stretch belongs to.</param>
/// <param name="Start">The instant the stretch starts.</param>
/// <param name="End">The instant the stretch ends.</param>
/// <param name="Seconds">The length, rounded to whole seconds.</param>
internal readonly record struct DayPart(DateOnly Date, DateTimeOffset Start, DateTimeOffset End, long Seconds);

/// <summary>
/// Splits an interval at local midnight and attributes time by local hour of week.
/// </summary>
internal static class LocalTimeSplitter
{
    /// <summary>
    /// The number of ticks in a minute.
    /// </summary>
    private static readonly long _ticksPerMinute = TimeSpan.FromMinutes(1).Ticks;

    /// <summary>
    /// The number of ticks in half a minute.
    /// </summary>
    private static readonly long _halfMinuteTicks = TimeSpan.FromSeconds(30).Ticks;

    /// <summary>
    /// Gets the local calendar date of an instant.
    /// </summary>
    /// <param name="instant">The instant.</param>
    /// <param name="zone">The zone.</param>
    /// <returns>The local date.</returns>
    public static DateOnly LocalDate(DateTimeOffset instant, TimeZoneInfo zone) =>
        DateOnly.FromDateTime(TimeZoneInfo.ConvertTime(instant, zone).DateTime);

    /// <summary>
    /// Splits a half open interval into stretches, never crossing local midnight, in time order.
    /// </summary>
    /// <param name="start">The inclusive start.</param>
    /// <param name="end">The exclusive end.</param>
    /// <param name="zone">The zone.</param>
    /// <returns>The stretches in time order, empty when <paramref name="end"/> does not follow
    /// <paramref name="start"/>.</returns>
    public static List<DayPart> SplitAtMidnight(
        DateTimeOffset start,
        DateTimeOffset end,
        TimeZoneInfo zone)
    {
        List<DayPart> parts = [];
        if (end <= start)
        {
            return parts;
        }

        long previous = 0;
        DateTimeOffset cursor = start;
        while (cursor < end)
        {
            DateTimeOffset midnight = NextLocalMidnight(cursor, zone);
            DateTimeOffset boundary = midnight < end ? midnight : end;
            // Seconds are rounded on the running total from start, and each part takes the
            // difference. This way the parts always sum to the rounded whole. For example, 0.6 s
            // and 0.6 s give parts 1 and 0 (total 1), not 1 and 1.
            long seconds = RoundToSeconds(boundary - start);
            parts.Add(new DayPart(LocalDate(cursor, zone), cursor, boundary, seconds - previous));
            previous = seconds;
            cursor = boundary;
        }

        return parts;
    }

    /// <summary>
    /// Walks each whole minute of a span on the one minute grid, yielding each minute's local year, hour of
    /// week, and instant.
    /// </summary>
    /// <param name="start">The inclusive start.</param>
    /// <param name="end">The exclusive end.</param>
    /// <param name="zone">The zone the grid is taken on.</param>
    /// <returns>The minute buckets, empty when <paramref name="end"/> does not follow <paramref name="start"/>.</returns>
    public static IEnumerable<(int IsoYear, int Bucket, DateTimeOffset Instant)> MinutesByHourOfWeek(
        DateTimeOffset start,
        DateTimeOffset end,
        TimeZoneInfo zone)
    {
        // A minute is attributed when its midpoint falls in the span.
        long firstMinute = CeilingDivide(start.UtcTicks - _halfMinuteTicks, _ticksPerMinute);
        long lastMinute = CeilingDivide(end.UtcTicks - _halfMinuteTicks, _ticksPerMinute);
        for (long minute = firstMinute; minute < lastMinute; minute++)
        {
            DateTimeOffset instant = new(minute * _ticksPerMinute, TimeSpan.Zero);
            // Conversion happens at the midpoint, the same point that decided attribution, so the
            // bucket matches the rule that counted the minute.
            DateTimeOffset local = TimeZoneInfo.ConvertTime(
                instant.AddTicks(_halfMinuteTicks),
                zone);
            // Year and bucket both come from the local midpoint. Monday 00:xx maps to 0 and Sunday
            // 23:xx to (0 + 6) % 7 * 24 + 23 = 167.
            yield return (local.Year, HourOfWeek(local.DateTime), instant);
        }
    }

    /// <summary>
    /// Gets the hour of week of a local wall clock time, with Monday zero. Bucketing is by wall time throughout: a
    /// local day that contains a DST transition still maps its hours by wall clock.
    /// </summary>
    /// <param name="local">The local wall clock time.</param>
    /// <returns>The hour of week from zero to one hundred and sixty seven.</returns>
    public static int HourOfWeek(DateTime local) =>
        ((int)local.DayOfWeek + 6) % 7 * 24 + local.Hour;

    /// <summary>
    /// Gets the resolved instant that starts a local date. The wall clock is walked forward a minute at a time
    /// through any invalid span a daylight transition leaves at a non midnight start, then the interpretation of an
    /// ambiguous wall clock is chosen by the larger offset.
    /// </summary>
    /// <param name="date">The local date.</param>
    /// <param name="zone">The zone.</param>
    /// <returns>The instant, carrying the offset in effect there.</returns>
    public static DateTimeOffset LocalDayStart(DateOnly date, TimeZoneInfo zone)
    {
        DateTime wall = date.ToDateTime(TimeOnly.MinValue);
        // A midnight inside a spring-forward gap does not exist. Walking forward one minute at a
        // time reaches the first valid wall time, for example 01:00 when clocks jump from 00:00.
        // The loop ends because the gap is finite.
        while (zone.IsInvalidTime(wall))
        {
            wall = wall.AddMinutes(1);
        }

        // The larger offset gives the earlier UTC instant, so a repeated midnight resolves to its
        // first occurrence and the day starts as early as possible.
        TimeSpan offset = zone.IsAmbiguousTime(wall)
            ? Max(zone.GetAmbiguousTimeOffsets(wall))
            : zone.GetUtcOffset(wall);
        return new DateTimeOffset(wall, offset);
    }

    /// <summary>
    /// Gets the instant a local day ends, which is where the next local day starts.
    /// </summary>
    /// <param name="instant">An instant within the day.</param>
    /// <param name="zone">The zone.</param>
    /// <returns>The resolved next midnight.</returns>
    public static DateTimeOffset NextLocalMidnight(DateTimeOffset instant, TimeZoneInfo zone) =>
        LocalDayStart(LocalDate(instant, zone).AddDays(1), zone);

    /// <summary>
    /// Rounds a duration to whole seconds, with midpoints away from zero.
    /// </summary>
    /// <param name="time">The duration.</param>
    /// <returns>The whole seconds.</returns>
    public static long RoundToSeconds(TimeSpan time) =>
        (long)Math.Round(time.TotalSeconds, MidpointRounding.AwayFromZero);

    /// <summary>
    /// Gets the larger of the offsets of an ambiguous wall clock time.
    /// </summary>
    /// <param name="offsets">Both offsets.</param>
    /// <returns>The larger offset.</returns>
    private static TimeSpan Max(TimeSpan[] offsets)
    {
        // This is only called with the offsets of an ambiguous time, which always have at least
        // two entries.
        TimeSpan max = offsets[0];
        foreach (TimeSpan offset in offsets)
        {
            if (offset > max)
            {
                max = offset;
            }
        }

        return max;
    }

    /// <summary>
    /// Divides two integers rounding up, so a grid point on which a minute starts belongs to that minute.
    /// </summary>
    /// <param name="value">The dividend.</param>
    /// <param name="divisor">The divisor, positive.</param>
    /// <returns>The ceiling of the quotient.</returns>
    private static long CeilingDivide(long value, long divisor) =>
        (value + divisor - 1) / divisor;
}
