namespace Obvoto.BaseClasses.Core.Sidebar;

/// <summary>A declared page of a sidebar section: its id and whether it may be hidden.</summary>
public sealed record SidebarPageDefinition(string Id, bool IsHideable);

/// <summary>Marks a section whose entries are a dynamic collection, and whether they may be hidden.</summary>
public sealed record SidebarDynamicItemsDefinition(bool IsHideable);

/// <summary>A declared sidebar section: its id and whether it may be hidden.</summary>
public sealed record SidebarSectionDefinition(string Id, bool IsHideable)
{
    /// <summary>The section's declared pages.</summary>
    public IReadOnlyList<SidebarPageDefinition> Pages { get; init; } = [];

    /// <summary>Set when the section holds dynamic entries.</summary>
    public SidebarDynamicItemsDefinition? DynamicItems { get; init; }
}
