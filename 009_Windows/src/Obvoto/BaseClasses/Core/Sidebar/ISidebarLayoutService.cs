namespace Obvoto.BaseClasses.Core.Sidebar;

/// <summary>Holds the current sidebar layout and persists the user's changes to it.</summary>
public interface ISidebarLayoutService
{
    /// <summary>The layout in effect.</summary>
    SidebarLayout Current { get; }

    /// <summary>Raised after <see cref="Current"/> changed.</summary>
    event EventHandler? Changed;

    /// <summary>Makes <paramref name="layout"/> current and stores it.</summary>
    void Update(SidebarLayout layout);

    /// <summary>Returns to the default layout.</summary>
    void Reset();
}
