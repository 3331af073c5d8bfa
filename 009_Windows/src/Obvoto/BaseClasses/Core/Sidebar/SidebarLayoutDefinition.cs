namespace Obvoto.BaseClasses.Core.Sidebar;

/// <summary>
/// The sidebar ids a plugin declares: the fixed top-level ids and the per-section ids that a sidebar
/// list's group key must resolve to. Nothing else is a valid sidebar id.
/// </summary>
public sealed class SidebarLayoutDefinition
{
    /// <summary>The group key of the ordering of the top-level items themselves.</summary>
    public const string SectionsGroup = "Sections";

    /// <summary>
    /// Keyed by group. Sections holds the section ids, a page section holds its page ids and a
    /// dynamic section holds an empty list. A section with neither pages nor dynamic items gets no
    /// entry here.
    /// </summary>
    private readonly Dictionary<string, IReadOnlyList<string>> _defaultOrders = new(StringComparer.Ordinal);
    /// <summary>
    /// One dictionary for all groups, so an id must be unique across the whole layout, not just
    /// within its own group.
    /// </summary>
    private readonly Dictionary<string, (string Group, bool IsHideable)> _declared = new(StringComparer.Ordinal);

    // A section with dynamic content owns the hideability of that content.
    private readonly Dictionary<string, bool> _dynamicGroups = new(StringComparer.Ordinal);

    /// <summary>
    /// Builds the declaration from the plugin's sections. Their order is the default top-level order;
    /// every section is itself a member of <see cref="SectionsGroup"/>, its pages are members of its own group.
    /// </summary>
    public SidebarLayoutDefinition(IReadOnlyList<SidebarSectionDefinition> sections)
    {
        // Sections is always the first group, even when no section is declared.
        var groups = new List<string> { SectionsGroup };
        var declaredIds = new List<string>();

        _defaultOrders[SectionsGroup] = [.. sections.Select(s => s.Id)];

        foreach (var section in sections)
        {
            // Section ids and page ids share one namespace, so a page that reuses a section's id
            // throws.
            Declare(section.Id, SectionsGroup, section.IsHideable, declaredIds, nameof(sections));

            if (section.DynamicItems is not null)
            {
                // Pages and runtime-resolved content are alternatives, not a combination.
                if (section.Pages.Count > 0)
                    throw new ArgumentException($"Section '{section.Id}' has both pages and dynamic items.", nameof(sections));

                _dynamicGroups[section.Id] = section.DynamicItems.IsHideable;
                // The default order of the dynamic content is its natural order, fixed at runtime;
                // only explicit moves are remembered for its keys.
                _defaultOrders[section.Id] = [];
                // A dynamic section is a group even though it declares no ids of its own.
                groups.Add(section.Id);
            }
            else if (section.Pages.Count > 0)
            {
                foreach (var page in section.Pages)
                    Declare(page.Id, section.Id, page.IsHideable, declaredIds, nameof(sections));

                _defaultOrders[section.Id] = [.. section.Pages.Select(p => p.Id)];
                // A section with neither pages nor dynamic items is declared but never becomes a
                // group.
                groups.Add(section.Id);
            }
        }

        Sections = sections;
        Groups = groups;
        DeclaredIds = declaredIds;
    }

    /// <summary>The sections the layout is composed of, in their default order.</summary>
    public IReadOnlyList<SidebarSectionDefinition> Sections { get; }

    /// <summary>Every group of the layout, including <see cref="SectionsGroup"/>.</summary>
    public IReadOnlyList<string> Groups { get; }

    /// <summary>Every declared sidebar id in declaration order, sections before their pages.</summary>
    public IReadOnlyList<string> DeclaredIds { get; }

    /// <summary>The default order of <paramref name="group"/>, or empty for an unknown group.</summary>
    public IReadOnlyList<string> DefaultOrder(string group)
        => _defaultOrders.TryGetValue(group, out var order) ? order : [];

    /// <summary>
    /// Whether <paramref name="group"/> is a dynamic-content section: the plugin resolves the items
    /// that make up its key space via <see cref="SidebarSectionDefinition.DynamicItems"/>.
    /// </summary>
    public bool IsDynamicGroup(string group) => _dynamicGroups.ContainsKey(group);

    /// <summary>Whether <paramref name="id"/> is a sidebar id the plugin declares via <see cref="Sections"/>.</summary>
    public bool IsDeclared(string id) => _declared.ContainsKey(id);

    /// <summary>Resolves a declared sidebar <paramref name="id"/> to its key, or <see langword="false"/> if it isn't one.</summary>
    public bool TryGetDeclared(string id, out SidebarItemKey item)
    {
        // Dynamic item keys are never declared, so they always resolve to false here.
        if (_declared.TryGetValue(id, out var info))
        {
            item = new SidebarItemKey(info.Group, id);
            return true;
        }

        item = default;
        return false;
    }

    /// <summary>Whether <paramref name="item"/> may be hidden by the user.</summary>
    public bool IsHideable(SidebarItemKey item)
        => _declared.TryGetValue(item.Key, out var info)
            ? info.IsHideable
            // Dynamic items are members of their section's group; the section says whether any of them may go.
            : _dynamicGroups.TryGetValue(item.Group, out var groupIsHideable) && groupIsHideable;

    /// <summary>Whether any dynamic section allows hiding at all.</summary>
    internal bool CanHideDynamicItems => _dynamicGroups.ContainsValue(true);

    private void Declare(string id, string group, bool isHideable, List<string> declaredIds, string paramName)
    {
        if (string.IsNullOrWhiteSpace(id))
            throw new ArgumentException("A sidebar id must not be empty.", paramName);

        // Sections is reserved because it names the top-level group. The check is ordinal,
        // matching the dictionaries.
        if (id == SectionsGroup || !_declared.TryAdd(id, (group, isHideable)))
            throw new ArgumentException($"The sidebar id '{id}' is used more than once or is reserved.", paramName);

        // Appended only after TryAdd succeeds, so each id appears once, in declaration order.
        declaredIds.Add(id);
    }
}
