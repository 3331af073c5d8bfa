// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): lays its children out
// in rows (or columns), starting a new one when the next child does not fit.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace CommunityToolkit.WinUI.Controls;

public partial class WrapPanel : Panel
{
    public static readonly DependencyProperty HorizontalSpacingProperty = DependencyProperty.Register(
        nameof(HorizontalSpacing), typeof(double), typeof(WrapPanel), new PropertyMetadata(0d, OnLayoutChanged));

    public static readonly DependencyProperty VerticalSpacingProperty = DependencyProperty.Register(
        nameof(VerticalSpacing), typeof(double), typeof(WrapPanel), new PropertyMetadata(0d, OnLayoutChanged));

    public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register(
        nameof(Orientation), typeof(Orientation), typeof(WrapPanel), new PropertyMetadata(Orientation.Horizontal, OnLayoutChanged));

    public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register(
        nameof(Padding), typeof(Thickness), typeof(WrapPanel), new PropertyMetadata(default(Thickness), OnLayoutChanged));

    public static readonly DependencyProperty StretchChildProperty = DependencyProperty.Register(
        nameof(StretchChild), typeof(StretchChild), typeof(WrapPanel), new PropertyMetadata(StretchChild.None, OnLayoutChanged));

    public double HorizontalSpacing { get => (double)GetValue(HorizontalSpacingProperty); set => SetValue(HorizontalSpacingProperty, value); }

    public double VerticalSpacing { get => (double)GetValue(VerticalSpacingProperty); set => SetValue(VerticalSpacingProperty, value); }

    public Orientation Orientation { get => (Orientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }

    public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

    public StretchChild StretchChild { get => (StretchChild)GetValue(StretchChildProperty); set => SetValue(StretchChildProperty, value); }

    private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((WrapPanel)d).InvalidateMeasure();

    protected override Size MeasureOverride(Size availableSize)
    {
        var available = new Size(
            Math.Max(0, availableSize.Width - Padding.Left - Padding.Right),
            Math.Max(0, availableSize.Height - Padding.Top - Padding.Bottom));
        foreach (var child in Children)
        {
            child.Measure(available);
        }
        var size = Layout(available, arrange: false);
        return new Size(size.Width + Padding.Left + Padding.Right, size.Height + Padding.Top + Padding.Bottom);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        Layout(new Size(
            Math.Max(0, finalSize.Width - Padding.Left - Padding.Right),
            Math.Max(0, finalSize.Height - Padding.Top - Padding.Bottom)), arrange: true);
        return finalSize;
    }

    // Works in (u, v) coordinates: u along the rows' direction, v across them.
    private Size Layout(Size available, bool arrange)
    {
        var horizontal = Orientation == Orientation.Horizontal;
        var limit = horizontal ? available.Width : available.Height;
        var uSpacing = horizontal ? HorizontalSpacing : VerticalSpacing;
        var vSpacing = horizontal ? VerticalSpacing : HorizontalSpacing;
        double u = 0, v = 0, lineV = 0, maxU = 0;
        var visible = Children.Where(c => c.Visibility == Visibility.Visible).ToList();
        for (var i = 0; i < visible.Count; i++)
        {
            var child = visible[i];
            var childU = horizontal ? child.DesiredSize.Width : child.DesiredSize.Height;
            var childV = horizontal ? child.DesiredSize.Height : child.DesiredSize.Width;
            if (u > 0 && u + childU > limit)
            {
                v += lineV + vSpacing;
                u = 0;
                lineV = 0;
            }
            if (arrange)
            {
                if (StretchChild == StretchChild.Last && i == visible.Count - 1 && !double.IsInfinity(limit))
                {
                    childU = Math.Max(childU, limit - u);
                }
                var rect = horizontal
                    ? new Rect(Padding.Left + u, Padding.Top + v, childU, childV)
                    : new Rect(Padding.Left + v, Padding.Top + u, childV, childU);
                child.Arrange(rect);
            }
            u += childU + uSpacing;
            lineV = Math.Max(lineV, childV);
            maxU = Math.Max(maxU, u - uSpacing);
        }
        var totalV = v + lineV;
        return horizontal ? new Size(maxU, totalV) : new Size(totalV, maxU);
    }
}
