// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): which child of a WrapPanel row stretches.
namespace CommunityToolkit.WinUI.Controls;

public enum StretchChild
{
    None,
    Last,
}
