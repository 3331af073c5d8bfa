// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): how a card shadow
// clips what lies under the card.
namespace CommunityToolkit.WinUI.Media;

public enum InnerContentClipMode
{
    None,
    CompositionMaskBrush,
    CompositionGeometricClip,
}
