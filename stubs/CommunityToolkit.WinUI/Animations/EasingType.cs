// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the easing curve of an animation.
namespace CommunityToolkit.WinUI.Animations;

public enum EasingType
{
    Default,
    Linear,
    Cubic,
    Back,
    Bounce,
    Elastic,
    Circle,
    Quadratic,
    Quartic,
    Quintic,
    Sine,
}
