using Obvoto.BaseClasses.WinUI.DataTypes;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
///     Polymorphic item type for separators (e.g. <see cref="SidebarEntry"/>).
/// </summary>
public partial class SidebarSeparatorItem : SidebarItem
{
    /// <summary>
    /// A separator carries no state beyond this type tag.
    /// </summary>
    public override NavigationViewItemType Type => NavigationViewItemType.Separator;
}
