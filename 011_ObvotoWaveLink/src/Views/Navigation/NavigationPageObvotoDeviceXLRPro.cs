/*
 * Runs a device page whose view model arrives as the navigation parameter. On arrival the page
 * casts it, builds a firmware-update dialog helper around it, refreshes the compiled bindings and
 * gives the repeater its sub-devices. On leaving, it drops both references, so the firmware button
 * and the settings tab do nothing until the next arrival.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.BaseClasses.WinUI.Views;
using Microsoft.UI.Input;
using Windows.System;
using Windows.UI.Core;

namespace Obvoto.WaveLink.Views.Navigation;

internal sealed partial class NavigationPageObvotoDeviceXLRPro : Page
{
    private ShowFirmwareUpdateDialogHelper? _showFirmwareUpdateDialogHelper;
    
    public NavigationPageObvotoDeviceXLRPro()
    {
        InitializeComponent();
    }

    private ObvotoDeviceXLRProViewModel? ObvotoDeviceXLRProViewModel { get; set; }

    private string DeviceImagePath
    {
        get
        {
            return "ms-appx:///Assets/ObvotoWaveXlrPro.png";
        }
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A parameter of any other type makes this cast throw.
        ObvotoDeviceXLRProViewModel = (ObvotoDeviceXLRProViewModel)e.Parameter;
        _showFirmwareUpdateDialogHelper = new ShowFirmwareUpdateDialogHelper(ObvotoDeviceXLRProViewModel);

        // Re-evaluates the compiled bindings so they read the view model just assigned.
        Bindings.Update();

        SubDevicesRepeater.ItemsSource = ObvotoDeviceXLRProViewModel.SubDevices;

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        ObvotoDeviceXLRProViewModel = null;
        _showFirmwareUpdateDialogHelper = null;
    }

    private void OnFirmwareUpdateButtonClicked(object sender, RoutedEventArgs e)
    {
        // The task is discarded, so the click returns at once.
        _ = _showFirmwareUpdateDialogHelper?.ShowFirmwareUpdateDialogAsync();
    }
    
    private void ObvotoDeviceXLRProPage_TabViewHeader_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (e.AddedItems.Contains(ObvotoDeviceXLRProPage_Tab_Settings)
            && ObvotoDeviceXLRProViewModel != null)
        {
            // Reads Ctrl only when Settings is newly selected; other tabs leave the flag
            // unchanged.
            bool isCtrlDown = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down);
            ObvotoDeviceXLRProViewModel.FirmwareUpdates.IsCtrlPressed = isCtrlDown;
        }
    }
}
