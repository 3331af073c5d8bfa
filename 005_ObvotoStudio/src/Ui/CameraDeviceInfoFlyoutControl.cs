#pragma warning disable CS1591
namespace Obvoto.Studio.Ui {
    using System;
    
    
    /// <summary>
    /// CameraDeviceInfoFlyoutControl
    /// </summary>
    internal sealed partial class CameraDeviceInfoFlyoutControl : global::Microsoft.UI.Xaml.Controls.UserControl {

        internal static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(ViewModel),
            typeof(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel),
            typeof(global::Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null)
        );

        /// <summary>
        /// ViewModel Dependency Property
        /// </summary>
        public global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel ViewModel
        {
            get
            {
                return (global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel)this.GetValue(ViewModelProperty);
            }

            set
            {
                this.SetValue(ViewModelProperty, value);
            }
        }

        internal static readonly global::Microsoft.UI.Xaml.DependencyProperty CameraDeviceInfoSettingGroupVmProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
            nameof(CameraDeviceInfoSettingGroupVm),
            typeof(global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel),
            typeof(global::Obvoto.Studio.Ui.CameraDeviceInfoFlyoutControl),
            new global::Microsoft.UI.Xaml.PropertyMetadata(null)
        );

        /// <summary>
        /// CameraDeviceInfoSettingGroupVm Dependency Property
        /// </summary>
        public global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel CameraDeviceInfoSettingGroupVm
        {
            get
            {
                return (global::Obvoto.Studio.ViewModels.Settings.DeviceInfo.CameraDeviceInfoSettingGroupViewModel)this.GetValue(CameraDeviceInfoSettingGroupVmProperty);
            }

            set
            {
                this.SetValue(CameraDeviceInfoSettingGroupVmProperty, value);
            }
        }

        public CameraDeviceInfoFlyoutControl()
        {
            this.InitializeComponent();
        }

        private void SetCtrlPressed()
        {
            if (this.ViewModel == null)
                return;

            bool isCtrlPressed = global::Microsoft.UI.Input.InputKeyboardSource.GetKeyStateForCurrentThread(global::Windows.System.VirtualKey.Control)
                .HasFlag(global::Windows.UI.Core.CoreVirtualKeyStates.Down);
            this.ViewModel.FirmwareUpdates.IsCtrlPressed = isCtrlPressed;
            if (this.ViewModel.SupportsDriverUpdates)
            {
                this.ViewModel.DriverUpdates.IsCtrlPressed = isCtrlPressed;
            }
        }

        private async void OnFirmwareUpdateButtonClicked(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (this.ViewModel == null)
                return;

            global::Obvoto.BaseClasses.WinUI.IWindowBase mainWindow = global::Obvoto.BaseClasses.WinUI.ApplicationBase.Current.MainWindow;
            if (mainWindow == null)
                return;

            await global::Obvoto.BaseClasses.WinUI.Views.ShowFirmwareUpdateDialogHelper.ShowFirmwareUpdateDialogAsync(this.ViewModel, mainWindow, false);
        }

        private async void OnResetToFactoryDefaultsButtonClicked(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (this.ViewModel == null)
                return;

            global::Obvoto.BaseClasses.WinUI.Ui.IDialogService dialogService = global::Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<global::Obvoto.BaseClasses.WinUI.Ui.IDialogService>(global::Obvoto.BaseClasses.WinUI.ApplicationBase.Current.Services);
            global::Microsoft.UI.Xaml.Controls.ContentDialogResult result = await dialogService.ShowDialogWindowAsync<global::Obvoto.Studio.Ui.Dialogs.ResetToFactoryDefaultsDialog>(
                null,
                null,
                global::Obvoto.BaseClasses.WinUI.Ui.DialogWindowBehaviors.Modal | global::Obvoto.BaseClasses.WinUI.Ui.DialogWindowBehaviors.CenterOnOwner);
            if (result == global::Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
            {
                await this.ViewModel.ConfirmResetToFactoryDefaultsAsync();
            }
        }

        private void UserControl_Loaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            this.SetCtrlPressed();
        }

        private void OnDeviceNameEdited(object sender, global::Obvoto.BaseClasses.WinUI.Ui.Controls.TextChangedExtEventArgs e)
        {
            this.ViewModel?.ApplyName(e.NewText);
        }
    }
}

#pragma warning restore CS1591
