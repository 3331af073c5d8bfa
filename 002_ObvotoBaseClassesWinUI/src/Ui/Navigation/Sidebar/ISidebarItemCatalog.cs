namespace Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;

/// <summary>
/// What the application tells the sidebar editor about the items a sidebar layout names: whether each is there,
/// its label and icon, why it can't be hidden or moved, and the items of its dynamic groups.
/// </summary>
public interface ISidebarItemCatalog
{
    /// <summary>Raised when items come or go, or their labels change.</summary>
    event EventHandler? Changed;

    bool IsAvailable(string key);

    string GetLabel(string key);

    string GetIconGlyph(string key);

    /// <summary>Why the item can't be hidden or moved; null when it can.</summary>
    string? GetLockedReason(string key);

    /// <summary>A note shown beside the item while it is hidden; null for none.</summary>
    string? GetHiddenNote(string key);

    /// <summary>The keys of the items in a dynamic group, in their order; empty for any other group.</summary>
    IReadOnlyList<string> GetDynamicItemKeys(string group);
}
