using System.Collections.ObjectModel;

using Obvoto.BaseClasses.WinUI.Wrappers;

using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.FlatSiblingGroup
{
    /// <summary>
    /// Shared presentation logic for groups that render children as siblings of the group
    /// directly inside the navigation list (i.e. <c>DisplayMode.AsSiblings</c>).
    /// </summary>
    public static class FlatSiblingGroupPresenter
    {
        /// <summary>
        /// Propagates the given visibility to every child of the group.
        /// </summary>
        public static void PropagateVisibility<TChild>(System.Collections.Generic.IEnumerable<TChild> children, bool visible) where TChild : INavigationGroupChildItem
        {
            // Only the flag is set; adding or removing children from the list is handled
            // elsewhere.
            foreach (TChild child in children)
                child.IsVisibleAsSibling = visible;
        }

        /// <summary>
        /// Schedules a one-shot dispatcher callback that realizes the parent's <see cref="INavigationGroupItem{TChild}.SubItems"/>
        /// and splices them directly after the parent in <paramref name="navigationItems"/>.
        /// No-op if the parent is no longer in the collection.
        /// </summary>
        public static void RealizeAndInsertAfterParent<TItem, TGroup, TChild>(IDispatcherQueueWrapper dispatcherQueue, ObservableCollection<TItem> navigationItems, TGroup parent, System.Action<TGroup> afterRealize = null)
            where TGroup : TItem, INavigationGroupItem<TChild>
            where TChild : TItem, INavigationGroupChildItem
        {
            // The callback runs later at low priority, so the collection may have changed by then;
            // the parent's index is looked up inside the callback rather than captured now.
            dispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
            {
                int parentIndex = navigationItems.IndexOf(parent);
                // The parent was removed before the callback ran, so nothing is realized or
                // inserted.
                if (parentIndex < 0)
                    return;

                // Realization happens only after the parent is confirmed present, so a removed
                // group never realizes its children.
                parent.RealizeSubItems();
                afterRealize?.Invoke(parent);

                // Example: parent at index 3 with new children A and B gives A at 4 and B at 5,
                // keeping the sub-items' order directly under the parent.
                int insertAt = parentIndex + 1;
                foreach (TChild child in parent.SubItems)
                {
                    // A child that is already in the list keeps its position; continue inserting
                    // after it instead of splicing the same instance into a second slot.
                    int existing = navigationItems.IndexOf(child);
                    if (existing >= 0)
                    {
                        // Later new children go after this existing one, so the sub-item order is
                        // kept relative to children already listed.
                        insertAt = existing + 1;
                        continue;
                    }
                    navigationItems.Insert(insertAt++, child);
                }
            });
        }

        /// <summary>
        /// Counts how many of <paramref name="children"/> are realized and present in <paramref name="navigationItems"/>.
        /// </summary>
        public static int CountRealizedChildrenPresent<TItem, TChild>(ObservableCollection<TItem> navigationItems, System.Collections.Generic.IEnumerable<TChild> children)
            where TChild : TItem, INavigationGroupChildItem
        {
            // This is a linear Contains per child, so the cost is children times list length.
            return System.Linq.Enumerable.Count(children, child => navigationItems.Contains(child));
        }

        /// <summary>
        /// Returns the children in <paramref name="snapshot"/> when it contains no group; otherwise an empty list.
        /// </summary>
        public static System.Collections.Generic.IReadOnlyList<TChild> ExtractOrphanedChildren<TItem, TGroup, TChild>(System.Collections.Generic.IEnumerable<TItem> snapshot)
            where TGroup : TItem, INavigationGroupItem<TChild>
            where TChild : TItem, INavigationGroupChildItem
        {
            // A List is reused as is; any other sequence is copied once so it is enumerated only
            // once for both type checks.
            System.Collections.Generic.List<TItem> items = snapshot as System.Collections.Generic.List<TItem> ?? System.Linq.Enumerable.ToList(snapshot);
            bool hasGroup = System.Linq.Enumerable.Any(System.Linq.Enumerable.OfType<TGroup>(items));
            // If any group is in the snapshot, its children are not treated as orphans, and an
            // empty list is returned.
            return hasGroup ? new System.Collections.Generic.List<TChild>() : System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<TChild>(items));
        }
    }
}
