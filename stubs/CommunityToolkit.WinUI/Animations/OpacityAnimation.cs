// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): animates Opacity.
using Microsoft.UI.Composition;

namespace CommunityToolkit.WinUI.Animations;

public class OpacityAnimation : ImplicitAnimation<double?, double>
{
    protected override string Target => "Opacity";

    protected override double ToKeyFrame(double? value) => value ?? 1;

    protected override KeyFrameAnimation CreateAnimation(Compositor compositor) => compositor.CreateScalarKeyFrameAnimation();

    protected override void InsertKeyFrame(KeyFrameAnimation animation, float key, double value, CompositionEasingFunction easing)
        => ((ScalarKeyFrameAnimation)animation).InsertKeyFrame(key, (float)value, easing);
}
