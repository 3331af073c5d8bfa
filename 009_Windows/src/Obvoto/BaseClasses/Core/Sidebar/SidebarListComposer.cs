namespace Obvoto.BaseClasses.Core.Sidebar;

/// <summary>
/// Composes a sidebar list from a <see cref="SidebarLayout"/>: it walks the layout's sections in
/// their stored order, orders each section's dynamic items, leaves out whatever the user hides,
/// and puts a separator between the sections that show anything.
/// </summary>
public static class SidebarListComposer
{
    /// <param name="sectionContent">The content of a section, or <see langword="null"/> to leave the section out.</param>
    /// <param name="separatorBefore">
    /// The separator in front of a section that follows another one, or <see langword="null"/> for none.
    /// </param>
    /// <returns>The composed sidebar list.</returns>
    public static IReadOnlyList<TItem> Compose<TItem>(SidebarLayout layout,
        Func<string, SidebarSectionContent<TItem>?> sectionContent, Func<string, TItem?> separatorBefore)
        where TItem : class
    {
        var result = new List<TItem>();
        // The section's items, collected aside so that a section that turns out empty gets no separator.
        var buffer = new List<TItem>();

        // Sections come in the layout's stored order, not the definition's.
        foreach (var sectionId in layout.GetOrder(SidebarLayoutDefinition.SectionsGroup))
        {
            var content = sectionContent(sectionId);
            // A null content drops the section entirely, separator included.
            if (content is null)
                continue;

            var dynamic = OrderDynamicEntries(layout, sectionId, content.Dynamic);
            // A section whose dynamic entries are all hidden and that has no tail is dropped, Head
            // included. Example: Head [a], Dynamic [x hidden], Tail [] gives nothing.
            if (content.Dynamic.Count > 0 && dynamic.Count == 0 && content.Tail.Count == 0)
                continue;

            buffer.Clear();
            buffer.AddRange(content.Head);
            foreach (var entry in dynamic)
                buffer.AddRange(entry.Items);
            buffer.AddRange(content.Tail);
            if (buffer.Count == 0)
                continue;

            // A separator only goes between shown sections, never before the first one or after
            // the last one.
            if (result.Count > 0)
            {
                var separator = separatorBefore(sectionId);
                if (separator is not null)
                    result.Add(separator);
            }
            result.AddRange(buffer);
        }

        return result;
    }

    /// <summary>
    /// Orders <paramref name="entries"/> by the dynamic section's keyed order and leaves out whatever
    /// the user hides. Entries without a key follow at the end and are never reordered or hidden.
    /// </summary>
    public static IReadOnlyList<SidebarDynamicEntry<TItem>> OrderDynamicEntries<TItem>(SidebarLayout layout,
        string group, IReadOnlyList<SidebarDynamicEntry<TItem>> entries)
    {
        if (entries.Count == 0)
            return [];

        // Entries sharing a key are grouped, so they move and hide together and keep their input
        // order within the key.
        var byKey = entries.Where(e => e.Key is not null).ToLookup(e => e.Key!, StringComparer.Ordinal);
        var result = new List<SidebarDynamicEntry<TItem>>(entries.Count);

        // Each present key is passed once, in order of first appearance.
        foreach (var key in layout.ResolveOrder(group, byKey.Select(g => g.Key)))
        {
            if (!layout.IsHidden(new SidebarItemKey(group, key)))
                result.AddRange(byKey[key]);
        }
        // Keyless entries come last, in input order.
        result.AddRange(entries.Where(e => e.Key is null));

        return result;
    }
}

/// <summary>One dynamic input's <paramref name="Items"/>, identified by <paramref name="Key"/> for reordering and hiding.</summary>
public sealed record SidebarDynamicEntry<TItem>(string? Key, IReadOnlyList<TItem> Items);
