namespace Obvoto.BaseClasses.Core.Sidebar;

/// <summary>
/// Brings a list of reference-identified items from one observable state to another with as
/// few observable changes as possible, without rebuilding a single item.
/// </summary>
/// <remarks>
/// Mirroring a list into a UI one item at a time keeps the runtime state of every item that stays,
/// where replacing the list would make the UI rebuild all of it. Items both lists hold are never
/// moved; only the items that go are removed and the items that come are inserted.
/// </remarks>
public static class SidebarListReconciler
{
    /// <summary>
    /// Plans the removals and insertions that turn <paramref name="actual"/> into
    /// <paramref name="desired"/>, or <see langword="null"/> when either list holds an item more than
    /// once or the items both hold are in a different order — then the list has to be replaced wholesale.
    /// </summary>
    /// <remarks>
    /// The removals come first, back to front, followed by the insertions, front to back.
    /// </remarks>
    public static IReadOnlyList<SidebarListEdit<TItem>>? PlanEdits<TItem>(
        IReadOnlyList<TItem> actual,
        IReadOnlyList<TItem> desired)
        where TItem : class
    {
        var actualItems = new HashSet<TItem>(actual, ReferenceEqualityComparer.Instance);
        var desiredItems = new HashSet<TItem>(desired, ReferenceEqualityComparer.Instance);
        // A set smaller than its list means a reference appears twice, which makes the index of
        // that item ambiguous.
        if (actualItems.Count != actual.Count || desiredItems.Count != desired.Count)
            return null;
        // Compares the relative order of the shared items. Example: actual [A,B,C], desired [C,A]
        // gives [A,C] against [C,A], so the result is null.
        if (!actual.Where(desiredItems.Contains).SequenceEqual(
                desired.Where(actualItems.Contains),
                ReferenceEqualityComparer.Instance))
            return null;

        var edits = new List<SidebarListEdit<TItem>>();

        // Back to front, so that each removal leaves the indices of the removals still to come untouched.
        for (var i = actual.Count - 1; i >= 0; i--)
            if (!desiredItems.Contains(actual[i]))
                edits.Add(new SidebarListEdit<TItem>(IsInsert: false, Index: i, Item: actual[i]));

        // After the removals only the shared items remain, already in desired order. Each
        // insertion at its desired index therefore lands behind every earlier desired item.
        // Example: actual [A,B,C], desired [A,D,C]: remove B at 1, then insert D at 1.
        for (var i = 0; i < desired.Count; i++)
            if (!actualItems.Contains(desired[i]))
                edits.Add(new SidebarListEdit<TItem>(IsInsert: true, Index: i, Item: desired[i]));

        // Identical lists give an empty plan, which is not the same as null.
        return edits;
    }
}

/// <summary>One removal or insertion from <see cref="SidebarListReconciler.PlanEdits"/>.</summary>
/// <param name="Index">
/// The index of the removed item in the list as the earlier removals left it, or of the inserted
/// item in the desired list.
/// </param>
public readonly record struct SidebarListEdit<TItem>(bool IsInsert, int Index, TItem Item);
