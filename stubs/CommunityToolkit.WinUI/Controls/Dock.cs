// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): the side of a DockPanel
// that a child docks to.
namespace CommunityToolkit.WinUI.Controls;

public enum Dock
{
    Left,
    Top,
    Right,
    Bottom,
}
