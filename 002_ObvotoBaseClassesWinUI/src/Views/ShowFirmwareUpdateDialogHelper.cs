using Microsoft.Extensions.DependencyInjection;
using Obvoto.BaseClasses.WinUI.FirmwareUpdate;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.ViewModels;

namespace Obvoto.BaseClasses.WinUI.Views;

/// <summary>
/// Runs a device's firmware update in <see cref="FirmwareUpdateContentDialog"/>: from a device page (asking
/// first, over the main window) or from any window.
/// </summary>
public sealed class ShowFirmwareUpdateDialogHelper(DeviceViewModel device)
{
    public Task ShowFirmwareUpdateDialogAsync() =>
        ApplicationBase.Current.MainWindow is { } window
            ? ShowFirmwareUpdateDialogAsync(device, window, shouldAskForConfirmation: true)
            : Task.CompletedTask;

    /// <summary>Completes once the update has ended and its dialog is closed.</summary>
    public static async Task ShowFirmwareUpdateDialogAsync(DeviceViewModel device, IWindowBase window, bool shouldAskForConfirmation)
    {
        var updates = device.FirmwareUpdates;
        if (updates.IsUpdating)
        {
            return;
        }
        updates.RequestDialogReopen();
        var dialogService = ApplicationBase.Current.Services.GetRequiredService<IDialogService>();
        var dialogClosed = dialogService.ShowDialogAsync<FirmwareUpdateContentDialog>(window,
            dialog => dialog.ViewModel = updates, DialogBehaviors.DisableWindowCloseButton);
        await updates.RunUpdateAsync(shouldAskForConfirmation);
        await dialogClosed;
    }
}
