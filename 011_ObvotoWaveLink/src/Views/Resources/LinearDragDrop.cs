using System.Collections.Generic;

namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// Geometry for a reorderable 1-D panel, expressed over abstract 1-D coordinates.
/// Everything here is pure value arithmetic.
/// </summary>
public readonly record struct LinearSpan(double Start, double End)
{
    public double Center => (Start + End) / 2;
}

public static class LinearDropGeometry
{
    /// <summary>
    /// The index an item carried to <paramref name="position"/> would be inserted at,
    /// before its own removal is accounted for.
    /// </summary>
    public static int InsertionIndex(IReadOnlyList<LinearSpan> items, double position)
    {
        for (int i = 0; i < items.Count; i++)
        {
            // Comparing against the center means the drop slot flips halfway across an item; spans
            // are assumed sorted by Start.
            if (position < items[i].Center)
                return i;
        }

        // Past every center, or an empty list, appends at the end: index Count, so 0 for no items.
        return items.Count;
    }
}
