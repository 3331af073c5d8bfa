using System.Collections.Generic;

namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// Supplements <see cref="ISidebarItemHost"/>. Implemented by hosts whose
/// <see cref="ISidebarItemHost.SelectablePortion"/> embeds nested selectables (for
/// example a <see cref="ISidebarSelectableGroup"/>), so the controller can track
/// nested selection transitions.
/// </summary>
public interface ISidebarEmbeddedSelectionHost
{
    /// <summary>
    /// The controller tracks only the nested selectables listed here; one left out gets no
    /// selection-transition tracking.
    /// </summary>
    IEnumerable<SidebarSelectableItem> EmbeddedSelectables { get; }
}
