/*
 * Shows a navigation group's children as flat siblings directly after the group in one shared
 * ObservableCollection. Visibility is pushed down to each child. Insertion runs later on the
 * dispatcher queue, so the collection is checked again at that point. The two query helpers count
 * which children are present and pick out children that have no group in a snapshot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Microsoft.UI.Dispatching;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.FlatSiblingGroup;

// Helpers for navigation groups whose children are shown as flat siblings after the group item.
// Sub items are realized on demand and inserted through the dispatcher queue at low priority.
public static class FlatSiblingGroupPresenter
{
	public static void PropagateVisibility<TChild>(IEnumerable<TChild> children, Boolean visible) where TChild : INavigationGroupChildItem
	{
		foreach (TChild child in children)
		{
			child.IsVisibleAsSibling = visible;
		}
	}

	public static void RealizeAndInsertAfterParent<TItem, TGroup, TChild>(IDispatcherQueueWrapper dispatcherQueue, ObservableCollection<TItem> navigationItems, TGroup parent, Action<TGroup>? afterRealize = null, Action<Exception>? onInsertFault = null)
		where TGroup : TItem, INavigationGroupItem<TChild>
		where TChild : TItem, INavigationGroupChildItem
	{
		_ = dispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () =>
		{
			// The parent is looked up when the queued work runs, not when it is enqueued. If it
			// was removed in the meantime, nothing is realized or inserted.
			Int32 parentIndex = navigationItems.IndexOf(parent);
			if (parentIndex < 0)
			{
				return;
			}
			parent.RealizeSubItems();
			// This callback runs outside the try, so its exceptions are never passed to
			// onInsertFault.
			afterRealize?.Invoke(parent);
			try
			{
				Int32 nextIndex = parentIndex + 1;
				foreach (TChild child in parent.SubItems)
				{
					Int32 existingIndex = navigationItems.IndexOf(child);
					if (existingIndex >= 0)
					{
						// A child that is already present moves the insert point to just after it,
						// which keeps SubItems order. Example: [A, G, C1, B] with SubItems C1, C2:
						// C1 sits at 2, so C2 goes in at 3, giving [A, G, C1, C2, B].
						nextIndex = existingIndex + 1;
						continue;
					}
					navigationItems.Insert(nextIndex++, child);
				}
			}
			catch (Exception ex) when (onInsertFault is not null)
			{
				onInsertFault(ex);
			}
		});
	}

	public static Int32 CountRealizedChildrenPresent<TItem, TChild>(ObservableCollection<TItem> navigationItems, IEnumerable<TChild> children) where TChild : TItem, INavigationGroupChildItem => children.Count(child => navigationItems.Contains(child));

	public static IReadOnlyList<TChild> ExtractOrphanedChildren<TItem, TGroup, TChild>(IEnumerable<TItem> snapshot) where TGroup : TItem, INavigationGroupItem<TChild> where TChild : TItem, INavigationGroupChildItem
	{
		List<TItem> items = snapshot as List<TItem> ?? snapshot.ToList();
		// Any group in the snapshot makes the result empty. Only a snapshot with no groups returns
		// its children.
		return items.OfType<TGroup>().Any() ? new List<TChild>() : items.OfType<TChild>().ToList();
	}
}
