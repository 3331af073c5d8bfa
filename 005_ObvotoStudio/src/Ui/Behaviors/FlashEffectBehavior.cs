using CommunityToolkit.Mvvm.Input;
using Microsoft.UI;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.Xaml.Interactivity;
using System;
using System.Numerics;
using Windows.UI;

namespace Obvoto.Studio.Ui.Behaviors;

/// <summary>
/// Attach to a UI element to flash a rounded overlay on it.
/// Uses Microsoft.UI.Composition to render a rounded rect overlay with a fade animation.
/// </summary>
public class FlashEffectBehavior : Behavior<FrameworkElement>
{
    public RelayCommand Flash { get; }

    public Color FlashColor { get; set; } = Colors.White;
    public float FlashOpacity { get; set; } = 0.8f;
    public TimeSpan FlashDuration { get; set; } = TimeSpan.FromMilliseconds(300);
    public CornerRadius CornerRadius { get; set; }

    public FlashEffectBehavior()
    {
        Flash = new RelayCommand(OnFlashRequested);
    }

    private void OnFlashRequested() => FlashOn(AssociatedObject);

    public void FlashOn(FrameworkElement? target)
    {
        // Null and not-loaded targets are skipped. This also covers a detached behavior whose
        // AssociatedObject is null.
        if (target is not { IsLoaded: true })
        {
            return;
        }

        var size = target.RenderSize;
        if (size.Width <= 0 || size.Height <= 0)
        {
            return;
        }

        var compositor = ElementCompositionPreview.GetElementVisual(target).Compositor;
        var w = (float)size.Width;
        var h = (float)size.Height;

        // Overlay rect with rounded corners — 1:1 match with target element
        var rect = compositor.CreateRoundedRectangleGeometry();
        // Only the TopLeft value sets the rounding, for every corner and on both axes.
        rect.CornerRadius = new Vector2((float)CornerRadius.TopLeft, (float)CornerRadius.TopLeft);
        rect.Size = new Vector2(w, h);

        var shape = compositor.CreateSpriteShape(rect);
        shape.FillBrush = compositor.CreateColorBrush(FlashColor);

        var shapeVisual = compositor.CreateShapeVisual();
        shapeVisual.Shapes.Add(shape);
        shapeVisual.Size = new Vector2(w, h);

        // Container visual set as the target element's child visual
        var container = compositor.CreateContainerVisual();
        container.Children.InsertAtTop(shapeVisual);
        // An element holds one child visual, so each new flash replaces the previous overlay. The
        // faded overlay stays attached at zero opacity.
        ElementCompositionPreview.SetElementChildVisual(target, container);

        // Fade: quick ramp up, short hold, then fade out
        var fade = compositor.CreateScalarKeyFrameAnimation();
        fade.InsertKeyFrame(0.0f, 0f);
        // Keyframe times are fractions of FlashDuration. At the default 300 ms the overlay reaches
        // peak opacity by 60 ms, holds until 120 ms, then fades out over 180 ms.
        fade.InsertKeyFrame(0.2f, FlashOpacity);   // fast ramp up
        fade.InsertKeyFrame(0.4f, FlashOpacity);   // hold at peak
        fade.InsertKeyFrame(1.0f, 0f);             // fade out
        fade.Duration = FlashDuration;

        shapeVisual.StartAnimation("Opacity", fade);
    }
}
