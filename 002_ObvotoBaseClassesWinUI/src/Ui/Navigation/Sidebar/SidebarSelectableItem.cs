using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
///     Polymorphic item type for a regular menu item (e.g. <see cref="SidebarEntry"/>).
///     Carries the <see cref="IsSelected"/> property.
/// </summary>
public abstract partial class SidebarSelectableItem : SidebarItem
{
    /// <summary>
    /// Every selectable item uses the Item template unless a subclass overrides this again.
    /// </summary>
    public override NavigationViewItemType Type => NavigationViewItemType.Item;


    [ObservableProperty]
    public partial bool IsSelected { get; set; }


    /// <summary>
    /// The generated partial method can have only one body, so it forwards to a virtual that
    /// subclasses can override.
    /// </summary>
    partial void OnIsSelectedChanged(bool value) => OnSelectionStateChanged(value);


    /// <summary>
    ///     Hook invoked when <see cref="IsSelected"/> changes.
    /// </summary>
    protected virtual void OnSelectionStateChanged(bool isSelected)
    {
    }
}
