namespace Obvoto.WaveLink.Views.Resources;

/// <summary>
/// Where a dragged source category can be dropped. <c>Index</c> is the position in the list after
/// the move; <c>SpotBefore</c> is the position of the drop spot in the list before the move.
/// </summary>
public readonly record struct CategoryDropTarget(int Index, int SpotBefore);

/// <summary>
/// Hit-test for the source category reorder gesture.
/// </summary>
public static class CategoryDropGeometry
{
    /// <summary>Returns null when dropping here would not change the order.</summary>
    public static CategoryDropTarget? Resolve(int categoryCount, int dragged, int hovered, bool upperHalf)
    {
        // Hovered may equal categoryCount, which is the spot after the last item; anything beyond
        // that is rejected.
        if (dragged < 0 || dragged >= categoryCount || hovered < 0 || hovered > categoryCount)
        {
            return null;
        }

        // A lower-half hover targets the spot after the hovered item, e.g. hovered 2 lower gives
        // spot 3.
        int spot = hovered == categoryCount ? categoryCount : hovered + (upperHalf ? 0 : 1);
        // Spots past the dragged item shift down once it is removed, e.g. dragged 1 to spot 4
        // gives index 3.
        int index = spot > dragged ? spot - 1 : spot;

        return index == dragged ? null : new CategoryDropTarget(index, spot);
    }

    /// <summary>
    /// True when the pointer is above the vertical middle of a section, measured after removing the
    /// spot's height from the top of the section.
    /// </summary>
    public static bool IsUpperHalf(double pointerY, double sectionHeight, double spotHeight)
        => pointerY - spotHeight < (sectionHeight - spotHeight) / 2d;
}
