namespace Obvoto.WaveLink.Views.ObvotoDevicePage
{
    internal sealed partial class ObvotoDeviceGeneralSectionControl : Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertyBaseControl
    {
        /// <summary>
        ///    Is raised when the user clicks on the firmware update button.
        /// </summary>
        public event global::Microsoft.UI.Xaml.RoutedEventHandler? FirmwareUpdateButtonClicked;

        public ObvotoDeviceGeneralSectionControl()
        {
            this.InitializeComponent();
        }

        private void OnFirmwareUpdateButtonClicked(global::System.Object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            this.FirmwareUpdateButtonClicked?.Invoke(sender, e);
        }
    }
}
