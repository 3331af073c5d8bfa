namespace Obvoto.BaseClasses.Core.Sidebar;

/// <summary>An immutable arrangement of a sidebar's entries within their groups.</summary>
public sealed class SidebarLayout : IEquatable<SidebarLayout>
{
    private readonly IReadOnlyDictionary<string, IReadOnlyList<string>> _orders;
    private readonly IReadOnlySet<string> _hidden;

    private SidebarLayout(
        SidebarLayoutDefinition definition,
        IReadOnlyDictionary<string, IReadOnlyList<string>> orders,
        IReadOnlySet<string> hidden
    )
    {
        Definition = definition;
        _orders = orders;
        _hidden = hidden;
    }

    /// <summary>The schema this layout arranges.</summary>
    public SidebarLayoutDefinition Definition { get; }

    /// <summary>True when nothing has been arranged — no order and nothing hidden.</summary>
    public bool IsDefault => Equals(CreateDefault(Definition));

    /// <summary>The default layout: declaration order throughout, nothing hidden.</summary>
    public static SidebarLayout CreateDefault(SidebarLayoutDefinition definition) =>
        new(
            definition,
            definition.Groups.ToDictionary(
                group => group,
                definition.DefaultOrder,
                StringComparer.Ordinal
            ),
            new HashSet<string>(StringComparer.Ordinal)
        );

    /// <summary>Reads a stored <paramref name="settings"/> snapshot, reconciling it with the
    /// current <paramref name="definition"/>: unknown items are ignored, and declared items the
    /// snapshot missed (newly introduced/injected) are placed at their declared position.</summary>
    public static SidebarLayout FromSettings(
        SidebarLayoutDefinition definition,
        SidebarLayoutSettings? settings
    )
    {
        // With no snapshot, the layout is the default.
        if (settings is null)
        {
            return CreateDefault(definition);
        }

        var orders = new Dictionary<string, IReadOnlyList<string>>(StringComparer.Ordinal);

        foreach (var group in definition.Groups)
        {
            IReadOnlyList<string>? stored = null;
            // A missing group map or group leaves stored null, which gives the declared order for
            // a declared group and an empty order for a dynamic one.
            settings.Groups?.TryGetValue(group, out stored);
            orders[group] = definition.IsDynamicGroup(group)
                ? ReadDynamicOrder(definition, stored)
                : ReadDeclaredOrder(stored, definition.DefaultOrder(group));
        }

        var hidden = new HashSet<string>(StringComparer.Ordinal);
        foreach (var key in settings.Hidden ?? [])
        {
            // A hidden key is kept only if it is declared and hideable, or undeclared while the
            // definition allows hiding dynamic items.
            if (
                string.IsNullOrWhiteSpace(key)
                || !(definition.TryGetDeclared(key, out var declared)
                    ? definition.IsHideable(declared)
                    : definition.CanHideDynamicItems)
            )
            {
                continue;
            }

            hidden.Add(key);
        }

        return new SidebarLayout(definition, orders, hidden);
    }

    /// <summary>The declared ids of <paramref name="stored"/>, in their stored order. Entries
    /// that aren't declared ids (an item the host no longer ships — e.g. a downgrade) are
    /// dropped; declared ids it misses are inserted after their declared predecessor.</summary>
    private static string[] ReadDeclaredOrder(
        IReadOnlyList<string>? stored,
        IReadOnlyList<string> defaults
    )
    {
        var order = new List<string>(defaults.Count);

        foreach (var id in stored ?? [])
        {
            // Null, undeclared and repeated ids are dropped, so each declared id appears at most
            // once.
            if (id is not null && defaults.Contains(id, StringComparer.Ordinal) && !order.Contains(id, StringComparer.Ordinal))
            {
                order.Add(id);
            }
        }

        for (var index = 0; index < defaults.Count; index++)
        {
            if (!order.Contains(defaults[index], StringComparer.Ordinal))
            {
                // A missing declared id goes right after its declared predecessor, which is always
                // in the list by now because earlier ids are placed first. With defaults [a, b, c,
                // d] and stored [c, a], this gives [c, a, b] and then [c, d, a, b].
                order.Insert(index == 0 ? 0 : IndexOf(order, defaults[index - 1]) + 1, defaults[index]);
            }
        }

        return [.. order];
    }

    /// <summary>Dynamic-group order keeps every non-declared id: they're user-driven (new profiles,
    /// gallery additions) and resolving against the current items happens at read time.</summary>
    private static string[] ReadDynamicOrder(SidebarLayoutDefinition definition, IReadOnlyList<string>? stored)
    {
        var order = new List<string>();

        foreach (var id in stored ?? [])
        {
            // Declared ids never enter a dynamic group's order. Blank and repeated ids are dropped
            // too.
            if (!string.IsNullOrWhiteSpace(id) && !definition.IsDeclared(id) && !order.Contains(id, StringComparer.Ordinal))
            {
                order.Add(id);
            }
        }

        return [.. order];
    }

