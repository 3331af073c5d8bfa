// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): one key frame of an
// animation: where it falls (0 to 1) and the value there.
using Microsoft.UI.Xaml.Media.Animation;

namespace CommunityToolkit.WinUI.Animations;

public interface IKeyFrame<TKeyFrame>
{
    double Key { get; }

    TKeyFrame Value { get; }

    EasingType? EasingType { get; }

    EasingMode? EasingMode { get; }
}
