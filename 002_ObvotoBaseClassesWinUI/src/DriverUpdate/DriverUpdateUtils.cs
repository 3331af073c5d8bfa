/*
 * Lets the user pick a driver file (.inf, .sys, .exe or .msi) in a file-open dialog and stores the
 * chosen path on the view model.
 */
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Windows.Win32.Foundation;

namespace Obvoto.BaseClasses.WinUI.DriverUpdate;

internal static class DriverUpdateUtils
{
    public static async Task SelectDriverFileFromPickerAsync(DriverUpdateViewModel driverUpdateViewModel, HWND? parentHwnd = null)
    {
        // Falls back from the given handle to the main window's handle, then to a null handle.
        var windowHandle = parentHwnd ?? ApplicationBase.Current.MainWindow?.Hwnd ?? HWND.Null;

        var dialog = new FileOpenDialogWrapper()
        {
            WindowHandle = windowHandle,
            FileTypes = [
                (LocalizedString.Get("TODO_DriverUpdate_Selector_FileTypeDesc"), "*.inf;*.sys;*.exe;*.msi")
            ]
        };

        // A null view model means the dialog is never shown.
        if (driverUpdateViewModel != null)
            driverUpdateViewModel.SelectedFilePath = await dialog.ShowAsync();
    }
}
