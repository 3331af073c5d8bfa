namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Sort comparer for <see cref="ShortcutBindingViewModel"/> rows, ordering by the selected column
/// and direction.
/// </summary>
internal sealed class ShortcutBindingViewModelComparer : IComparer<ShortcutBindingViewModel>
{
    private ShortcutSortColumn m_Column;
    private bool m_Descending;

    public ShortcutBindingViewModelComparer(ShortcutSortColumn column, bool descending)
    {
        m_Column = column;
        m_Descending = descending;
    }

    public int Compare(ShortcutBindingViewModel left, ShortcutBindingViewModel right)
    {
        if (ReferenceEquals(left, right))
        {
            return 0;
        }

        // A null row sorts before any non-null row, and this is checked before the direction flip,
        // so descending order leaves it first.
        if (left is null)
        {
            return -1;
        }

        if (right is null)
        {
            return 1;
        }

        // Rows without an assigned shortcut always sort to the bottom, regardless of the
        // selected column or direction.
        bool leftEmpty = left.AssignedActionId is null;
        bool rightEmpty = right.AssignedActionId is null;
        if (leftEmpty != rightEmpty)
        {
            return leftEmpty ? 1 : -1;
        }

        int comparison = string.Compare(GetSortKey(left), GetSortKey(right), StringComparison.CurrentCultureIgnoreCase);
        // Only the key comparison is negated, so null rows and unassigned rows keep their places
        // in either direction.
        return m_Descending ? -comparison : comparison;
    }

    private string GetSortKey(ShortcutBindingViewModel binding)
    {
        // An unrecognised column gives every row the same empty key, so only the unassigned-last
        // rule still orders them.
        return m_Column switch
        {
            ShortcutSortColumn.Device => binding.DeviceSortKey,
            ShortcutSortColumn.Action => binding.ActionSortKey,
            ShortcutSortColumn.Shortcut => binding.ShortcutSortKey,
            _ => string.Empty,
        };
    }
}
