/*
 * Renders a grayscale-capable copy of a sibling element inside an overlay element. Setting the
 * Grayscale attached property builds a composition chain once per element: the first child of the
 * overlay's parent is captured into a visual surface, passed through a saturation effect and
 * hosted as the overlay's child visual. It then sets the saturation. An element that is not loaded
 * yet gets a one-shot Loaded handler that does the same work later. Two private attached
 * properties hold per-element state: the built effect brush and a flag for the pending Loaded
 * subscription.
 */
using Microsoft.Graphics.Canvas.Effects;
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Hosting;
using Microsoft.UI.Xaml.Media;
using System.Numerics;

namespace Obvoto.WaveLink.Views.Resources;

public static class GrayscaleHelper
{
    /// <summary>
    /// Effect name and property name joined by a dot. This must match the effect's Name and be
    /// declared animatable in the factory, or InsertScalar cannot reach the effect.
    /// </summary>
    private const string SaturationPropertyName = "Saturation.Saturation";

    /// <summary>
    /// Per-element cache of the effect brush. Its presence means the composition chain already
    /// exists for that element.
    /// </summary>
    private static readonly DependencyProperty EffectBrushProperty =
        DependencyProperty.RegisterAttached(
            "EffectBrush", typeof(CompositionEffectBrush), typeof(GrayscaleHelper),
            new PropertyMetadata(null));

    public static readonly DependencyProperty GrayscaleProperty =
        DependencyProperty.RegisterAttached(
            "Grayscale", typeof(bool), typeof(GrayscaleHelper),
            new PropertyMetadata(false, OnGrayscaleChanged));

    public static bool GetGrayscale(DependencyObject obj) =>
        (bool)obj.GetValue(GrayscaleProperty);

    public static void SetGrayscale(DependencyObject obj, bool value) =>
        obj.SetValue(GrayscaleProperty, value);

    /// <summary>
    /// Marks an element that already has OnElementLoaded attached and is waiting for its Loaded
    /// event.
    /// </summary>
    private static readonly DependencyProperty LoadedSubscribedProperty =
        DependencyProperty.RegisterAttached(
            "LoadedSubscribed", typeof(bool), typeof(GrayscaleHelper),
            new PropertyMetadata(false));

    private static void OnGrayscaleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not FrameworkElement element)
        {
            return;
        }

        // Composition visuals and the parent lookup need the element in the live tree, so unloaded
        // elements defer to OnElementLoaded.
        if (element.IsLoaded)
        {
            EnsureCompositionTree(element);
            UpdateSaturation(element, (bool)e.NewValue);
        }
        else if (!(bool)element.GetValue(LoadedSubscribedProperty))
        {
            // The flag keeps repeated changes before load from attaching the handler more than
            // once.
            element.SetValue(LoadedSubscribedProperty, true);
            element.Loaded += OnElementLoaded;
        }
    }

    private static void OnElementLoaded(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement element)
        {
            return;
        }

        // Unhooking and clearing the flag make the handler one-shot, while still letting a later
        // change before another load subscribe again.
        element.Loaded -= OnElementLoaded;
        element.SetValue(LoadedSubscribedProperty, false);
        EnsureCompositionTree(element);
        // Reads the current value, not the one from the change, so when several changes happen
        // before load only the last is applied.
        UpdateSaturation(element, GetGrayscale(element));
    }

    private static void EnsureCompositionTree(FrameworkElement overlayElement)
    {
        // The chain is built at most once per element, and later calls only adjust saturation.
        if (overlayElement.GetValue(EffectBrushProperty) is CompositionEffectBrush)
        {
            return;
        }

        // The content to render is the first child of the overlay element's parent.
        if (VisualTreeHelper.GetParent(overlayElement) is not UIElement cardContainer)
        {
            return;
        }

        if (VisualTreeHelper.GetChild(cardContainer, 0) is not UIElement contentElement)
        {
            return;
        }

        // The overlay's compositor creates every object, so the whole chain can be attached to the
        // overlay's visual.
        var overlayCompositor = ElementCompositionPreview.GetElementVisual(overlayElement).Compositor;
        var contentVisual = ElementCompositionPreview.GetElementVisual(contentElement);

        var surface = overlayCompositor.CreateVisualSurface();
        surface.SourceVisual = contentVisual;
        // The surface captures only the SourceSize area of the source visual, so it takes the
        // content's laid-out size; a zero size would capture nothing.
        surface.SourceSize = contentElement.ActualSize;

        var surfaceSource = overlayCompositor.CreateSurfaceBrush(surface);
        surfaceSource.Stretch = CompositionStretch.Fill;

        var effect = new SaturationEffect
        {
            Name = "Saturation",
            Saturation = 1f,
            Source = new CompositionEffectSourceParameter("source"),
        };

        // Declaring the property animatable lets UpdateSaturation change it on the existing brush
        // instead of rebuilding the effect.
        var factory = overlayCompositor.CreateEffectFactory(
            effect,
            [SaturationPropertyName]);

        var effectBrush = factory.CreateBrush();
        effectBrush.SetSourceParameter("source", surfaceSource);

        var spriteVisual = overlayCompositor.CreateSpriteVisual();
        spriteVisual.Brush = effectBrush;
        // A relative size of one makes the sprite follow the overlay's size, and the Fill stretch
        // scales the captured surface over it.
        spriteVisual.RelativeSizeAdjustment = Vector2.One;

        ElementCompositionPreview.SetElementChildVisual(overlayElement, spriteVisual);

        overlayElement.SetValue(EffectBrushProperty, effectBrush);
    }

    private static void UpdateSaturation(FrameworkElement overlayElement, bool grayscale)
    {
        if (overlayElement.GetValue(EffectBrushProperty) is not CompositionEffectBrush effectBrush)
        {
            return;
        }

        // True maps to 0, a fully gray image, and false maps to 1, the original colors. Nothing
        // happens if the chain was never built.
        effectBrush.Properties.InsertScalar(SaturationPropertyName, grayscale ? 0.0f : 1.0f);
    }
}
