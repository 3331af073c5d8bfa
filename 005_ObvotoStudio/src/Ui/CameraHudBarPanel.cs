using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Obvoto.Studio.Ui;
using Windows.Foundation;

namespace Obvoto.Studio.Ui;

/// <summary>
/// A single-row panel for the HUD's overflow strip. Lays its children out in one horizontal row
/// capped at the available width. Children that don't fit are placed outside the panel's bounds,
/// where the panel's clip hides them.
///
/// Fit is computed during measure: every child is measured with unbounded width, so it reports
/// its full desired width.
/// </summary>
public class CameraHudBarPanel : Panel
{
    private readonly RectangleGeometry _clip = new RectangleGeometry();
    private readonly List<double> _widths = new List<double>();
    private int _fittingCount;

    public CameraHudBarPanel()
    {
        // The clip is what hides children arranged past the right edge; without it they would draw
        // outside the panel.
        Clip = _clip;
    }

    public static readonly DependencyProperty SpacingProperty =
        DependencyProperty.Register(
            nameof(Spacing),
            typeof(double),
            typeof(CameraHudBarPanel),
            new PropertyMetadata(0.0, OnSpacingChanged));

    /// <summary>Horizontal gap between adjacent laid-out children.</summary>
    public double Spacing
    {
        get => (double)GetValue(SpacingProperty);
        set => SetValue(SpacingProperty, value);
    }

    /// <summary>
    /// Spacing changes how many children fit, so measure must rerun, not just arrange.
    /// </summary>
    private static void OnSpacingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((CameraHudBarPanel)d).InvalidateMeasure();
    }

    /// <summary>
    /// Counts how many consecutive children (zero-width slots free) fit within <paramref name="available"/>
    /// starting at child 0, and reports the width those leading children occupy including the gaps only
    /// where a slot was actually placed. If not even the first non-empty child fits, it is still counted and
    /// <paramref name="usedWidth"/> is the full available width, so that item is kept whole and clipped.
    /// </summary>
    internal static int CountFitting(
        IReadOnlyList<double> widths,
        double spacing,
        double available,
        out double usedWidth)
    {
        usedWidth = 0;

        bool anyPlaced = false;
        for (int i = 0; i < widths.Count; i++)
        {
            double slot = widths[i];
            if (slot <= 0)
            {
                continue;
            }

            // Example: widths 40 and 30, spacing 8, available 75: 40 fits, 40+8+30=78 does not, so
            // one child fits with usedWidth 40.
            double needed = usedWidth + (anyPlaced ? spacing : 0) + slot;
            if (needed > available)
            {
                if (anyPlaced)
                {
                    // Children from i onward overflow; zero-width children after this point are
                    // counted as overflow too.
                    return i;
                }

                // Nothing fit at natural width; keep this one whole and let it clip. Reporting usedWidth = available
                // makes the panel fill the row exactly.
                usedWidth = available;
                return i + 1;
            }

            usedWidth = needed;
            anyPlaced = true;
        }

        // Empty or all-zero input returns the full count with usedWidth 0.
        return widths.Count;
    }

    protected override Size MeasureOverride(Size availableSize)
    {
        _widths.Clear();
        double height = 0;

        foreach (UIElement child in Children)
        {
            // Unbounded width makes each child report its natural width; a bounded measure could
            // shrink it and let too many fit.
            child.Measure(new Size(double.PositiveInfinity, availableSize.Height));
            _widths.Add(child.DesiredSize.Width);
        }

        _fittingCount = CountFitting(_widths, Spacing, availableSize.Width, out double usedWidth);

        // Only fitting children set the height, so a tall overflowed item cannot stretch the row.
        for (int i = 0; i < _fittingCount; i++)
        {
            height = System.Math.Max(height, Children[i].DesiredSize.Height);
        }

        // The panel collapses to what actually fits.
        return new Size(usedWidth, height);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        double x = 0;
        bool anyPlaced = false;

        for (int i = 0; i < Children.Count; i++)
        {
            UIElement child = Children[i];

            // Overflowed children are still arranged, at the right edge where the clip hides them.
            if (i >= _fittingCount)
            {
                child.Arrange(new Rect(finalSize.Width, 0, child.DesiredSize.Width, child.DesiredSize.Height));
                continue;
            }

            double width = child.DesiredSize.Width;
            // A zero-size slot: give it no gap so it can't add a stray spacing worth of extra width to the layout.
            if (width <= 0)
            {
                child.Arrange(new Rect(x, 0, 0, 0));
                continue;
            }

            // The gap goes only before a placed child, matching how CountFitting summed widths.
            if (anyPlaced)
            {
                x += Spacing;
            }

            double height = child.DesiredSize.Height;
            child.Arrange(new Rect(x, (finalSize.Height - height) / 2, width, height));
            x += width;
            anyPlaced = true;
        }

        Rect clipRect = new Rect(0, 0, finalSize.Width, finalSize.Height);
        // Setting the clip only on change avoids a redundant geometry update on every arrange.
        if (_clip.Rect != clipRect)
        {
            _clip.Rect = clipRect;
        }

        return finalSize;
    }
}
