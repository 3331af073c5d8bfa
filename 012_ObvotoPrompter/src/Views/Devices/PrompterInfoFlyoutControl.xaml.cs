using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.Prompter.ViewModels.Content.Camera;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Studio.Ui;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using Windows.System;
using Windows.UI.Core;

using Button = Microsoft.UI.Xaml.Controls.Button;
using UserControl = Microsoft.UI.Xaml.Controls.UserControl;

namespace Obvoto.Prompter.Views.Devices;

/// <summary>
/// A simple control that represents the info control for the selected device
/// </summary>
internal sealed partial class PrompterInfoFlyoutControl : UserControl
{
    /// <summary>
    /// Backing store of currently selected ViewModel
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel),
        typeof(ObvotoPrompterViewModel), typeof(PrompterInfoFlyoutControl), new PropertyMetadata(null));

    /// <summary>
    /// Backing store of currently selected ViewModel
    /// </summary>
    public ObvotoPrompterViewModel ViewModel
    {
        get { return (ObvotoPrompterViewModel)GetValue(ViewModelProperty); }
        set { SetValue(ViewModelProperty, value); }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PrompterInfoFlyoutControl"/> class.
    /// </summary>
    public PrompterInfoFlyoutControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// On loaded, subscribes to DisplayLink updates and refreshes the DisplayLink state.
    /// </summary>
    private async void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Subscribing before the refresh lets property changes raised during RefreshAsync update
        // the info bar.
        SubscribeToDisplayLinkUpdates();
        // The Ctrl key state is read once when the flyout loads and is not tracked while it stays
        // open.
        SetCtrlPressed();
        // Sets the info bar from the current state right away, so the flyout does not wait on the
        // refresh to show it.
        UpdateDisplayLinkUiState();

        if (ViewModel != null && ViewModel.SupportsDisplayLink)
        {
            await ViewModel.DisplayLinkUpdates.RefreshAsync();
            // Re-evaluates after the refresh in case it finished without raising PropertyChanged.
            UpdateDisplayLinkUiState();
        }
    }

    /// <summary>
    /// On unloaded, unsubscribes from DisplayLink updates.
    /// </summary>
    private void UserControl_Unloaded(object sender, RoutedEventArgs e)
    {
        // Detaching here stops the view model from holding a handler on this control after it
        // unloads.
        UnsubscribeFromDisplayLinkUpdates();
    }

    /// <summary>
    /// Sets CtrlPressed based on the current pressedness of the Ctrl key
    /// </summary>
    private void SetCtrlPressed()
    {
        if (ViewModel == null || !ViewModel.SupportsDisplayLink)
        {
            return;
        }

        // Reads the key state for the calling thread, so this has to run on the UI thread.
        var ctrlPressed = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down);
        ViewModel.DisplayLinkUpdates.IsCtrlPressed = ctrlPressed;
    }

    private async void OnDisplayLinkUpdateButtonClicked(object sender, RoutedEventArgs e)
    {
        if (ViewModel == null || !ViewModel.SupportsDisplayLink)
        {
            return;
        }

        await DisplayLinkUpdateLauncher.ShowDriverUpdateDialogAsync(ViewModel.DisplayLinkUpdates, true);
        // The dialog may have changed the update state, so the info bar is re-evaluated once it
        // closes.
        UpdateDisplayLinkUiState();
    }

    /// <summary>
    /// Callback handler for the "Adjust Position" button. Displays the Adjust Position input canvas.
    /// </summary>
    private async void OnAdjustCrosshairButtonClicked(object sender, RoutedEventArgs e)
    {
        if (ViewModel != null)
            await CrosshairAdjustLauncher.ShowAsync(this, ViewModel.CameraCrosshair);
    }

    /// <summary>
    /// Called when the device name was edited.
    /// </summary>
    private void OnDeviceNameEdited(object sender, TextChangedExtEventArgs e)
    {
        // ViewModel may still be null if the binding has not been set yet.
        ViewModel?.ApplyName(e.NewText);
    }

    /// <summary>
    /// Subscribes to DisplayLink updates when the flyout is loaded.
    /// </summary>
    private void SubscribeToDisplayLinkUpdates()
    {
        if (ViewModel == null || !ViewModel.SupportsDisplayLink)
        {
            return;
        }

        // Removing before adding keeps exactly one handler attached if Loaded fires again without
        // an Unloaded in between.
        ViewModel.DisplayLinkUpdates.PropertyChanged -= OnDisplayLinkUpdatesPropertyChanged;
        ViewModel.DisplayLinkUpdates.PropertyChanged += OnDisplayLinkUpdatesPropertyChanged;
    }

    /// <summary>
    /// Unsubscribes from DisplayLink updates when the flyout is unloaded.
    /// </summary>
    private void UnsubscribeFromDisplayLinkUpdates()
    {
        if (ViewModel == null || !ViewModel.SupportsDisplayLink)
        {
            return;
        }

        ViewModel.DisplayLinkUpdates.PropertyChanged -= OnDisplayLinkUpdatesPropertyChanged;
    }

    /// <summary>
    /// Called when DisplayLink state changes.
    /// </summary>
    private void OnDisplayLinkUpdatesPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        UpdateDisplayLinkUiState();
    }

    /// <summary>
    /// Updates the DisplayLink UI state from the current view model outcome and update state.
    /// </summary>
    private void UpdateDisplayLinkUiState()
    {
        if (ViewModel == null)
        {
            return;
        }

        // DisplayLinkUpdates is only read when SupportsDisplayLink is true, because the && stops
        // early.
        DisplayLinkInfoBar.IsOpen = ViewModel.SupportsDisplayLink && ViewModel.DisplayLinkUpdates.IsInfoBarVisible;
    }
}
