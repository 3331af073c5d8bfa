/*
 * Chat illustration control that holds its animation at 80% progress when system animations are
 * off.
 */
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal sealed partial class ChatIllustration : UserControl
{
    public ChatIllustration()
    {
        InitializeComponent();
        IllustrationMotion.ShowStillFrameWhenAnimationsAreOff(Player, 0.8);
    }
}
