using System.Runtime.InteropServices.WindowsRuntime;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.Studio.ViewModels;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui.Dialogs;

/// <summary>
/// Interaction logic for <see cref="BetaExpiredContentDialog"/>.
/// </summary>
internal sealed partial class BetaExpiredContentDialog : ContentDialogEx
{
    /// <summary>
    /// Initializes a new instance of the <see cref="BetaExpiredContentDialog"/> class.
    /// </summary>
    /// <param name="viewModel">The view model containing data to bind.</param>
    public BetaExpiredContentDialog(BetaExpiredViewModel viewModel)
    {
        // The view model is set before InitializeComponent so the x:Bind of ViewModel.AppName in
        // the XAML finds it on first evaluation.
        this.ViewModel = viewModel;
        this.InitializeComponent();
    }

    /// <summary>
    /// Gets the view model containing data to bind.
    /// </summary>
    internal BetaExpiredViewModel ViewModel { get; }

    private void OnDownloadButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // Cancelling keeps the dialog up after the download button is pressed, so the app stays
        // blocked until it exits.
        args.Cancel = true; // Keep the dialog open
        // The returned task is not awaited; the handler returns at once while the download command
        // runs.
        this.ViewModel.DownloadCommand.ExecuteAsync(null);
    }
}
