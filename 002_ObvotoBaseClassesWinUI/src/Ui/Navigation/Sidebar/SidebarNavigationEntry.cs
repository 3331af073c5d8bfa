/*
 * A selectable sidebar navigation entry that keeps two child lists: Children holds the desired
 * children, and ListedChildren holds the ones exposed for selection and listing. The
 * composed-group interface reads Children as its desired list and rebuilds ListedChildren from it.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// General <see cref="SidebarEntry"/> implementing <see cref="ISidebarSelectableGroup"/>.
/// </summary>
public partial class SidebarNavigationEntry : SidebarSelectableItem, ISidebarComposedGroup
{
    public Guid Id { get; } = Guid.NewGuid();

    public required INavigationContext Context { get; init; }

    [ObservableProperty]
    public required partial string Title { get; set; }

    [ObservableProperty]
    public partial bool IsEnabled { get; set; } = true;

    public ObservableCollection<SidebarNavigationEntry> Children { get; } = [];

    public ObservableCollection<SidebarNavigationEntry> ListedChildren { get; private set; } = [];

    IEnumerable<SidebarSelectableItem> ISidebarSelectableGroup.SelectableChildren => ListedChildren;

    IReadOnlyList<SidebarSelectableItem> ISidebarComposedGroup.DesiredChildren => Children;

    System.Collections.IList ISidebarComposedGroup.ListedChildren => ListedChildren;

    void ISidebarComposedGroup.ResetListedChildren()
    {
        // A new collection is copied from Children in the same order and swapped in, rather than
        // refilling the existing one, so later edits to Children do not reach it.
        var children = new ObservableCollection<SidebarNavigationEntry>();
        foreach (var child in Children)
            children.Add(child);

        ListedChildren = children;
    }
}
