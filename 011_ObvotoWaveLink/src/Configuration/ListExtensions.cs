using Obvoto.BaseClasses.Core.Extensions;

namespace Obvoto.WaveLink.Configuration;

/// <summary>
/// Provides extension methods for lists, such as sorting items based on a provided order.
/// </summary>
public static class ListExtensions
{
    /// <summary>
    /// Sorts the items in the list based on the order of IDs provided in the `list` list.
    /// Items not found in `list` are appended to the end of the resulting list, preserving their original order.
    /// </summary>
    /// <typeparam name="T">The type of the items in the list. Must be a reference type.</typeparam>
    /// <param name="list">The list of IDs representing the desired order of items.</param>
    /// <param name="items">The list of items to sort.</param>
    /// <param name="getID">A function to extract the unique ID from an item.</param>
    /// <returns>A new list of items sorted based on the order specified in `list`. Items not in `list` are appended in their original order.</returns>
    public static List<T> GetSorted<T>(this IReadOnlyList<string> list, List<T> items, Func<T, string> getID)
        where T : class
    {
        // Duplicate IDs are dropped and IDs with no matching item are skipped. For example, order
        // [b, a, b, x] over items [a, b, c] gives [b, a, c]. Each ID does a linear search, so the
        // cost is O(ids × items).
        var sortedItems = list
            .Distinct()
            .Select(sortedID => items.FirstOrDefault(item => getID(item) == sortedID))
            .WhereNotNull()
            .ToList();

        // Add in missing inputs
        sortedItems.AddRange(items.Except(sortedItems));

        // Except uses set semantics and default equality, so duplicate items and items equal to an
        // already placed one appear only once.
        return sortedItems;
    }
}
