using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.Studio.Views
{
    internal sealed partial class DevicePreferencesView : global::Microsoft.UI.Xaml.Controls.Page
    {
        internal Obvoto.Studio.ViewModels.MainViewModel MainViewModel { get; private set; }

        public DevicePreferencesView()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            MainViewModel = (Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services.GetRequiredService<Studio.ViewModels.MainViewModel>());
            if (MainViewModel.SelectedVideoDevice is not null)
            {
                bool isCtrlKeyPressed = Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
                MainViewModel.SelectedVideoDevice.FirmwareUpdates.IsCtrlPressed = isCtrlKeyPressed;
            }
            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            MainViewModel = null;
        }
    }
}
