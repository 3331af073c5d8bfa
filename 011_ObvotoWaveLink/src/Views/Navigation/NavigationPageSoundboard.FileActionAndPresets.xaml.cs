/*
 * Handles the Soundboard page's file actions: showing the selected pad's sound file in Explorer or
 * sending a missing file to relinking, importing and exporting presets through the Windows App SDK
 * file pickers, and turning a drag's storage items into file paths. The pickers, the Explorer
 * launch and the view model's import and export calls are wrapped so their failures are logged
 * instead of escaping the async void handlers. A cancelled picker or an empty path simply ends the
 * action.
 */
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Storage;

namespace Obvoto.WaveLink.Views.Navigation;

/// <summary>
/// The Soundboard page.
/// </summary>
internal sealed partial class NavigationPageSoundboard : Page
{
    /// <summary>
    /// Opens the folder of the selected pad's file in the Explorer, or re-links the file when it is missing. Doing nothing when no pad is selected.
    /// </summary>
    private async void OnPadFileActionClick(object sender, RoutedEventArgs eventArguments)
    {
        SoundPadViewModel? selectedPad = ViewModel.SelectedPad;

        if (selectedPad == null)
        {
            return;
        }

        // A missing file can't be shown in its folder, so relinking takes the place of the
        // open-folder action, and the return keeps the folder code from running afterwards.
        if (selectedPad.IsFileMissing)
        {
            await RelinkAsync(selectedPad);

            return;
        }

        string filePath = selectedPad.FilePath;

        if (string.IsNullOrEmpty(filePath))
        {
            return;
        }

        // Path.GetDirectoryName returns null for a root path such as C:\, which ends the action
        // here.
        string? folderPath = Path.GetDirectoryName(filePath);

        if (folderPath == null)
        {
            return;
        }

        try
        {
            // The folder and the file are both resolved as storage items because
            // FolderLauncherOptions.ItemsToSelect takes storage items, and adding the file makes
            // Explorer open the folder with that file selected.
            IFileSystemEx fileSystem = App.Current.Services.GetRequiredService<IFileSystemEx>();
            StorageFolder folder = await fileSystem.DirectoryInfo.New(folderPath).GetStorageFolderAsync(fileSystem.Helpers);
            StorageFile file = await fileSystem.FileInfo.New(filePath).GetStorageFileAsync(fileSystem.Helpers);
            var options = new Windows.System.FolderLauncherOptions();

            options.ItemsToSelect.Add(file);

            await Windows.System.Launcher.LaunchFolderAsync(folder, options);
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Soundboard: Failed to open the file location of '{Path}'", filePath);
        }
    }

    /// <summary>
    /// Lets a preset file be picked and imports it.
    /// </summary>
    private async void MenuFlyoutItemSoundboardImportPreset_Click(object sender, RoutedEventArgs eventArguments)
    {
        MainWindow? mainWindow = App.Current.MainWindow;

        if (mainWindow == null)
        {
            return;
        }

        string? filePath;

        try
        {
            // The picker is created with the main window's AppWindow id so that it opens for that
            // window, which is why a missing main window ends the action early.
            Microsoft.Windows.Storage.Pickers.FileOpenPicker picker = new(mainWindow.AppWindow.Id)
            {
                SuggestedStartLocation = Microsoft.Windows.Storage.Pickers.PickerLocationId.DocumentsLibrary,
                FileTypeFilter = { ".json" },
            };
            Microsoft.Windows.Storage.Pickers.PickFileResult result = await picker.PickSingleFileAsync();

            // A cancelled pick gives a null result or an empty path, and both stop at the check
            // below.
            filePath = result?.Path;
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Soundboard: Failed to open the preset file picker");
            return;
        }

        if (string.IsNullOrEmpty(filePath))
        {
            return;
        }

        try
        {
            // Picker failures are logged as warnings, while a failed import is logged as an error.
            ViewModel.ImportPreset(filePath);
        }
        catch (Exception ex)
        {
            _log?.LogError(ex, "Soundboard: Failed to import the preset '{Path}'", filePath);
        }
    }

    /// <summary>
    /// Lets the file the preset should be exported to be picked and exports the preset into it.
    /// </summary>
    private async void MenuFlyoutItemSoundboardExportPreset_Click(object sender, RoutedEventArgs eventArguments)
    {
        MainWindow? mainWindow = App.Current.MainWindow;

        if (mainWindow == null)
        {
            return;
        }

        string? filePath;

        try
        {
            Microsoft.Windows.Storage.Pickers.FileSavePicker picker = new(mainWindow.AppWindow.Id)
            {
                SuggestedStartLocation = Microsoft.Windows.Storage.Pickers.PickerLocationId.DocumentsLibrary,
                SuggestedFileName = "soundboard-preset",
                FileTypeChoices = { { "Soundboard Preset", new List<string> { ".json" } } },
            };
            Microsoft.Windows.Storage.Pickers.PickFileResult result = await picker.PickSaveFileAsync();

            // As with the import, cancelling the save dialog leaves the path null or empty, so
            // nothing is exported.
            filePath = result?.Path;
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Soundboard: Failed to open the preset save picker");
            return;
        }

        if (string.IsNullOrEmpty(filePath))
        {
            return;
        }

        try
        {
            ViewModel.ExportPreset(filePath);
        }
        catch (Exception ex)
        {
            _log?.LogError(ex, "Soundboard: Failed to export the preset to '{Path}'", filePath);
        }
    }

    /// <summary>
    /// Reads the paths of the storage items of the event arguments of a drag operation.<br />
    /// Returns an empty list when they can't be read.
    /// </summary>
    private async Task<List<string>> GetDroppedFilePathsAsync(DragEventArgs eventArguments)
    {
        // The deferral keeps the drag operation open while the storage items are read
        // asynchronously, and completing it in finally releases it on success and on failure
        // alike.
        DragOperationDeferral deferral = eventArguments.GetDeferral();

        try
        {
            IReadOnlyList<IStorageItem> items = await eventArguments.DataView.GetStorageItemsAsync();

            // Items without a path are filtered out, so a successful read can still return an
            // empty list.
            return items.Select(static item => item.Path).Where(static path => !string.IsNullOrEmpty(path)).ToList();
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Soundboard: Failed to read the dropped files");
            return new List<string>();
        }
        finally
        {
            deferral.Complete();
        }
    }
}
