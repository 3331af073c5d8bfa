namespace Obvoto.Studio.ViewModels.Navigation;

/// <summary>
/// Компаратор сортировки колонок таблицы шорткатов. Сначала строки с назначенным
/// действием, затем — по выбранному ключу и направлению; группировка по назначенности
/// в обоих направлениях одинаковая, направление меняет только порядок внутри групп.
/// </summary>
internal sealed class ShortcutBindingViewModelComparer : IComparer<ShortcutBindingViewModel>
{
    private readonly ShortcutSortColumn column;
    private readonly bool descending;

    public ShortcutBindingViewModelComparer(ShortcutSortColumn column, bool descending)
    {
        this.column = column;
        this.descending = descending;
    }

    public int Compare(ShortcutBindingViewModel? left, ShortcutBindingViewModel? right)
    {
        // Null rows sort first in both directions, because the direction is only applied to the
        // key comparison below.
        if (ReferenceEquals(left, right)) return 0;
        if (left is null) return -1;
        if (right is null) return 1;

        var leftIsWaiting = left.AssignedActionId is null;
        var rightIsWaiting = right.AssignedActionId is null;
        if (leftIsWaiting != rightIsWaiting)
        {
            // Rows with no assigned action always sort after assigned ones, and the direction does
            // not reverse this grouping.
            return leftIsWaiting ? 1 : -1;
        }

        var comparison = string.Compare(GetSortKey(left), GetSortKey(right), StringComparison.CurrentCultureIgnoreCase);
        // Negating the result reverses only the order inside each group, so waiting rows stay at
        // the bottom when descending.
        return descending ? -comparison : comparison;
    }

    private string GetSortKey(ShortcutBindingViewModel binding)
    {
        return column switch
        {
            ShortcutSortColumn.Device => binding.DeviceSortKey,
            ShortcutSortColumn.Action => binding.ActionSortKey,
            ShortcutSortColumn.Shortcut => binding.ShortcutSortKey,
            _ => string.Empty
        };
    }
}
