// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): a drop shadow attached
// through Effects.Shadow, cast onto the element CastTo names.
using Microsoft.UI.Xaml;

namespace CommunityToolkit.WinUI;

public sealed class AttachedDropShadow : AttachedShadowBase
{
    public UIElement? CastTo { get; set; }
}
