// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): ties an element's
// visual to a ScrollViewer's scroll position with an expression animation (the element moves with the content).
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Hosting;

namespace CommunityToolkit.WinUI.Animations;

public static class ScrollViewerExtensions
{
    public static ExpressionAnimation StartExpressionAnimation(this ScrollViewer scroller, UIElement target, Axis axis, VisualProperty property = VisualProperty.Translation)
    {
        var scrollSet = ElementCompositionPreview.GetScrollViewerManipulationPropertySet(scroller);
        var visual = ElementCompositionPreview.GetElementVisual(target);
        if (property == VisualProperty.Translation)
        {
            ElementCompositionPreview.SetIsTranslationEnabled(target, true);
        }
        var component = axis.ToString();
        var animation = visual.Compositor.CreateExpressionAnimation($"scroll.Translation.{component}");
        animation.SetReferenceParameter("scroll", scrollSet);
        visual.StartAnimation($"{property}.{component}", animation);
        return animation;
    }
}
