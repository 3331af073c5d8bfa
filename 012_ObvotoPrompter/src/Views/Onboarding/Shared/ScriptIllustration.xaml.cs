/*
 * Script illustration control that holds its animation at 50% progress when system animations are
 * off.
 */
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal sealed partial class ScriptIllustration : UserControl
{
    public ScriptIllustration()
    {
        InitializeComponent();
        IllustrationMotion.ShowStillFrameWhenAnimationsAreOff(Player, 0.5);
    }
}
