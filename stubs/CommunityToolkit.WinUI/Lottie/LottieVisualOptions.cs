// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): options of a Lottie
// visual source.
namespace CommunityToolkit.WinUI.Lottie;

[Flags]
public enum LottieVisualOptions
{
    None = 0,
    Optimize = 1,
    SetAnimatedVisualSize = 2,
    IncludeDiagnostics = 4,
    All = Optimize | SetAnimatedVisualSize | IncludeDiagnostics,
}
