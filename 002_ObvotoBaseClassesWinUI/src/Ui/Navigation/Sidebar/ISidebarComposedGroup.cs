using System.Collections;
using System.Collections.Generic;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// A <see cref="ISidebarSelectableGroup"/> whose
/// <see cref="ISidebarSelectableGroup.SelectableChildren"/> is recomposed by its
/// owning <see cref="SidebarCompositionController"/> instead of being computed from
/// its own state.
/// </summary>
public interface ISidebarComposedGroup : ISidebarSelectableGroup
{
    /// <summary>
    /// The child lineup this group wants inserted, in order, independent of any
    /// transient filtering applied to the listed children.
    /// </summary>
    IReadOnlyList<SidebarSelectableItem> DesiredChildren { get; }

    /// <summary>
    /// The group's actually listed children. Managed by the owning
    /// <see cref="SidebarCompositionController"/> during recomposition and
    /// expected to stay in sync with the owned <see cref="ModelDecorators.SidebarGroup{TModel}.GroupItems"/>.
    /// </summary>
    IList ListedChildren { get; }

    /// <summary>
    /// Clears transient child state (e.g. temporarily hidden children).
    /// </summary>
    void ResetListedChildren();
}
