// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the animations that
// run together on show, on hide or on a property change.
using System.Collections.ObjectModel;
using Microsoft.UI.Composition;

namespace CommunityToolkit.WinUI.Animations;

public sealed class ImplicitAnimationSet : Collection<Animation>
{
    public CompositionAnimationGroup GetCompositionAnimationGroup(Compositor compositor)
    {
        var group = compositor.CreateAnimationGroup();
        foreach (var animation in this)
        {
            group.Add(animation.GetAnimation(compositor));
        }
        return group;
    }

    public ImplicitAnimationCollection GetImplicitAnimationCollection(Compositor compositor)
    {
        var collection = compositor.CreateImplicitAnimationCollection();
        foreach (var animation in this)
        {
            var trigger = animation switch
            {
                OpacityAnimation opacity => opacity.ImplicitTarget ?? "Opacity",
                TranslationAnimation translation => translation.ImplicitTarget ?? "Translation",
                OffsetAnimation offset => offset.ImplicitTarget ?? "Offset",
                _ => null,
            };
            if (trigger is not null)
            {
                collection[trigger] = animation.GetAnimation(compositor);
            }
        }
        return collection;
    }
}
