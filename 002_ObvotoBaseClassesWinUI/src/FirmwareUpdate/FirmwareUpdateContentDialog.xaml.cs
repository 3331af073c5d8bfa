/*
 * Keeps a firmware-update dialog open until its view model asks it to close. Closing is cancelled
 * while _canClose is false, and either view-model event sets the flag and queues Hide. After
 * Closed, the dialog removes its own handlers and detaches its view model.
 */
#pragma warning disable CS1591

using System;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.FirmwareUpdate;

public sealed partial class FirmwareUpdateContentDialog : ContentDialogEx
{
    private bool _canClose;
    private FirmwareUpdateViewModel _viewModel;

    public FirmwareUpdateViewModel ViewModel
    {
        get => _viewModel;
        // Unsubscribes the old view model first, so a replaced one can no longer close this
        // dialog.
        set
        {
            if (_viewModel != null)
            {
                _viewModel.DialogCloseRequested -= OnDialogCloseRequested;
                _viewModel.DialogReopeningStarting -= OnDialogCloseRequested;
            }

            _viewModel = value;

            if (value != null)
            {
                value.DialogCloseRequested += OnDialogCloseRequested;
                value.DialogReopeningStarting += OnDialogCloseRequested;
            }
        }
    }

    public FirmwareUpdateContentDialog()
    {
        InitializeComponent();
        Closing += OnClosing;
        Closed += OnClosed;
    }

    private void OnClosed(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        Closing -= OnClosing;
        Closed -= OnClosed;
        // Going through the setter with null removes both view-model subscriptions.
        ViewModel = null;
    }

    private void OnClosing(ContentDialog sender, ContentDialogClosingEventArgs args)
    {
        // Any close attempt before a view-model request is cancelled.
        args.Cancel = !_canClose;
    }

    private void OnDialogCloseRequested(object sender, EventArgs e)
    {
        _canClose = true;
        // The flag is set before Hide runs, so the Closing that Hide raises is not cancelled. Hide
        // is queued on the dialog's dispatcher rather than called directly.
        DispatcherQueue.TryEnqueue(Hide);
    }
}
