/*
 * Onboarding wizard page that builds its XAML, sets up its media player elements, and offers the
 * image viewbox as its highlight-button container.
 */
using Obvoto.WaveLink.Helpers;
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.Onboarding.Pages
{
    public sealed partial class WizardPageHardwareControlsWaveXlrMk2 : WizardPageBase
    {
        public WizardPageHardwareControlsWaveXlrMk2()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the page's XAML elements.
            MediaPlayerHelper.ConfigureMediaPlayerElements(this, false);
        }

        protected override DependencyObject HighlightButtonContainer => ImageViewbox;
    }
}
