// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): an animation that
// composition runs by itself: on show, on hide, or when its property changes.
namespace CommunityToolkit.WinUI.Animations;

public abstract class ImplicitAnimation<TValue, TKeyFrame> : Animation<TValue, TKeyFrame>
{
    /// <summary>The property whose change starts the animation when it sits in Implicit.Animations.</summary>
    public string? ImplicitTarget { get; set; }
}
