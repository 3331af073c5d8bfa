/*
 * Adds IsEmpty to any sequence; Any() stops at the first element.
 */
namespace Obvoto.WaveLink.DataTypes;

internal static class CollectionHelper
{
    public static bool IsEmpty<T>(this IEnumerable<T> collection)
    {
        return !collection.Any();
    }
}
