/*
 * Keeps the dialog open against every close until its view model raises DialogCloseRequested or
 * DialogReopeningStarting; either event allows closing and queues Hide on the dialog's dispatcher.
 * Once closed, the dialog drops its handlers and its view model, so the same view model can later
 * be given to a new dialog without this one still listening.
 */
using System;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.DriverUpdate;

/// <summary>
/// The driver update dialog: shows the view model's pages and stays open until the view model ends the update.
/// </summary>
public sealed partial class DriverUpdateContentDialog : ContentDialogEx
{
    private bool _canClose;
    private DriverUpdateViewModel? _viewModel;

    public DriverUpdateViewModel? ViewModel
    {
        get => _viewModel;
        set
        {
            // Unhook the previous view model first so it can no longer close this dialog.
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

    public DriverUpdateContentDialog()
    {
        InitializeComponent();
        Closing += OnClosing;
        Closed += OnClosed;
    }

    private void OnClosed(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        Closing -= OnClosing;
        Closed -= OnClosed;
        ViewModel = null;
    }

    private void OnClosing(ContentDialog sender, ContentDialogClosingEventArgs args)
    {
        // Every close, including the queued Hide, passes here and is cancelled until
        // OnDialogCloseRequested has set _canClose.
        args.Cancel = !_canClose;
    }

    private void OnDialogCloseRequested(object? sender, EventArgs e)
    {
        _canClose = true;
        DispatcherQueue.TryEnqueue(Hide);
    }
}
