// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): a Vector3 property of
// a composition visual that an expression animation can drive.
namespace CommunityToolkit.WinUI.Animations;

public enum VisualProperty
{
    Offset,
    Translation,
}
