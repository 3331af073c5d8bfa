// Stand-in for the CommunityToolkit.WinUI packages, which no registry reached here serves (README.md): names the Lottie file
// that an AnimatedVisualPlayer shows. Translating Lottie JSON into composition animations (a renderer) is not rebuilt:
// TryCreateAnimatedVisual gives no visual, and the player shows its fallback content.
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Lottie;

public sealed class LottieVisualSource : DependencyObject, IAnimatedVisualSource
{
    public static readonly DependencyProperty UriSourceProperty = DependencyProperty.Register(
        nameof(UriSource), typeof(Uri), typeof(LottieVisualSource), new PropertyMetadata(null));

    public static readonly DependencyProperty OptionsProperty = DependencyProperty.Register(
        nameof(Options), typeof(LottieVisualOptions), typeof(LottieVisualSource), new PropertyMetadata(LottieVisualOptions.None));

    public Uri UriSource
    {
        get => (Uri)GetValue(UriSourceProperty);
        set => SetValue(UriSourceProperty, value);
    }

    public LottieVisualOptions Options
    {
        get => (LottieVisualOptions)GetValue(OptionsProperty);
        set => SetValue(OptionsProperty, value);
    }

    public IAnimatedVisual? TryCreateAnimatedVisual(Compositor compositor, out object? diagnostics)
    {
        diagnostics = null;
        return null;
    }
}
