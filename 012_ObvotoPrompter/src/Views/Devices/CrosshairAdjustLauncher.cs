/*
 * Opens the crosshair adjustment dialog over the window that owns a given element, and wraps it in
 * an edit transaction on the crosshair view model. BeginEdit runs before the dialog shows.
 * Afterwards, the primary button commits the changes and any other result cancels them.
 */
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.ViewModels.Content.Camera;
using Obvoto.Prompter.Views.Dialogs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Devices;

internal static class CrosshairAdjustLauncher
{
    public static async Task ShowAsync(FrameworkElement source, CameraCrosshairViewModel crosshair)
    {
        var dialogService = ApplicationBase.Current.Services.GetRequiredService<IDialogService>();
        var owner = dialogService.GetRecommendedOwnerWindow(source);

        // Returning here, before BeginEdit, means no edit is left open when no owner window is
        // found.
        if (owner is null)
        {
            return;
        }

        crosshair.BeginEdit();

        var result = await dialogService.ShowDialogAsync<CrosshairAdjustDialog>(owner, dialog => dialog.ViewModel = crosshair);
        // Any result other than Primary rolls back, including a dialog closed without pressing a
        // button (None).
        if (result == ContentDialogResult.Primary)
        {
            crosshair.CommitEdit();
        }
        else
        {
            crosshair.CancelEdit();
        }
    }
}
