// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): attached properties
// that hand animation sets to composition as an element's implicit show, hide and change animations.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Hosting;

namespace CommunityToolkit.WinUI.Animations;

public static class Implicit
{
    public static readonly DependencyProperty ShowAnimationsProperty = DependencyProperty.RegisterAttached(
        "ShowAnimations", typeof(ImplicitAnimationSet), typeof(Implicit), new PropertyMetadata(null, OnShowAnimationsChanged));

    public static readonly DependencyProperty HideAnimationsProperty = DependencyProperty.RegisterAttached(
        "HideAnimations", typeof(ImplicitAnimationSet), typeof(Implicit), new PropertyMetadata(null, OnHideAnimationsChanged));

    public static readonly DependencyProperty AnimationsProperty = DependencyProperty.RegisterAttached(
        "Animations", typeof(ImplicitAnimationSet), typeof(Implicit), new PropertyMetadata(null, OnAnimationsChanged));

    public static ImplicitAnimationSet GetShowAnimations(UIElement element) => (ImplicitAnimationSet)element.GetValue(ShowAnimationsProperty);

    public static void SetShowAnimations(UIElement element, ImplicitAnimationSet value) => element.SetValue(ShowAnimationsProperty, value);

    public static ImplicitAnimationSet GetHideAnimations(UIElement element) => (ImplicitAnimationSet)element.GetValue(HideAnimationsProperty);

    public static void SetHideAnimations(UIElement element, ImplicitAnimationSet value) => element.SetValue(HideAnimationsProperty, value);

    public static ImplicitAnimationSet GetAnimations(UIElement element) => (ImplicitAnimationSet)element.GetValue(AnimationsProperty);

    public static void SetAnimations(UIElement element, ImplicitAnimationSet value) => element.SetValue(AnimationsProperty, value);

    private static void OnShowAnimationsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var element = (UIElement)d;
        var compositor = ElementCompositionPreview.GetElementVisual(element).Compositor;
        ElementCompositionPreview.SetImplicitShowAnimation(element, (e.NewValue as ImplicitAnimationSet)?.GetCompositionAnimationGroup(compositor));
    }

    private static void OnHideAnimationsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var element = (UIElement)d;
        var compositor = ElementCompositionPreview.GetElementVisual(element).Compositor;
        ElementCompositionPreview.SetImplicitHideAnimation(element, (e.NewValue as ImplicitAnimationSet)?.GetCompositionAnimationGroup(compositor));
    }

    private static void OnAnimationsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var visual = ElementCompositionPreview.GetElementVisual((UIElement)d);
        visual.ImplicitAnimations = (e.NewValue as ImplicitAnimationSet)?.GetImplicitAnimationCollection(visual.Compositor);
    }
}
