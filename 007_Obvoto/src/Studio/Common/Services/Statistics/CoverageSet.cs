namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// Deduplicates intervals over a progressing timeline so that overlapping shared logical state is not counted more
/// than once.
/// </summary>
internal sealed class CoverageSet
{
    /// <summary>
    /// How far back from the latest recorded end coverage is kept, one week.
    /// </summary>
    public static readonly TimeSpan Horizon = TimeSpan.FromDays(7);

    /// <summary>
    /// The deduplicated coverage, disjoint and sorted, as UTC ticks.
    /// </summary>
    private readonly List<(long Start, long End)> _ranges = [];

    /// <summary>
    /// Gets the number of disjoint ranges currently held.
    /// </summary>
    public int RangeCount => _ranges.Count;

    /// <summary>
    /// Records an interval and returns the parts of it that are new.
    /// </summary>
    /// <param name="start">The inclusive start.</param>
    /// <param name="end">The exclusive end.</param>
    /// <returns>The new parts in time order, empty when the interval adds nothing.</returns>
    public List<(DateTimeOffset Start, DateTimeOffset End)> Add(DateTimeOffset start, DateTimeOffset end)
    {
        List<(DateTimeOffset Start, DateTimeOffset End)> gaps = [];
        long startTicks = start.UtcTicks;
        long endTicks = end.UtcTicks;
        if (endTicks <= startTicks)
        {
            return gaps;
        }

        long cursor = startTicks;
        int index = 0;

        // Everything that ends before the interval starts cannot touch it.
        while (index < _ranges.Count && _ranges[index].End < startTicks)
        {
            index++;
        }

        int firstOverlap = index;
        long mergedStart = startTicks;
        long mergedEnd = endTicks;

        // Every range that overlaps the interval or touches it end to end is absorbed.
        while (index < _ranges.Count && _ranges[index].Start <= endTicks)
        {
            (long Start, long End) range = _ranges[index];
            // Any space between the covered prefix and the next range is coverage not seen before.
            // For example, with [10,20) and [30,40) held, adding [15,35) returns [20,30) and
            // merges everything into [10,40).
            if (range.Start > cursor)
            {
                gaps.Add((Instant(cursor), Instant(range.Start)));
            }

            cursor = Math.Max(cursor, range.End);
            mergedStart = Math.Min(mergedStart, range.Start);
            mergedEnd = Math.Max(mergedEnd, range.End);
            index++;
        }

        if (cursor < endTicks)
        {
            gaps.Add((Instant(cursor), Instant(endTicks)));
        }

        // When nothing overlaps, no range is removed and the insert at firstOverlap keeps the list
        // sorted and disjoint.
        _ranges.RemoveRange(firstOverlap, index - firstOverlap);
        _ranges.Insert(firstOverlap, (mergedStart, mergedEnd));
        // Ranges ending more than Horizon before this merged end are dropped. An interval later
        // added that far back counts as new again.
        Prune(mergedEnd - Horizon.Ticks);
        return gaps;
    }

    /// <summary>
    /// Drops every range that ends before an instant.
    /// </summary>
    /// <param name="before">The UTC ticks before which ranges are dropped.</param>
    private void Prune(long before)
    {
        int index = 0;
        while (index < _ranges.Count && _ranges[index].End < before)
        {
            index++;
        }

        if (index > 0)
        {
            _ranges.RemoveRange(0, index);
        }
    }

    /// <summary>
    /// Gets an instant from UTC ticks.
    /// </summary>
    /// <param name="utcTicks">The UTC ticks.</param>
    /// <returns>The offset zero instant.</returns>
    private static DateTimeOffset Instant(long utcTicks) => new(utcTicks, TimeSpan.Zero);
}