    /// <summary>Serializes this arrangement.</summary>
    public SidebarLayoutSettings ToSettings()
    {
        // Hidden ids are written as declared ids in declaration order, then dynamic ids in their
        // arranged order, then the rest sorted ordinally. This gives a deterministic output.
        var dynamicOrder = Definition
            .Groups.Where(Definition.IsDynamicGroup)
            .SelectMany(GetOrder)
            .ToList();

        return new SidebarLayoutSettings
        {
            Groups = Definition
                .Groups.Where(IsArranged)
                .ToDictionary(group => group, GetOrder, StringComparer.Ordinal),
            Hidden =
            [
                .. Definition
                    .DeclaredIds.Where(_hidden.Contains)
                    .Concat(dynamicOrder.Where(_hidden.Contains))
                    .Concat(
                        // keep hidden ids that don't resolve yet (unknown gallery items)
                        _hidden
                            .Where(key => !Definition.IsDeclared(key) && !dynamicOrder.Contains(key))
                            .Order(StringComparer.Ordinal)
                    ),
            ],
        };
    }

    /// <summary><paramref name="group"/>'s arranged order; empty for an unknown group.</summary>
    public IReadOnlyList<string> GetOrder(string group) =>
        _orders.TryGetValue(group, out var order) ? order : [];

    /// <summary><paramref name="group"/>'s order as displayed: its entries that are shown.</summary>
    public IReadOnlyList<string> GetShownOrder(string group) => [.. GetOrder(group).Where(id => !IsHidden(new(group, id)))];

    /// <summary>Resolves <paramref name="group"/>'s order against the keys actually present:
    /// keeps the arranged order and appends present keys it doesn't hold yet, in their given
    /// order.</summary>
    public IReadOnlyList<string> ResolveOrder(string group, IEnumerable<string> presentKeys)
    {
        // Arranged ids that aren't present are kept. A present key is appended only the first time
        // it is seen. For example, order [b, a] with present keys [a, c, b, c] resolves to [b, a,
        // c].
        var order = GetOrder(group);
        var resolved = new List<string>(order);
        var seen = new HashSet<string>(order, StringComparer.Ordinal);

        foreach (var key in presentKeys)
        {
            if (seen.Add(key))
            {
                resolved.Add(key);
            }
        }

        return resolved;
    }

    /// <summary>Whether <paramref name="item"/> is hidden — its own flag, regardless of its group.
    /// False for entries that aren't hideable.</summary>
    public bool IsHidden(SidebarItemKey item) =>
        Definition.IsHideable(item) && _hidden.Contains(item.Key);

    /// <summary>Whether <paramref name="item"/> is shown — its own flag, and its page's flag for a
    /// section (hiding a page's parent hides it too).</summary>
    public bool IsShown(SidebarItemKey item) =>
        !IsHidden(item) && (item.Group == SidebarLayoutDefinition.SectionsGroup || !IsHidden(new(SidebarLayoutDefinition.SectionsGroup, item.Group)));

    /// <summary><paramref name="item"/> hidden or shown, per <paramref name="isHidden"/>. A no-op
    /// for entries that aren't hideable.</summary>
    public SidebarLayout WithHidden(SidebarItemKey item, bool isHidden)
    {
        // The hidden set holds bare keys, so entries sharing a key across groups share one flag. A
        // no-op returns this same instance.
        if (!Definition.IsHideable(item) || _hidden.Contains(item.Key) == isHidden)
        {
            return this;
        }

        var hidden = new HashSet<string>(_hidden, StringComparer.Ordinal);
        if (isHidden)
        {
            hidden.Add(item.Key);
        }
        else
        {
            hidden.Remove(item.Key);
        }

        return new SidebarLayout(Definition, _orders, hidden);
    }

    /// <summary><paramref name="item"/> shown, together with the section entry of its group when
    /// it isn't a section itself.</summary>
    public SidebarLayout WithShown(SidebarItemKey item)
    {
        var shown = WithHidden(item, false);
        // A page is shown only when its section is shown too, so showing it must also show the
        // section.
        return item.Group == SidebarLayoutDefinition.SectionsGroup ? shown : shown.WithHidden(new(SidebarLayoutDefinition.SectionsGroup, item.Group), false);
    }

    /// <summary>True when <paramref name="item"/> can move <paramref name="delta"/> steps (negative
    /// = up): its adjacent <b>listed</b> neighbour, walking past unlisted ids (hidden, or actions
    /// and such), also exists.</summary>
    public bool CanMove(
        SidebarItemKey item,
        int delta,
        IEnumerable<string> presentKeys,
        Func<string, bool> isListed
    ) => FindListedNeighbour(ResolveOrder(item.Group, presentKeys), item.Key, delta, isListed) >= 0;

    /// <summary>Swaps <paramref name="item"/> with its adjacent <b>listed</b> neighbour, walking
    /// past unlisted ones — who stay exactly where they are, so the listable entries only trade
    /// slots among themselves; the unlisted keep their positions relative to the listable ones
    /// too, an action sits at its slot. No-op when there's no listed neighbour that way.</summary>
    public SidebarLayout WithMoved(
        SidebarItemKey item,
        int delta,
        IEnumerable<string> presentKeys,
        Func<string, bool> isListed
    )
    {
        var order = ResolveOrder(item.Group, presentKeys).ToArray();
        var from = IndexOf(order, item.Key);
        var to = FindListedNeighbour(order, item.Key, delta, isListed);
        if (from < 0 || to < 0)
        {
            return this;
        }

        (order[from], order[to]) = (order[to], order[from]);
        return WithOrder(item.Group, order);
    }

