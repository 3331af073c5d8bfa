// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): an animation from
// From to To, or through KeyFrames, of one property.
using Microsoft.UI.Composition;

namespace CommunityToolkit.WinUI.Animations;

public abstract class Animation<TValue, TKeyFrame> : Animation
{
    public TValue? To { get; set; }

    public TValue? From { get; set; }

    public IList<IKeyFrame<TKeyFrame>> KeyFrames { get; set; } = new List<IKeyFrame<TKeyFrame>>();

    /// <summary>Turns a value given in XAML into a key frame value.</summary>
    protected abstract TKeyFrame? ToKeyFrame(TValue? value);

    protected abstract KeyFrameAnimation CreateAnimation(Compositor compositor);

    protected abstract void InsertKeyFrame(KeyFrameAnimation animation, float key, TKeyFrame value, CompositionEasingFunction easing);

    public override KeyFrameAnimation GetAnimation(Compositor compositor)
    {
        var animation = CreateAnimation(compositor);
        ApplyTiming(animation);
        var easing = GetEasing(compositor, EasingType, EasingMode);
        if (From is not null && ToKeyFrame(From) is { } from)
        {
            InsertKeyFrame(animation, 0f, from, easing);
        }
        foreach (var keyFrame in KeyFrames)
        {
            InsertKeyFrame(animation, (float)keyFrame.Key, keyFrame.Value, GetEasing(compositor, keyFrame.EasingType ?? EasingType, keyFrame.EasingMode ?? EasingMode));
        }
        if (To is not null && ToKeyFrame(To) is { } to)
        {
            InsertKeyFrame(animation, 1f, to, easing);
        }
        else if (KeyFrames.Count == 0)
        {
            animation.InsertExpressionKeyFrame(1f, "this.FinalValue", easing);
        }
        return animation;
    }
}
