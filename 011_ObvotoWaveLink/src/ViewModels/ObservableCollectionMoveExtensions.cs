namespace Obvoto.WaveLink.ViewModels;

/// <summary>
/// Reordering of the mixing-table and remote-mixer lists from a drag.
/// </summary>
internal static class ObservableCollectionMoveExtensions
{
    /// <summary>
    /// Moves the item at <paramref name="oldIndex"/> to <paramref name="newIndex"/>. A drag can report
    /// indexes that no longer fit the list (it changed meanwhile) or the item's own place: then
    /// nothing moves and false is returned, so callers tell no one else of a move.
    /// </summary>
    public static bool TryMove<T>(this ObservableCollection<T> collection, int oldIndex, int newIndex)
    {
        if (oldIndex < 0 || oldIndex >= collection.Count || newIndex < 0 || newIndex >= collection.Count || oldIndex == newIndex)
        {
            return false;
        }

        collection.Move(oldIndex, newIndex);
        return true;
    }
}