    /// <summary>Reorders <paramref name="group"/>'s <b>listed</b> entries (per
    /// <paramref name="isListed"/>) to <paramref name="listedOrder"/>, filling their listed slots
    /// in the current order and leaving the unlisted entries where they are — the apply of a
    /// drag-and-drop. No-op unless <paramref name="listedOrder"/> is exactly the group's listed
    /// entries, reordered.</summary>
    public SidebarLayout WithListedOrder(
        string group,
        IReadOnlyList<string> listedOrder,
        IEnumerable<string> presentKeys,
        Func<string, bool> isListed
    )
    {
        var order = ResolveOrder(group, presentKeys);
        var listed = order.Where(isListed).ToList();

        if (
            listed.Count != listedOrder.Count
            || !listed.ToHashSet(StringComparer.Ordinal).SetEquals(listedOrder)
            || listed.SequenceEqual(listedOrder) // already so — don't override the current state
        )
        {
            return this;
        }

        // Each listed slot dequeues one id, and the count check above guarantees the queue never
        // runs empty. For order [a, x, b, c] with listed order [c, a, b], the result is [c, x, a,
        // b].
        var next = new Queue<string>(listedOrder);
        return WithOrder(group, order.Select(id => isListed(id) ? next.Dequeue() : id).ToArray());
    }

    /// <summary>
    /// Definitions are compared by reference, so layouts built from different definition instances
    /// are never equal.
    /// </summary>
    public bool Equals(SidebarLayout? other) =>
        other is not null
        && ReferenceEquals(Definition, other.Definition)
        && Definition.Groups.All(group => GetOrder(group).SequenceEqual(other.GetOrder(group), StringComparer.Ordinal))
        && _hidden.SetEquals(other._hidden);

    public override bool Equals(object? obj) => Equals(obj as SidebarLayout);

    public override int GetHashCode()
    {
        var hash = new HashCode();
        foreach (var group in Definition.Groups)
        {
            foreach (var id in GetOrder(group))
            {
                hash.Add(id, StringComparer.Ordinal);
            }
        }
        // The hidden set is added only by its count, because its enumeration order isn't fixed.
        // Equal layouts still hash alike.
        hash.Add(_hidden.Count);
        return hash.ToHashCode();
    }

    /// <summary>The same layout with <paramref name="group"/> ordered by <paramref name="order"/> —
    /// restricted to the group's ids for a declared group, which its order is fixed over; a
    /// dynamic group takes any its ids.</summary>
    private SidebarLayout WithOrder(string group, string[] order)
    {
        // Only groups held in the orders map are reordered; every definition group is in it.
        if (!_orders.TryGetValue(group, out var current)) // an unknown group
        {
            return this;
        }

        if (!Definition.IsDynamicGroup(group))
        {
            // Present keys that ResolveOrder appended to a declared group are dropped here, so its
            // order stays over its declared ids.
            order = [.. order.Where(id => current.Contains(id, StringComparer.Ordinal))];
        }

        var orders = new Dictionary<string, IReadOnlyList<string>>(_orders, StringComparer.Ordinal)
        {
            [group] = order,
        };

        return new SidebarLayout(Definition, orders, _hidden);
    }

    /// <summary>The index of the nearest entry from <paramref name="key"/> in
    /// <paramref name="delta"/>'s direction that <paramref name="isListed"/> accepts; -1 when
    /// there is none, the key is missing or <paramref name="delta"/> is zero.</summary>
    private static int FindListedNeighbour(
        IReadOnlyList<string> order,
        string key,
        int delta,
        Func<string, bool> isListed
    )
    {
        // Only the sign of delta counts, so any nonzero delta moves by one listed step.
        var step = Math.Sign(delta);
        var index = IndexOf(order, key);
        if (step == 0 || index < 0)
        {
            return -1;
        }

        for (var candidate = index + step; candidate >= 0 && candidate < order.Count; candidate += step)
        {
            if (isListed(order[candidate]))
            {
                return candidate;
            }
        }

        return -1;
    }

    /// <summary>The ordinal index of <paramref name="key"/> in <paramref name="order"/>; -1 when
    /// absent.</summary>
    private static int IndexOf(IReadOnlyList<string> order, string key)
    {
        for (var index = 0; index < order.Count; index++)
        {
            if (string.Equals(order[index], key, StringComparison.Ordinal))
            {
                return index;
            }
        }

        return -1;
    }

    /// <summary>Whether <paramref name="group"/> is arranged — holds a non-default order (for a
    /// dynamic group: any order at all).</summary>
    private bool IsArranged(string group) =>
        Definition.IsDynamicGroup(group)
            ? GetOrder(group).Count > 0
            : !GetOrder(group).SequenceEqual(Definition.DefaultOrder(group), StringComparer.Ordinal);
}
