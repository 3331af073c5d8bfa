namespace Obvoto.WaveLink.Views.Navigation {
    internal sealed partial class NavigationPageObvotoDeviceWaveGo : 
		global::Microsoft.UI.Xaml.Controls.Page
    {
        private Obvoto.BaseClasses.WinUI.Views.ShowFirmwareUpdateDialogHelper _showFirmwareUpdateDialogHelper;

        public NavigationPageObvotoDeviceWaveGo()
        {
            InitializeComponent();
        }

        private Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceViewModel ObvotoDeviceViewModel
        {
            get; set;
        }

        /// <summary>
        /// Called when the user navigates to the page
        /// </summary>
        /// <param name="e">Navigation event arguments</param>
        protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            ObvotoDeviceViewModel = (Obvoto.WaveLink.ViewModels.ObvotoDevice.ObvotoDeviceViewModel)e.Parameter ?? throw new System.ArgumentNullException("e");
            _showFirmwareUpdateDialogHelper = new Obvoto.BaseClasses.WinUI.Views.ShowFirmwareUpdateDialogHelper(ObvotoDeviceViewModel);
            base.OnNavigatedTo(e);
        }

        /// <summary>
        /// Called when the user navigates away from the page
        /// </summary>
        /// <param name="e">Navigation event arguments</param>
        protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            ObvotoDeviceViewModel?.SampleRecorderViewModel.ForceStopRecordingOrPlayback();
            ObvotoDeviceViewModel = null;
            _showFirmwareUpdateDialogHelper = null;
        }

        private void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            ObvotoDeviceViewModel?.SampleRecorderViewModel.ForceStopRecordingOrPlayback();
        }

        private void OnUnloaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            ObvotoDeviceViewModel?.SampleRecorderViewModel.ForceStopRecordingOrPlayback();

            Bindings.StopTracking();
        }

        private void OnFirmwareUpdateButtonClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            _ = _showFirmwareUpdateDialogHelper?.ShowFirmwareUpdateDialogAsync();
        }
    }
}
