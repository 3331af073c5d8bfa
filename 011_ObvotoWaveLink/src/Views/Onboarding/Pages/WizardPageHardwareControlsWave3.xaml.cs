/*
 * Builds a wizard page from its XAML, configures its media player elements, and gives the base
 * page ImageViewbox as the container for button highlights.
 */
using Obvoto.WaveLink.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.WaveLink.Views.Onboarding.Pages;

public sealed partial class WizardPageHardwareControlsWave3
{
    protected override DependencyObject HighlightButtonContainer => ImageViewbox;

    public WizardPageHardwareControlsWave3()
    {
        InitializeComponent();
        // Must follow InitializeComponent, since the media elements it configures are created by
        // the XAML load.
        MediaPlayerHelper.ConfigureMediaPlayerElements(this, false);
    }
}
