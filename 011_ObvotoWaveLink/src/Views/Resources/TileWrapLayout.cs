/*
 * Lays out children as a grid of equal cells, each as large as the biggest desired size among
 * in-flow children, wrapping to as many columns as fit the available width. Measure computes the
 * cell size and column count and stores them in the context's LayoutState. Arrange reads that same
 * State to place children row by row, so it relies on Measure having run first. Children flagged
 * by the IsOutOfFlow attached property are measured but take no cell and are arranged far
 * off-screen. Changing the flag invalidates the parent's measure. A toggle button class that only
 * carries glyph and style properties is also declared here.
 */
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.Resources
{
    public sealed class TileWrapLayout : NonVirtualizingLayout
    {
        /// <summary>
        /// Out-of-flow children are still arranged, at this far negative offset, so they lie
        /// outside the visible grid area.
        /// </summary>
        private const double ParkedOffset = -100000;
        public static readonly DependencyProperty IsOutOfFlowProperty =
            DependencyProperty.RegisterAttached("IsOutOfFlow", typeof(bool), typeof(TileWrapLayout), new PropertyMetadata(false, OnIsOutOfFlowChanged));
        public static bool GetIsOutOfFlow(UIElement element)
            => (bool)element.GetValue(IsOutOfFlowProperty);
        public static void SetIsOutOfFlow(UIElement element, bool value)
            => element.SetValue(IsOutOfFlowProperty, value);
        /// <summary>
        /// Re-measuring the parent makes the layout recount cells; if the element has no visual
        /// parent yet, nothing is invalidated.
        /// </summary>
        private static void OnIsOutOfFlowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            => (VisualTreeHelper.GetParent(d) as UIElement)?.InvalidateMeasure();

        public double ColumnSpacing { get; set; }
        public double RowSpacing { get; set; }

        protected override Windows.Foundation.Size MeasureOverride(NonVirtualizingLayoutContext context, Windows.Foundation.Size availableSize)
        {
            var state = context.LayoutState as State ?? new State();
            context.LayoutState = state;
            var cellWidth = 0d;
            var cellHeight = 0d;
            var count = 0;

            foreach (var element in context.Children)
            {
                // Every child is measured, including out-of-flow ones, so each has a valid
                // DesiredSize for its parked arrange.
                element.Measure(new(double.PositiveInfinity, double.PositiveInfinity));
                if (GetIsOutOfFlow(element)) { continue; }

                cellWidth = Math.Max(cellWidth, element.DesiredSize.Width);
                cellHeight = Math.Max(cellHeight, element.DesiredSize.Height);
                count++;
            }

            state.Cell = new(cellWidth, cellHeight);
            // Example: width 500, cell 100, spacing 10 gives (510) / (110) = 4 columns. With
            // infinite width or a zero-width cell, all in-flow children go on one row.
            state.Columns = double.IsInfinity(availableSize.Width) || cellWidth <= 0
                ? Math.Max(1, count)
                : Math.Max(1, (int)((availableSize.Width + ColumnSpacing) / (cellWidth + ColumnSpacing)));

            if (count == 0) { return new(0, 0); }

            // Ceiling division: 7 tiles in 4 columns need 2 rows.
            var rows = (count + state.Columns - 1) / state.Columns;
            var columns = Math.Min(count, state.Columns);
            return new((columns * cellWidth) + ((columns - 1) * ColumnSpacing), (rows * cellHeight) + ((rows - 1) * RowSpacing));
        }

        protected override Windows.Foundation.Size ArrangeOverride(NonVirtualizingLayoutContext context, Windows.Foundation.Size finalSize)
        {
            // Without a stored State, arranging falls back to one column with a zero-size cell.
            var state = context.LayoutState as State ?? new State();
            var index = 0;
            foreach (var element in context.Children)
            {
                if (GetIsOutOfFlow(element))
                {
                    element.Arrange(new(ParkedOffset, ParkedOffset, element.DesiredSize.Width, element.DesiredSize.Height));
                    continue;
                }

                // index counts only in-flow children, so parked ones leave no gap in the grid.
                var row = index / state.Columns;
                var column = index % state.Columns;
                element.Arrange(new(column * (state.Cell.Width + ColumnSpacing), row * (state.Cell.Height + RowSpacing), state.Cell.Width, state.Cell.Height));
                index++;
            }
            return finalSize;
        }

        private sealed class State
        {
            public Windows.Foundation.Size Cell;
            public int Columns = 1;
        }
    }

    /// <summary>
    /// Declares only checked and unchecked glyph strings and an icon style, all defaulting to null,
    /// for its template to bind to.
    /// </summary>
    internal class TransparentIconToggleButton : Microsoft.UI.Xaml.Controls.Primitives.ToggleButton
    {
        public static readonly DependencyProperty CheckedIconGlyphProperty =
            DependencyProperty.Register(
                nameof(CheckedIconGlyph), typeof(string), typeof(TransparentIconToggleButton), new PropertyMetadata(null));

        public static readonly DependencyProperty UncheckedIconGlyphProperty =
            DependencyProperty.Register(
                nameof(UncheckedIconGlyph), typeof(string), typeof(TransparentIconToggleButton), new PropertyMetadata(null));

        public static readonly DependencyProperty IconStyleProperty =
            DependencyProperty.Register(
                nameof(IconStyle), typeof(Style), typeof(TransparentIconToggleButton), new PropertyMetadata(null));

        public string CheckedIconGlyph
        {
            get => (string)GetValue(CheckedIconGlyphProperty);
            set => SetValue(CheckedIconGlyphProperty, value);
        }

        public string UncheckedIconGlyph
        {
            get => (string)GetValue(UncheckedIconGlyphProperty);
            set => SetValue(UncheckedIconGlyphProperty, value);
        }

        public Style IconStyle
        {
            get => (Style)GetValue(IconStyleProperty);
            set => SetValue(IconStyleProperty, value);
        }
    }
}
