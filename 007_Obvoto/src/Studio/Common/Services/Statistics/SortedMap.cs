namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// Ordinal-sorted dictionary helpers for deterministic year-file output and subkey comparison.
/// </summary>
internal static class SortedMap
{
    /// <summary>
    /// Returns the map re-keyed ordinally: the same instance when already ordinal, otherwise an
    /// ordinal copy (an empty ordinal map for null) — callers assign the result back.
    /// </summary>
    public static SortedDictionary<string, TValue>? Ordinal<TValue>(SortedDictionary<string, TValue>? map) =>
        map is not null && map.Comparer == StringComparer.Ordinal
            ? map
            : map is null
                ? new SortedDictionary<string, TValue>(StringComparer.Ordinal)
                : new SortedDictionary<string, TValue>(map, StringComparer.Ordinal);
}
