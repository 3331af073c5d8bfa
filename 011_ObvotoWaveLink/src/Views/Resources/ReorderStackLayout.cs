/*
 * Stacks children in one row or column with fixed spacing, and can park one child: it leaves the
 * flow, and a gap of its size opens before a chosen in-flow position. ShowGap and ClearGap set
 * both indices and trigger a new measure and arrange. Arrange records the span of each in-flow
 * child and of the gap, and raises GapArranged when the gap span changes. The parked child is
 * drawn in the gap as a faded, non-hit-testable preview or moved far off screen, and its prior
 * opacity and hit-test setting are kept so they can be put back.
 */
using System;
using System.Collections.Generic;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Resources;

public sealed class ReorderStackLayout : NonVirtualizingLayout
{
    /// <summary>
    /// Arranging at this offset keeps the parked child arranged but out of view.
    /// </summary>
    private const double ParkedOffset = -100000.0;
    private const double PreviewOpacity = 0.4;

    /// <summary>
    /// Start and end along the stacking axis of each arranged non-parked child, in child order;
    /// rebuilt on every arrange.
    /// </summary>
    private readonly List<LinearSpan> _inFlowSpans = [];

    private int _parkedIndex = -1;
    /// <summary>
    /// Counts in-flow children only: the gap goes before the in-flow child at this position, or
    /// after the last one when the value is at or past their count.
    /// </summary>
    private int _gapIndex = -1;
    private UIElement? _previewElement;
    private double _previewOriginalOpacity;
    private bool _previewOriginalHitTest;

    public Orientation Orientation { get; set; } = Orientation.Vertical;

    public double Spacing { get; set; }

    public bool ShowsParkedInGap { get; set; }

    public IReadOnlyList<LinearSpan> InFlowSpans => _inFlowSpans;

    public LinearSpan? GapSpan { get; private set; }

    public event EventHandler? GapArranged;

    public void ShowGap(int parkedIndex, int gapIndex)
    {
        if (_parkedIndex == parkedIndex && _gapIndex == gapIndex)
        {
            return;
        }

        // A different parked child means any faded preview belongs to the old one, so its opacity
        // and hit testing are restored first.
        if (_parkedIndex != parkedIndex)
        {
            RestorePreview();
        }

        _parkedIndex = parkedIndex;
        _gapIndex = gapIndex;

        // Clearing happens here and raises GapArranged itself, because arrange then sees no change
        // from the null span.
        if (parkedIndex < 0 || gapIndex < 0)
        {
            if (GapSpan is not null)
            {
                GapSpan = null;
                GapArranged?.Invoke(this, EventArgs.Empty);
            }
        }

        InvalidateMeasure();
    }

    public void ClearGap() => ShowGap(-1, -1);

    private bool IsHorizontal => Orientation == Orientation.Horizontal;

    private double Along(Windows.Foundation.Size size) => IsHorizontal ? size.Width : size.Height;

    private double Across(Windows.Foundation.Size size) => IsHorizontal ? size.Height : size.Width;

    private double GapExtent(NonVirtualizingLayoutContext context)
    {
        // No gap when either index is negative or the parked index is past the children; a parked
        // child with zero desired extent also yields no gap.
        if (_parkedIndex < 0 || _parkedIndex >= context.Children.Count || _gapIndex < 0)
        {
            return 0;
        }

        var children = context.Children;

        return Along(children[_parkedIndex].DesiredSize);
    }

