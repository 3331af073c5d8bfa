using System.Collections;
using System.Collections.Specialized;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>
/// A list of <see cref="IGroupableItem"/>s shown in groups of the same <see cref="IGroupableItem.GroupName"/>;
/// the groups follow the source's changes.
/// </summary>
public partial class GroupedListView : ListView
{
    private INotifyCollectionChanged? _itemSource;

    public GroupedListView()
    {
        SelectionChanged += OnSelectionChanged;
    }

    /// <summary>The items to group; a collection of <see cref="IGroupableItem"/>s.</summary>
    public INotifyCollectionChanged? ItemSource
    {
        get => _itemSource;
        set
        {
            if (_itemSource is not null)
            {
                _itemSource.CollectionChanged -= OnItemSourceChanged;
            }
            _itemSource = value;
            if (_itemSource is not null)
            {
                _itemSource.CollectionChanged += OnItemSourceChanged;
            }
            Regroup();
        }
    }

    /// <summary>Keeps the groups in the order their first items have in the source; otherwise they are sorted by name.</summary>
    public bool PreserveGroupOrder { get; set; }

    /// <summary>Closes the flyout the list is shown in once an item is selected.</summary>
    public bool CloseParentFlyoutOnSelection { get; set; }

    private void OnItemSourceChanged(object? sender, NotifyCollectionChangedEventArgs e) => Regroup();

    private void Regroup()
    {
        var selected = SelectedItem;
        var items = (_itemSource as IEnumerable)?.OfType<IGroupableItem>() ?? [];
        var groups = items.GroupBy(item => item.GroupName).Select(group => new ItemGroup(group.Key, group));
        if (!PreserveGroupOrder)
        {
            groups = groups.OrderBy(group => group.Key, StringComparer.CurrentCulture);
        }
        ItemsSource = new CollectionViewSource { IsSourceGrouped = true, Source = groups.ToList() }.View;
        if (selected is not null)
        {
            SelectedItem = selected;
        }
    }

    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!CloseParentFlyoutOnSelection || e.AddedItems.Count == 0)
        {
            return;
        }
        for (DependencyObject? parent = this; parent is not null; parent = VisualTreeHelper.GetParent(parent))
        {
            if (parent is FlyoutPresenter presenter && presenter.Parent is Popup popup)
            {
                popup.IsOpen = false;
                return;
            }
        }
    }

    /// <summary>The items of one group; <see cref="Key"/> is the group's name.</summary>
    public sealed class ItemGroup(string key, IEnumerable<IGroupableItem> items) : List<IGroupableItem>(items)
    {
        public string Key { get; } = key;
    }
}
