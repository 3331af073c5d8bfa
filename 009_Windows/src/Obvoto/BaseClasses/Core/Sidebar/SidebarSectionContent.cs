namespace Obvoto.BaseClasses.Core.Sidebar;

/// <summary>
/// What a plugin shows in one section: the items of its pages, its keyed dynamic entries and the
/// items after them.
/// </summary>
/// <param name="Head">Items of static pages, in the pages' own order.</param>
public sealed record SidebarSectionContent<TItem>(IReadOnlyList<TItem> Head)
{
    /// <summary>The section's dynamic entries, ordered and filtered by the layout.</summary>
    public IReadOnlyList<SidebarDynamicEntry<TItem>> Dynamic { get; init; } = [];

    /// <summary>Items after the dynamic content.</summary>
    public IReadOnlyList<TItem> Tail { get; init; } = [];
}
