using System.Collections.Generic;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// Exposes the selectable children of a sidebar group so the enclosing sidebar
/// can manage selection highlights without reaching into the group's internal state.
/// </summary>
public interface ISidebarSelectableGroup
{
    /// <summary>
    /// An empty sequence leaves the sidebar nothing to highlight inside this group.
    /// </summary>
    IEnumerable<SidebarSelectableItem> SelectableChildren { get; }
}
