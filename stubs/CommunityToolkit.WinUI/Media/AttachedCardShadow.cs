// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): a card shadow with
// rounded corners, attached through Effects.Shadow.
namespace CommunityToolkit.WinUI.Media;

public sealed class AttachedCardShadow : AttachedShadowBase
{
    public double CornerRadius { get; set; } = 4;

    public InnerContentClipMode InnerContentClipMode { get; set; }
}
