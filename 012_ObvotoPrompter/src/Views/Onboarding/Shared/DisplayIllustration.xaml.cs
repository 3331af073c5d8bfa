/*
 * Display illustration control; with system animations off, its animation stays still at 65%
 * progress.
 */
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal sealed partial class DisplayIllustration : UserControl
{
    public DisplayIllustration()
    {
        InitializeComponent();
        IllustrationMotion.ShowStillFrameWhenAnimationsAreOff(Player, 0.65);
    }
}
