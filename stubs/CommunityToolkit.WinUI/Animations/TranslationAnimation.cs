// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): animates Translation.
namespace CommunityToolkit.WinUI.Animations;

public class TranslationAnimation : Vector3Animation
{
    protected override string Target => "Translation";
}
