/*
 * Defines a page whose code-behind only loads its markup and offers four fixed device-name strings
 * as private read-only properties.
 */
namespace Obvoto.WaveLink.Views.Navigation
{
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using WinRT;

    /// <summary>
    ///  Navigated to this Page when no Obvoto device is connected.
    /// </summary>
    internal sealed partial class NavigationPageNoObvotoDeviceConnected : Page
    {
        /// <summary>
        /// Each name is an expression-bodied property with no backing field, so every read returns
        /// the same literal.
        /// </summary>
        private string ObvotoDeviceNameWave3Mk2 => "Wave:3 MK.2";

        private string ObvotoDeviceNameWaveXlrMk2 => "Wave XLR MK.2";

        private string ObvotoDeviceNameWaveXlrPro => "Wave XLR Pro";

        private string ObvotoDeviceNameWaveNeo => "Wave Neo";

        public NavigationPageNoObvotoDeviceConnected()
        {
            this.InitializeComponent();
        }
    }
}
