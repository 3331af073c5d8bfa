namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// An item that can become compact and non-interactive. Since managing the
/// consequences of this is the responsibility of the owning decorator,
/// methods in this interface don't automate any view updates, they just
/// mark the values for later.
/// </summary>
public interface ISidebarCompactModeItem
{
    /// <summary>
    /// Since the value is only recorded, several changes before the decorator acts leave just the
    /// last one.
    /// </summary>
    bool IsCompactMode { get; set; }
}
