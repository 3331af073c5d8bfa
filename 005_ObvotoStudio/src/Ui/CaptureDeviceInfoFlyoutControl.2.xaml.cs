/*
 * Code-behind for a user control that shows a capture device's view model and starts its update
 * flows. On load it copies whether Ctrl is held into the firmware update state, and into the
 * driver update state when the device supports driver updates. Each update button opens a dialog
 * over the application's main window. A generated command opens a help link through the link
 * service, and device name edits are applied to the view model.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.FirmwareUpdate;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Obvoto.BaseClasses.WinUI.Views;
using Obvoto.Studio.Ui.Converters;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using WinRT.Interop;
using ApplicationBase = Obvoto.BaseClasses.WinUI.ApplicationBase;

namespace Obvoto.Studio.Ui;

[DependencyProperty]
internal sealed partial class CaptureDeviceInfoFlyoutControl : UserControl
{
    public CaptureDeviceInfoFlyoutControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Backed by ViewModelProperty; the getter's cast yields null while the property is unset,
    /// which every handler below checks for before acting.
    /// </summary>
    public VideoDeviceViewModel ViewModel
    {
        get => (VideoDeviceViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    private void SetCtrlPressed()
    {
        if (ViewModel == null)
        {
            return;
        }

        // HasFlag on Down is true while Ctrl is held, even if other state bits such as Locked are
        // also set.
        var isCtrlPressed =
            InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Control)
                .HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
        ViewModel.FirmwareUpdates.IsCtrlPressed = isCtrlPressed;
        if (ViewModel.SupportsDriverUpdates)
        {
            ViewModel.DriverUpdates.IsCtrlPressed = isCtrlPressed;
        }
    }

    private async void OnFirmwareUpdateButtonClicked(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        var mainWindow = ApplicationBase.Current.MainWindow;
        // Without a main window to host the dialog, the click does nothing.
        if (mainWindow == null)
        {
            return;
        }

        await ShowFirmwareUpdateDialogHelper.ShowFirmwareUpdateDialogAsync(ViewModel, mainWindow, false);
    }

    private async void OnDriverUpdateButtonClicked(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null)
        {
            return;
        }

        var mainWindow = ApplicationBase.Current.MainWindow;
        if (mainWindow == null)
        {
            return;
        }

        await ShowDriverUpdateDialogHelper.ShowDriverUpdateDialogAsync(ViewModel, mainWindow, true);
    }


    /// <summary>
    /// Generates OpenTonemappingHelpLinkCommand for XAML binding; GetRequiredService throws if no
    /// link service is registered.
    /// </summary>
    [RelayCommand]
    private async Task OpenTonemappingHelpLinkAsync()
    {
        var linkService = ApplicationBase.Current.Services.GetRequiredService<IObvotoLinkService>();
        await linkService.LaunchAsync("estwhelp_hdr_tone_mapping");
    }

    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        SetCtrlPressed();
    }

    private void OnDeviceNameEdited(object sender, TextChangedExtEventArgs e)
    {
        // The null-conditional call drops edits made before a view model is assigned.
        ViewModel?.ApplyName(e.NewText);
    }
}
