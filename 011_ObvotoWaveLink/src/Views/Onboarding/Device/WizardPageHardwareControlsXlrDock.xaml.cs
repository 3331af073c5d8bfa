/*
 * Wizard page whose constructor loads its XAML layout, and which offers a Stream Deck illustration
 * with separate light and dark theme images.
 */
namespace Obvoto.WaveLink.Views.Onboarding.Device
{
    /// <summary>
    /// WizardPageHardwareControlsXlrDock
    /// </summary>
    public sealed partial class WizardPageHardwareControlsXlrDock : WizardPageBase
    {
        /// <summary>
        /// Each read builds a new image source, pairing light and dark asset URIs with this page as
        /// its theme source.
        /// </summary>
        private global::Obvoto.BaseClasses.WinUI.Ui.Resources.BitmapImageSource StreamDeckImageSource => new()
        {
            ThemeSource = this,
            UriSourceLight = new("ms-appx:///Assets/WizardObvotoXlrDockStreamDeck.theme-light.png"),
            UriSourceDark = new("ms-appx:///Assets/WizardObvotoXlrDockStreamDeck.theme-dark.png"),
        };

        /// <summary>
        /// WizardPageHardwareControlsXlrDock
        /// </summary>
        public WizardPageHardwareControlsXlrDock() => InitializeComponent();
    }
}
