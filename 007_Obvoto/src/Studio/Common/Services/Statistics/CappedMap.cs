namespace Obvoto.Studio.Common.Services.Statistics;

/// <summary>
/// Helpers for maps that are capped at a fixed number of entries, evicting the smallest entry when full.
/// </summary>
internal static class CappedMap
{
    /// <summary>
    /// The most entries a capped map is allowed to hold.
    /// </summary>
    public const int Capacity = 25;

    /// <summary>
    /// Gets the value for a key, evicting the smallest entry when a new key would exceed the capacity.
    /// </summary>
    /// <typeparam name="TValue">The type of the mapped value.</typeparam>
    /// <param name="map">The map.</param>
    /// <param name="key">The key.</param>
    /// <param name="create">Creates the value for a key that is not present.</param>
    /// <param name="value">The magnitude of a value, used to pick the eviction candidate.</param>
    /// <returns>The existing value, or the newly created one.</returns>
    public static TValue GetOrAdd<TValue>(
        Dictionary<string, TValue> map,
        string key,
        Func<TValue> create,
        Func<TValue, long> value)
    {
        if (map.TryGetValue(key, out TValue? existing))
        {
            return existing;
        }

        // Only a key that is not yet present can grow the map; existing keys returned above, so
        // Count never exceeds Capacity.
        if (map.Count >= Capacity)
        {
            // The entry with the smallest magnitude is evicted. Ties are broken by ordinal key so
            // the choice does not depend on dictionary order.
            string evicted = map
                .OrderBy(entry => value(entry.Value))
                .ThenBy(entry => entry.Key, StringComparer.Ordinal)
                .First()
                .Key;
            map.Remove(evicted);
        }

        TValue created = create();
        map[key] = created;
        return created;
    }

    /// <summary>
    /// Adds an amount under a key, evicting the smallest existing entry when a new key would exceed the capacity.
    /// </summary>
    /// <param name="map">The map.</param>
    /// <param name="key">The key.</param>
    /// <param name="amount">The amount to add.</param>
    public static void Add(Dictionary<string, int> map, string key, int amount)
    {
        int existing = map.TryGetValue(key, out int value) ? value : 0;
        // A key present with a zero count is handled like a new one, so a full map evicts before
        // the key is written.
        if (existing == 0 && map.Count >= Capacity)
        {
            string evicted = map
                .OrderBy(entry => entry.Value)
                .ThenBy(entry => entry.Key, StringComparer.Ordinal)
                .First()
                .Key;
            map.Remove(evicted);
        }

        map[key] = existing + amount;
    }
}
