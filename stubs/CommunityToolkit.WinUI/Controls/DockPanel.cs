// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): docks each child to a
// side of the space that remains; the last child may fill what is left.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace CommunityToolkit.WinUI.Controls;

public partial class DockPanel : Panel
{
    public static readonly DependencyProperty DockProperty = DependencyProperty.RegisterAttached(
        "Dock", typeof(Dock), typeof(DockPanel), new PropertyMetadata(Dock.Left, OnChildDockChanged));

    public static readonly DependencyProperty LastChildFillProperty = DependencyProperty.Register(
        nameof(LastChildFill), typeof(bool), typeof(DockPanel), new PropertyMetadata(true, OnLayoutChanged));

    public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register(
        nameof(Padding), typeof(Thickness), typeof(DockPanel), new PropertyMetadata(default(Thickness), OnLayoutChanged));

    public static readonly DependencyProperty HorizontalSpacingProperty = DependencyProperty.Register(
        nameof(HorizontalSpacing), typeof(double), typeof(DockPanel), new PropertyMetadata(0d, OnLayoutChanged));

    public static readonly DependencyProperty VerticalSpacingProperty = DependencyProperty.Register(
        nameof(VerticalSpacing), typeof(double), typeof(DockPanel), new PropertyMetadata(0d, OnLayoutChanged));

    public static Dock GetDock(FrameworkElement element) => (Dock)element.GetValue(DockProperty);

    public static void SetDock(FrameworkElement element, Dock value) => element.SetValue(DockProperty, value);

    public bool LastChildFill { get => (bool)GetValue(LastChildFillProperty); set => SetValue(LastChildFillProperty, value); }

    public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }

    public double HorizontalSpacing { get => (double)GetValue(HorizontalSpacingProperty); set => SetValue(HorizontalSpacingProperty, value); }

    public double VerticalSpacing { get => (double)GetValue(VerticalSpacingProperty); set => SetValue(VerticalSpacingProperty, value); }

    private static void OnChildDockChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((d as FrameworkElement)?.Parent as DockPanel)?.InvalidateMeasure();

    private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((DockPanel)d).InvalidateMeasure();

    protected override Size MeasureOverride(Size availableSize)
    {
        double usedWidth = Padding.Left + Padding.Right, usedHeight = Padding.Top + Padding.Bottom;
        double maxWidth = usedWidth, maxHeight = usedHeight;
        foreach (var child in Children.OfType<FrameworkElement>())
        {
            child.Measure(new Size(Math.Max(0, availableSize.Width - usedWidth), Math.Max(0, availableSize.Height - usedHeight)));
            var desired = child.DesiredSize;
            switch (GetDock(child))
            {
                case Dock.Left:
                case Dock.Right:
                    maxHeight = Math.Max(maxHeight, usedHeight + desired.Height);
                    usedWidth += desired.Width + HorizontalSpacing;
                    break;
                default:
                    maxWidth = Math.Max(maxWidth, usedWidth + desired.Width);
                    usedHeight += desired.Height + VerticalSpacing;
                    break;
            }
        }
        return new Size(Math.Max(maxWidth, usedWidth), Math.Max(maxHeight, usedHeight));
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        double left = Padding.Left, top = Padding.Top;
        double right = finalSize.Width - Padding.Right, bottom = finalSize.Height - Padding.Bottom;
        var children = Children.OfType<FrameworkElement>().ToList();
        for (var i = 0; i < children.Count; i++)
        {
            var child = children[i];
            var width = Math.Max(0, right - left);
            var height = Math.Max(0, bottom - top);
            if (LastChildFill && i == children.Count - 1)
            {
                child.Arrange(new Rect(left, top, width, height));
                break;
            }
            var desired = child.DesiredSize;
            switch (GetDock(child))
            {
                case Dock.Left:
                    child.Arrange(new Rect(left, top, Math.Min(desired.Width, width), height));
                    left += desired.Width + HorizontalSpacing;
                    break;
                case Dock.Right:
                    child.Arrange(new Rect(Math.Max(left, right - desired.Width), top, Math.Min(desired.Width, width), height));
                    right -= desired.Width + HorizontalSpacing;
                    break;
                case Dock.Top:
                    child.Arrange(new Rect(left, top, width, Math.Min(desired.Height, height)));
                    top += desired.Height + VerticalSpacing;
                    break;
                default:
                    child.Arrange(new Rect(left, Math.Max(top, bottom - desired.Height), width, Math.Min(desired.Height, height)));
                    bottom -= desired.Height + VerticalSpacing;
                    break;
            }
        }
        return finalSize;
    }
}
