/*
 * Drives a device info flyout whose data comes from an ObvotoPrompterViewModel set through a
 * dependency property. Loading subscribes to change notifications from the view model's
 * DisplayLinkUpdates object, samples the Ctrl key and sets the info bar, then awaits a refresh and
 * sets the info bar again. Unloading removes that subscription. Button handlers open the driver
 * update and crosshair dialogs, and name edits go to ApplyName. Each DisplayLinkUpdates access
 * first checks SupportsDisplayLink.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.Prompter.ViewModels.Content.Camera;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Studio.Ui;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.System;
using Windows.UI.Core;

namespace Obvoto.Prompter.Views.Devices;

internal sealed partial class PrompterInfoFlyoutControl : UserControl
{
    /// <summary>
    /// The default is null, so each handler checks ViewModel before using it.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty =
        DependencyProperty.Register(nameof(ViewModel), typeof(ObvotoPrompterViewModel), typeof(PrompterInfoFlyoutControl),
            new PropertyMetadata(null));

    public PrompterInfoFlyoutControl()
    {
        InitializeComponent();
    }

    public ObvotoPrompterViewModel? ViewModel
    {
        get => (ObvotoPrompterViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    private async void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        SubscribeToDisplayLinkUpdates();
        SetCtrlPressed();
        // Setting the info bar before the await shows the current state while RefreshAsync runs.
        UpdateDisplayLinkUiState();

        if (ViewModel is { SupportsDisplayLink: true })
        {
            await ViewModel.DisplayLinkUpdates.RefreshAsync();
            UpdateDisplayLinkUiState();
        }
    }

    private void UserControl_Unloaded(object sender, RoutedEventArgs e)
    {
        UnsubscribeFromDisplayLinkUpdates();
    }

    private void SetCtrlPressed()
    {
        if (ViewModel is not { SupportsDisplayLink: true })
        {
            return;
        }

        // Ctrl is read only once per load, so IsCtrlPressed keeps that snapshot until the next
        // Loaded.
        var isPressed = InputKeyboardSource
            .GetKeyStateForCurrentThread(VirtualKey.Control)
            .HasFlag(CoreVirtualKeyStates.Down);

        ViewModel.DisplayLinkUpdates.IsCtrlPressed = isPressed;
    }

    private async void OnDisplayLinkUpdateButtonClicked(object sender, RoutedEventArgs e)
    {
        if (ViewModel is not { SupportsDisplayLink: true })
        {
            return;
        }

        await DisplayLinkUpdateLauncher.ShowDriverUpdateDialogAsync(ViewModel.DisplayLinkUpdates, true);
        // Reapplies the info bar state once the dialog call completes.
        UpdateDisplayLinkUiState();
    }

    private async void OnAdjustCrosshairButtonClicked(object sender, RoutedEventArgs e)
    {
        if (ViewModel is not null)
        {
            await CrosshairAdjustLauncher.ShowAsync(this, ViewModel.CameraCrosshair);
        }
    }

    private void OnDeviceNameEdited(object sender, TextChangedExtEventArgs e)
    {
        ViewModel?.ApplyName(e.NewText);
    }

    private void SubscribeToDisplayLinkUpdates()
    {
        if (ViewModel is not { SupportsDisplayLink: true })
        {
            return;
        }

        // Removing the handler first keeps a single subscription when Loaded fires again, so one
        // change never runs the handler twice.
        ViewModel.DisplayLinkUpdates.PropertyChanged -= OnDisplayLinkUpdatesPropertyChanged;
        ViewModel.DisplayLinkUpdates.PropertyChanged += OnDisplayLinkUpdatesPropertyChanged;
    }

    private void UnsubscribeFromDisplayLinkUpdates()
    {
        if (ViewModel is not { SupportsDisplayLink: true })
        {
            return;
        }

        ViewModel.DisplayLinkUpdates.PropertyChanged -= OnDisplayLinkUpdatesPropertyChanged;
    }

    private void OnDisplayLinkUpdatesPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The property name is not checked, so any change recomputes the info bar.
        UpdateDisplayLinkUiState();
    }

    private void UpdateDisplayLinkUiState()
    {
        if (ViewModel is null)
        {
            return;
        }

        // Short-circuiting skips reading DisplayLinkUpdates when SupportsDisplayLink is false, and
        // the bar then stays closed.
        DisplayLinkInfoBar.IsOpen = ViewModel.SupportsDisplayLink && ViewModel.DisplayLinkUpdates.IsInfoBarVisible;
    }
}
