// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the base of the
// animations of a Vector3 property written in XAML as "x,y,z" (or one number for all three).
using System.Globalization;
using System.Numerics;
using Microsoft.UI.Composition;

namespace CommunityToolkit.WinUI.Animations;

public abstract class Vector3Animation : ImplicitAnimation<string, Vector3>
{
    protected override Vector3 ToKeyFrame(string? value)
    {
        var parts = (value ?? "0").Split(',').Select(p => float.Parse(p.Trim(), CultureInfo.InvariantCulture)).ToArray();
        return parts.Length switch
        {
            1 => new Vector3(parts[0]),
            2 => new Vector3(parts[0], parts[1], 0),
            _ => new Vector3(parts[0], parts[1], parts[2]),
        };
    }

    protected override KeyFrameAnimation CreateAnimation(Compositor compositor) => compositor.CreateVector3KeyFrameAnimation();

    protected override void InsertKeyFrame(KeyFrameAnimation animation, float key, Vector3 value, CompositionEasingFunction easing)
        => ((Vector3KeyFrameAnimation)animation).InsertKeyFrame(key, value, easing);
}