    protected override Windows.Foundation.Size MeasureOverride(NonVirtualizingLayoutContext context, Windows.Foundation.Size availableSize)
    {
        double measure = 0;
        double thickness = 0;
        var included = 0;

        var children = context.Children;

        for (var i = 0; i < children.Count; ++i)
        {
            var child = children[i];
            var constraint = IsHorizontal
                ? new Windows.Foundation.Size(double.PositiveInfinity, availableSize.Height)
                : new Windows.Foundation.Size(availableSize.Width, double.PositiveInfinity);

            child.Measure(constraint);
            // The parked child still counts toward thickness, so the panel's cross-axis size does
            // not shrink while it is parked.
            thickness = Math.Max(thickness, Across(child.DesiredSize));

            if (i != _parkedIndex)
            {
                measure += Along(child.DesiredSize);
                ++included;
            }
        }

        var gap = GapExtent(context);
        if (gap > 0)
        {
            measure += gap;
            ++included;
        }

        // Spacing falls only between items: in-flow heights 20, 30 and 40 plus a gap of 30 give
        // four items and 120 + 3 × Spacing.
        if (included > 1)
        {
            measure += (included - 1) * Spacing;
        }

        return IsHorizontal
            ? new Windows.Foundation.Size(measure, thickness)
            : new Windows.Foundation.Size(thickness, measure);
    }

    protected override Windows.Foundation.Size ArrangeOverride(NonVirtualizingLayoutContext context, Windows.Foundation.Size finalSize)
    {
        var thickness = Across(finalSize);
        var gap = GapExtent(context);
        LinearSpan? gapSpan = null;
        UIElement? parked = null;

        _inFlowSpans.Clear();

        double along = 0;
        var children = context.Children;

        for (var i = 0; i < children.Count; ++i)
        {
            var child = children[i];

            if (i == _parkedIndex)
            {
                parked = child;

                continue;
            }

            // With _gapIndex 0, the gap spans 0 to gap and the first in-flow child starts at gap +
            // Spacing.
            if (gap > 0 && _inFlowSpans.Count == _gapIndex)
            {
                gapSpan = new LinearSpan(along, along + gap);
                along += gap + Spacing;
            }

            var extent = Along(child.DesiredSize);

            child.Arrange(IsHorizontal
                ? new Windows.Foundation.Rect(along, 0, extent, thickness)
                : new Windows.Foundation.Rect(0, along, thickness, extent));

            _inFlowSpans.Add(new LinearSpan(along, along + extent));
            along += extent + Spacing;
        }

        if (gap > 0 && gapSpan is null)
        {
            gapSpan = new LinearSpan(along, along + gap);
        }

        if (parked is not null)
        {
            if (ShowsParkedInGap && gapSpan is { } span)
            {
                var extent = span.End - span.Start;

                parked.Arrange(IsHorizontal
                    ? new Windows.Foundation.Rect(span.Start, 0, extent, thickness)
                    : new Windows.Foundation.Rect(0, span.Start, thickness, extent));

                ShowPreview(parked);
            }
            else
            {
                RestorePreview();
                parked.Arrange(new Windows.Foundation.Rect(
                    ParkedOffset,
                    ParkedOffset,
                    parked.DesiredSize.Width,
                    parked.DesiredSize.Height));
            }
        }

        // The nullable spans are compared by value, so GapArranged fires only when the gap moves,
        // appears or disappears.
        if (!Nullable.Equals(gapSpan, GapSpan))
        {
            GapSpan = gapSpan;
            GapArranged?.Invoke(this, EventArgs.Empty);
        }

        return finalSize;
    }

    private void ShowPreview(UIElement element)
    {
        // Returning early for the same element keeps the saved originals from being overwritten
        // with the faded values.
        if (ReferenceEquals(_previewElement, element))
        {
            return;
        }

        RestorePreview();

        _previewElement = element;
        _previewOriginalOpacity = element.Opacity;
        _previewOriginalHitTest = element.IsHitTestVisible;

        element.Opacity = PreviewOpacity;
        element.IsHitTestVisible = false;
    }

    private void RestorePreview()
    {
        if (_previewElement is not { } element)
        {
            return;
        }

        element.Opacity = _previewOriginalOpacity;
        element.IsHitTestVisible = _previewOriginalHitTest;
        _previewElement = null;
    }
}
