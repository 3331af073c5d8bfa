namespace Obvoto.WaveLink.Views.Settings
{
    internal sealed partial class DeviceSettingsView : global::Microsoft.UI.Xaml.Controls.Page
    {
        private global::Obvoto.WaveLink.ViewModels.ObvotoDeviceSettingsViewModel ViewModel { get; set; }

        public DeviceSettingsView()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            this.ViewModel = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::Obvoto.WaveLink.ViewModels.ObvotoDeviceSettingsViewModel>(global::Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services);

            if (this.ViewModel?.SelectedDevice != null)
            {
                this.ViewModel.SelectedDevice.FirmwareUpdates.IsCtrlPressed =
                    Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
            }

            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            
            // Release the reference so the ViewModel can be garbage collected
            this.ViewModel = null;
        }
    }
}
