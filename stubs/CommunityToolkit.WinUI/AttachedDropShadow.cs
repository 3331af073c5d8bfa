// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): a drop shadow attached
// through Effects.Shadow.
namespace CommunityToolkit.WinUI;

public sealed class AttachedDropShadow : AttachedShadowBase
{
}
