/*
 * Onboarding illustrations follow the Windows animations setting here: when animations are off,
 * autoplay is stopped and the player is pinned to one fixed progress point.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.UI.ViewManagement;

namespace Obvoto.Prompter.Views.Onboarding.Shared;

internal static class IllustrationMotion
{
    public static void ShowStillFrameWhenAnimationsAreOff(AnimatedVisualPlayer player, double stillProgress)
    {
        var uiSettings = new UISettings();
        if (uiSettings.AnimationsEnabled)
        {
            return;
        }

        player.AutoPlay = false;

        // Progress can only be set once the animated visual is loaded, so otherwise a callback
        // waits for the loaded flag to turn true.
        if (player.IsAnimatedVisualLoaded)
        {
            player.SetProgress(stillProgress);
        }
        else
        {
            player.RegisterPropertyChangedCallback(AnimatedVisualPlayer.IsAnimatedVisualLoadedProperty, (_, _) =>
            {
                if (player.IsAnimatedVisualLoaded)
                {
                    player.SetProgress(stillProgress);
                }
            });
        }
    }
}
