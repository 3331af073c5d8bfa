// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): animates Offset.
namespace CommunityToolkit.WinUI.Animations;

public class OffsetAnimation : Vector3Animation
{
    protected override string Target => "Offset";
}
