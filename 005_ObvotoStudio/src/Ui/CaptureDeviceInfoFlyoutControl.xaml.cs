/*
 * A WinUI user control that shows details of one video capture device through a bound view model
 * and lets the user act on it. The ViewModel dependency property is the state every handler reads,
 * and the handlers that use it skip their work while it is null. On load the control samples the
 * Ctrl key once and copies that state into the view model, which shows hidden settings and flags
 * the firmware and driver update models. Button clicks open firmware or driver update dialogs over
 * the application's main window, and a relay command opens a help link through a service from the
 * app's container.
 */
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui
{
    internal sealed partial class CaptureDeviceInfoFlyoutControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Gets or sets the value of the <see cref="ViewModel"/> dependency property.
        /// </summary>
        public global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel ViewModel
        {
            get
            {
                return (global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel)GetValue(ViewModelProperty);
            }
            set
            {
                SetValue(ViewModelProperty, value);
            }
        }

        /// <summary>
        /// Identifies the <see cref="ViewModel"/> dependency property.
        /// </summary>
        internal static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(ViewModel),
            typeof(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel),
            typeof(global::Obvoto.Studio.Ui.CaptureDeviceInfoFlyoutControl),
            new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel)));
        public CaptureDeviceInfoFlyoutControl()
        {
            this.InitializeComponent();
        }

        private void SetCtrlPressed()
        {
            if (ViewModel is null)
            {
                return;
            }
            // The key state is read once, at this moment, for the current thread. Because
            // SetCtrlPressed runs only from the Loaded handler, pressing or releasing Ctrl later
            // does not change these flags.
            var isCtrlPressed = InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control)
                .HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
            ViewModel.FirmwareUpdates.IsCtrlPressed = isCtrlPressed;
            ViewModel.AreHiddenSettingsShown = isCtrlPressed;
            // On devices without driver update support, the driver update model is left unchanged.
            if (ViewModel.SupportsDriverUpdates)
            {
                ViewModel.DriverUpdates.IsCtrlPressed = isCtrlPressed;
            }
        }

        private async void OnFirmwareUpdateButtonClicked(object sender, RoutedEventArgs e)
        {
            if (ViewModel is null)
            {
                return;
            }
            // The dialog needs a host window, so if the app has no main window the click does
            // nothing.
            var window = ApplicationBase.Current.MainWindow;
            if (window is null)
            {
                return;
            }
            await ShowFirmwareUpdateDialogHelper.ShowFirmwareUpdateDialogAsync(ViewModel, window, false);
        }

        private async void OnColdBootInfoBarClosed(InfoBar sender, InfoBarClosedEventArgs args)
        {
            // Only a close through the InfoBar's close button dismisses the pending cold boot
            // notice. A close for any other reason leaves it pending.
            if (ViewModel is null || args.Reason != InfoBarCloseReason.CloseButton)
            {
                return;
            }
            await ViewModel.DismissColdBootPendingAsync();
        }

        private async void OnDriverUpdateButtonClicked(object sender, RoutedEventArgs e)
        {
            if (ViewModel is null)
            {
                return;
            }
            var window = ApplicationBase.Current.MainWindow;
            if (window is null)
            {
                return;
            }
            await ShowDriverUpdateDialogHelper.ShowDriverUpdateDialogAsync(ViewModel, window, true);
        }

        /// <summary>
        /// The CommunityToolkit source generator turns this method into a command named
        /// OpenTonemappingHelpLinkCommand, which markup can bind to.
        /// </summary>
        [global::CommunityToolkit.Mvvm.Input.RelayCommandAttribute]
        private async global::System.Threading.Tasks.Task OpenTonemappingHelpLinkAsync()
        {
            var aid = "estwhelp_hdr_tone_mapping";
            // GetRequiredService throws if no IObvotoLinkService is registered.
            var obvotoLinks = ApplicationBase.Current.Services.GetRequiredService<IObvotoLinkService>();
            await obvotoLinks.LaunchAsync(aid);
        }

        #region Ui event handler implementations

        /// <summary>
        /// Loaded can fire each time the control re-enters the visual tree, and each firing samples
        /// the Ctrl state again.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            SetCtrlPressed();
        }

        private void OnDeviceNameEdited(object sender, Obvoto.BaseClasses.WinUI.Ui.Controls.TextChangedExtEventArgs e)
        {
            // Name edits made before a view model is set are dropped.
            ViewModel?.ApplyName(e.NewText);
        }

        #endregion
    }
}
