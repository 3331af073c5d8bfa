/*
 * Runs the driver update flow for a DriverUpdateViewModel against the main window. It records
 * whether Ctrl is held, builds a DriverUpdateView from the view model, the dialog service and the
 * window, then awaits the view model's update command. The view is disposed only after that
 * command finishes. Nothing runs when there is no main window.
 */
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Ui;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Input;
using Windows.System;
using Windows.UI.Core;

namespace Obvoto.Prompter.Views.Devices;

internal static class DisplayLinkUpdateLauncher
{
    public static async Task ShowDriverUpdateDialogAsync(DriverUpdateViewModel displayLinkUpdates, bool shouldAskForConfirmation = true)
    {
        var hostWindow = ApplicationBase.Current.MainWindow;
        if (hostWindow is null)
        {
            return;
        }

        // The Ctrl state is sampled once, at call time, from the current thread's keyboard. Only
        // the Down flag counts, so a lock toggle alone gives false.
        var isControlPressed = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down);
        displayLinkUpdates.IsCtrlPressed = isControlPressed;

        var dialogService = ApplicationBase.Current.Services.GetRequiredService<IDialogService>();
        // The using declaration keeps the view alive across the awaited command below and disposes
        // it when the method exits.
        using var updateView = new DriverUpdateView(displayLinkUpdates, dialogService, hostWindow);

        await displayLinkUpdates.UpdateButtonClickedCommand.ExecuteAsync(shouldAskForConfirmation);
    }
}
