/*
 * A WinUI page that takes a device view model as its navigation parameter and shows a confirmation
 * dialog when that model's properties raise an inline boost compatibility request. It also opens a
 * firmware update dialog from a button and records whether Ctrl is held when the Settings tab is
 * chosen. Navigating to the page sets up the view model, the dialog helper and the event
 * subscription. Loaded and Unloaded add and remove that subscription again, and navigating away
 * tears all of it down.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Views;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Windows.System;

namespace Obvoto.WaveLink.Views.Navigation;

internal sealed partial class NavigationPageObvotoDevice : Page
{
    private ObvotoDeviceViewModel? ObvotoDeviceViewModel { get; set; }

    private ShowFirmwareUpdateDialogHelper? _showFirmwareUpdateDialogHelper;

    public NavigationPageObvotoDevice()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        // A null parameter throws ArgumentNullException, while a non-null parameter of another
        // type fails at the cast instead.
        ObvotoDeviceViewModel = (ObvotoDeviceViewModel)e.Parameter ?? throw new ArgumentNullException(nameof(e));
        _showFirmwareUpdateDialogHelper = new ShowFirmwareUpdateDialogHelper(ObvotoDeviceViewModel);
        SubscribeToEvents();

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        base.OnNavigatedFrom(e);
        // Playback or recording is stopped while the view model reference still exists, because
        // the next steps drop it.
        ObvotoDeviceViewModel?.SampleRecorderViewModel.ForceStopRecordingOrPlayback();
        // The view model must be cleared only after unsubscribing, since UnsubscribeFromEvents
        // needs the reference to detach the handler.
        UnsubscribeFromEvents();
        ObvotoDeviceViewModel = null;
        _showFirmwareUpdateDialogHelper = null;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Re-subscribe on load, in case a previous Unload occurred.
        SubscribeToEvents();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        ObvotoDeviceViewModel?.SampleRecorderViewModel.ForceStopRecordingOrPlayback();
        UnsubscribeFromEvents();

        // Stops x:Bind from tracking view model changes while the page is unloaded.
        Bindings.StopTracking();
    }

    private void SubscribeToEvents()
    {
        // OnNavigatedTo and OnLoaded can both run for one visit, so removing the handler first
        // keeps it attached at most once.
        UnsubscribeFromEvents();

        if (ObvotoDeviceViewModel is not null)
        {
            ObvotoDeviceViewModel.ObvotoDevicePropertiesViewModel.InlineBoostCompatibilityEnableRequested += OnInlineBoostCompatibilityEnableRequested;
        }
    }

    private void UnsubscribeFromEvents()
    {
        if (ObvotoDeviceViewModel is not null)
        {
            ObvotoDeviceViewModel.ObvotoDevicePropertiesViewModel.InlineBoostCompatibilityEnableRequested -= OnInlineBoostCompatibilityEnableRequested;
        }
    }

    /// <summary>
    /// The async void form is needed to match the event handler signature.
    /// </summary>
    private async void OnInlineBoostCompatibilityEnableRequested(object? sender, EventArgs e)
    {
        await ShowInlineBoostCompatibilityConfirmDialogAsync();
    }

    /// <summary>
    /// Shows a confirmation dialog before enabling inline boost compatibility.
    /// If the user confirms, enables inline boost compatibility; otherwise, reverts the toggle.
    /// </summary>
    private async Task ShowInlineBoostCompatibilityConfirmDialogAsync()
    {
        if (ObvotoDeviceViewModel is null)
        {
            return;
        }

        ContentDialog? confirmDialog = new()
        {
            XamlRoot = XamlRoot,
            Title = LocalizedString.Get("ObvotoDevice_InlineBoostCompatibility_Title"),
            Content = LocalizedString.GetFormatted("ObvotoDevice_InlineBoostCompatibility_ConfirmDialog_Description", ObvotoDeviceViewModel.Name),
            PrimaryButtonText = LocalizedString.Get("ObvotoDevice_InlineBoostCompatibility_ConfirmDialog_Enable"),
            CloseButtonText = LocalizedString.Get("ObvotoDevice_InlineBoostCompatibility_ConfirmDialog_Cancel")
        };

        // The view model is captured before the await, so confirm or revert still reaches it if
        // navigating away nulls the property while the dialog is open.
        ObvotoDeviceViewModel viewModel = ObvotoDeviceViewModel;
        ContentDialogResult dialogResult = await confirmDialog.ShowAsync();

        // Any result other than Primary reverts the toggle, including Close or dismissing the
        // dialog.
        if (dialogResult == ContentDialogResult.Primary)
        {
            viewModel.ObvotoDevicePropertiesViewModel.ConfirmInlineBoostCompatibilityEnable();
        }
        else
        {
            viewModel.ObvotoDevicePropertiesViewModel.RevertInlineBoostCompatibilityEnable();
        }
    }

    private void OnFirmwareUpdateButtonClicked(object sender, RoutedEventArgs e)
    {
        // The task is discarded, and nothing happens if the helper has not been created or has
        // already been cleared.
        _ = _showFirmwareUpdateDialogHelper?.ShowFirmwareUpdateDialogAsync();
    }

    private void ObvotoDevicePage_TabViewHeader_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Only handle when the Settings tab is selected.
        if (!e.AddedItems.Contains(ObvotoDevicePage_Tab_Settings))
        {
            return;
        }

        if (ObvotoDeviceViewModel is null)
        {
            return;
        }

        // Pass the Ctrl key state to the firmware updates - Ctrl must be pressed before opening the Settings tab.
        bool isCtrlPressed = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control).HasFlag(Windows.UI.Core.CoreVirtualKeyStates.Down);
        ObvotoDeviceViewModel.FirmwareUpdates.IsCtrlPressed = isCtrlPressed;
    }
}
