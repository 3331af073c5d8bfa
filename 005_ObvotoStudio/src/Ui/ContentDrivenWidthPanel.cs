using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui;

/// <summary>
/// A panel that sets its width to the content width.
/// </summary>
public class ContentDrivenWidthPanel : Panel
{
    /// <inheritdoc />
    protected override Windows.Foundation.Size MeasureOverride(Windows.Foundation.Size availableSize)
    {
        if (Children.Count == 0)
        {
            return new Windows.Foundation.Size(0, 0);
        }

        // Get the size of the last child and set that as the panel width.
        UIElement measureChild = Children[Children.Count - 1];
        // The last child is measured first, against the full available size, because its desired
        // width becomes the panel width used to constrain every other child.
        measureChild.Measure(availableSize);
        double width = measureChild.DesiredSize.Width;

        double totalHeight = measureChild.DesiredSize.Height;
        // Other children get that width but the full available height, so with width 100 and
        // children 40 and 30 high the panel asks 100 by 70.
        Windows.Foundation.Size constraint = new(width, availableSize.Height);
        for (int i = 0; i < Children.Count - 1; i++)
        {
            Children[i].Measure(constraint);
            totalHeight += Children[i].DesiredSize.Height;
        }

        return new Windows.Foundation.Size(width, totalHeight);
    }

    /// <inheritdoc />
    protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
    {
        double top = default;

        foreach (UIElement uiElement in Children)
        {
            double finalHeight = uiElement.DesiredSize.Height;
            // Arranging by finalSize width, not DesiredSize, lets children stretch if the parent
            // grants more width than measured.
            uiElement.Arrange(new Windows.Foundation.Rect(0, top, finalSize.Width, finalHeight));
            top += finalHeight;
        }

        return finalSize;
    }
}
