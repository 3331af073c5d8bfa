using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

using Windows.Foundation;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls;

/// <summary>
///     Tracks a <see cref="ListView"/> item and positions a drop indicator at the item's current slot in the
///     overlay layer as the list rearranges its items.
/// </summary>
internal sealed class ListViewDropSlot
{
    private readonly FrameworkElement indicator;

    private ListViewBase? list;
    private object? item;

    /// <summary>
    ///     Initializes a new instance of the <see cref="ListViewDropSlot"/> class.
    /// </summary>
    /// <param name="indicator">
    ///     The indicator element to position, a child of the overlay layer.
    /// </param>
    public ListViewDropSlot(FrameworkElement indicator)
    {
        this.indicator = indicator;
    }

    /// <summary>
    ///     Starts tracking the specified item in the list and positions the indicator.
    /// </summary>
    /// <param name="list">The list containing the tracked item.</param>
    /// <param name="item">
    ///     The tracked item. Call <see cref="Hide"/> for tracking to end.
    /// </param>
    public void Show(ListViewBase list, object item)
    {
        // Detaches any earlier list so that the handler is never subscribed twice.
        this.Hide();

        this.list = list;
        this.item = item;
        list.LayoutUpdated += this.OnLayoutUpdated;
        this.Update();
    }


    /// <summary>
    ///     Stops tracking and hides the indicator.
    /// </summary>
    public void Hide()
    {
        if (this.list is not null)
        {
            this.list.LayoutUpdated -= this.OnLayoutUpdated;
        }

        this.list = null;
        this.item = null;
        this.indicator.Visibility = Visibility.Collapsed;
    }


    /// <summary>
    ///     Finds the top of the first vertical space between the specified rows that is at least half a gap tall,
    ///     or the bottom of the last row when there is no such space.
    /// </summary>
    internal static double FindGapTop(IEnumerable<(double Top, double Bottom)> rows, double gapHeight)
    {
        var previousBottom = 0d;
        // Rows are sorted by top so gaps are found in visual order; with no rows, the result is 0.
        foreach (var (top, bottom) in rows.OrderBy(row => row.Top))
        {
            // A space counts once half the tracked item's height is free, so the marker moves
            // partway through a rearrangement. For example, rows (0,40), (40,80) and (120,160)
            // with a gap of 40 need 20; the space from 80 to 120 qualifies, so the result is 80.
            if (top - previousBottom >= gapHeight / 2)
            {
                return previousBottom;
            }

            // Max keeps an overlapping shorter row from pulling the running bottom back up.
            previousBottom = Math.Max(previousBottom, bottom);
        }

        return previousBottom;
    }


    private void OnLayoutUpdated(object? sender, object e)
    {
        this.Update();
    }


    private void Update()
    {
        if (this.list?.ItemsPanelRoot is not Panel panelRoot
            || this.item is null
            || this.list.ContainerFromItem(this.item) is not FrameworkElement container
            || this.indicator.Parent is not UIElement overlayElement)
        {
            // When a container isn't realized or the indicator has no parent, the indicator keeps
            // its last position and visibility.
            return;
        }

        var rows = new List<(double Top, double Bottom)>();
        foreach (var slotItem in this.list.Items)
        {
            // The tracked item is skipped so that its own container never fills the slot it is
            // leaving.
            if (slotItem != this.item && this.list.ContainerFromItem(slotItem) is FrameworkElement slot)
            {
                var slotTop = slot.TransformToVisual(panelRoot).TransformPoint(new Point()).Y;
                rows.Add((slotTop - slot.Margin.Top, slotTop + slot.ActualHeight + slot.Margin.Bottom));
            }
        }

        var gapHeight = container.Margin.Top + container.ActualHeight + container.Margin.Bottom;
        // Rows include margins, so the top margin is added back to line up with the container's
        // content.
        var top = FindGapTop(rows, gapHeight) + container.Margin.Top;
        var containerLeft = container.TransformToVisual(panelRoot).TransformPoint(new Point()).X;
        var position = panelRoot.TransformToVisual(overlayElement).TransformPoint(new Point(containerLeft, top));

        Canvas.SetLeft(this.indicator, position.X);
        Canvas.SetTop(this.indicator, position.Y);
        this.indicator.Width = container.ActualWidth;
        this.indicator.Height = container.ActualHeight;
        this.indicator.Visibility = Visibility.Visible;
    }

}
