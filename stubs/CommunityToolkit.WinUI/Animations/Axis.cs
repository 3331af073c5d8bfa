// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): an axis of movement.
namespace CommunityToolkit.WinUI.Animations;

public enum Axis
{
    X,
    Y,
    Z,
}
