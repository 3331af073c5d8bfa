// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the ClipToBounds attached
// property, which clips an element's composition visual to its bounds.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Hosting;

namespace CommunityToolkit.WinUI;

public static class UIElementExtensions
{
    public static readonly DependencyProperty ClipToBoundsProperty = DependencyProperty.RegisterAttached(
        "ClipToBounds", typeof(bool), typeof(UIElementExtensions), new PropertyMetadata(false, OnClipToBoundsChanged));

    public static bool GetClipToBounds(UIElement element) => (bool)element.GetValue(ClipToBoundsProperty);

    public static void SetClipToBounds(UIElement element, bool value) => element.SetValue(ClipToBoundsProperty, value);

    private static void OnClipToBoundsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is UIElement element)
        {
            var visual = ElementCompositionPreview.GetElementVisual(element);
            visual.Clip = (bool)e.NewValue ? visual.Compositor.CreateInsetClip() : null;
        }
    }
}
