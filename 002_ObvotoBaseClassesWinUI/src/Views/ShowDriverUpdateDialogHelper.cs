/*
 * Gets the dialog service from the application's services and builds the driver update view over
 * the device's driver updates and the window. It then runs the device's update command and waits
 * for it to finish.
 */
using Microsoft.Extensions.DependencyInjection;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.ViewModels;

namespace Obvoto.BaseClasses.WinUI.Views;

/// <summary>Runs a device's driver update with its dialog over <paramref name="window"/>.</summary>
public static class ShowDriverUpdateDialogHelper
{
    public static async Task ShowDriverUpdateDialogAsync(DeviceViewModel device, IWindowBase window, bool shouldAskForConfirmation)
    {
        var dialogService = ApplicationBase.Current.Services.GetRequiredService<IDialogService>();
        // The view is disposed once the command's task completes.
        using var updateView = new DriverUpdateView(device.DriverUpdates, dialogService, window);
        await device.DriverUpdates.UpdateButtonClickedCommand.ExecuteAsync(shouldAskForConfirmation);
    }
}
