// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): sizes its content to
// an aspect ratio within the space given.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace CommunityToolkit.WinUI.Controls;

public partial class ConstrainedBox : ContentPresenter
{
    public static readonly DependencyProperty AspectRatioProperty = DependencyProperty.Register(
        nameof(AspectRatio), typeof(AspectRatio), typeof(ConstrainedBox), new PropertyMetadata(default(AspectRatio), (d, _) => ((ConstrainedBox)d).InvalidateMeasure()));

    /// <summary>
    /// Only AspectRatio exists here; the toolkit's ScaleX, ScaleY, MultipleX and MultipleY are
    /// absent, so no scaling or snapping to multiples takes place.
    /// </summary>
    public AspectRatio AspectRatio
    {
        get => (AspectRatio)GetValue(AspectRatioProperty);
        set => SetValue(AspectRatioProperty, value);
    }

    protected override Size MeasureOverride(Size availableSize) => base.MeasureOverride(Constrain(availableSize));

    protected override Size ArrangeOverride(Size finalSize) => base.ArrangeOverride(Constrain(finalSize));

    private Size Constrain(Size size)
    {
        var ratio = AspectRatio.Height > 0 ? AspectRatio.Value : 0;
        if (ratio <= 0 || double.IsInfinity(size.Width) && double.IsInfinity(size.Height))
        {
            return size;
        }
        if (double.IsInfinity(size.Height) || size.Width / ratio <= size.Height)
        {
            return new Size(size.Width, size.Width / ratio);
        }
        return new Size(size.Height * ratio, size.Height);
    }
}
