using System.IO;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Services.ScriptManagement;
using Microsoft.UI.Xaml;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;

namespace Obvoto.Prompter.Helpers;

/// <summary>
/// Static helper for script file drag-and-drop import.
/// </summary>
public static class ScriptFileDropHelper
{
    /// <summary>
    /// Evaluates if dragged items contain supported files and updates the acceptance UI override.
    /// </summary>
    /// <param name="e">Drag event arguments.</param>
    /// <param name="supportedExtensions">Array of supported file extensions.</param>
    public static async Task HandleDragOverAsync(DragEventArgs e, string[] supportedExtensions)
    {
        // The event is marked handled before the format check, so parent elements never process a
        // drag over this target, even one that gets rejected.
        e.Handled = true;

        if (!e.DataView.Contains(StandardDataFormats.StorageItems))
        {
            e.AcceptedOperation = DataPackageOperation.None;
            e.DragUIOverride.Caption = LocalizedString.Get("PrompterEditor_ImportScripts_DragCaptionUnsupported");
            e.DragUIOverride.IsCaptionVisible = true;
            e.DragUIOverride.IsGlyphVisible = true;
            return;
        }

        // The deferral keeps the drag event open while the storage items load asynchronously; it
        // is completed in the finally block so an exception cannot leave the drag stalled.
        var deferral = e.GetDeferral();
        try
        {
            var items = await e.DataView.GetStorageItemsAsync();
            // The match is case-insensitive and compares with the leading dot, so ".TXT" matches
            // ".txt". Folders are skipped, and one supported file is enough to accept the whole
            // drag.
            var hasSupported = items.OfType<StorageFile>()
                .Any(f => supportedExtensions.Any(ext =>
                    ext.Equals(Path.GetExtension(f.Path), StringComparison.OrdinalIgnoreCase)));

            if (hasSupported)
            {
                e.AcceptedOperation = DataPackageOperation.Copy;
                e.DragUIOverride.Caption = LocalizedString.Get("PrompterEditor_ImportScripts_DragCaption");
                e.DragUIOverride.IsCaptionVisible = true;
                e.DragUIOverride.IsGlyphVisible = true;
            }
            else
            {
                e.AcceptedOperation = DataPackageOperation.None;
                e.DragUIOverride.Caption = LocalizedString.Get("PrompterEditor_ImportScripts_DragCaptionUnsupported");
                e.DragUIOverride.IsCaptionVisible = true;
                e.DragUIOverride.IsGlyphVisible = true;
            }
        }
        finally
        {
            deferral.Complete();
        }
    }

    /// <summary>
    /// Extracts supported file paths from drag event arguments.
    /// </summary>
    /// <param name="e">Drag event arguments.</param>
    /// <param name="supportedExtensions">Array of supported file extensions.</param>
    /// <returns>List of valid file paths.</returns>
    public static async Task<List<string>> GetSupportedFilePathsAsync(DragEventArgs e, string[] supportedExtensions)
    {
        // When the drop carries no storage items, an empty list is returned and the event is left
        // unhandled for other handlers.
        if (!e.DataView.Contains(StandardDataFormats.StorageItems))
            return [];

        e.Handled = true;

        var deferral = e.GetDeferral();
        try
        {
            var items = await e.DataView.GetStorageItemsAsync();
            // Unsupported files are dropped without notice, so the result can be empty even when
            // items were dropped.
            return items.OfType<StorageFile>()
                .Where(f => supportedExtensions.Any(ext =>
                    ext.Equals(Path.GetExtension(f.Path), StringComparison.OrdinalIgnoreCase)))
                .Select(f => f.Path)
                .ToList();
        }
        finally
        {
            deferral.Complete();
        }
    }

    /// <summary>
    /// Executes external file appending via the Prompter script library service.
    /// </summary>
    /// <param name="libraryService">The script library service.</param>
    /// <param name="filePath">Full path to the document.</param>
    /// <returns>Appended file name.</returns>
    public static Task<string> ImportFileAsync(IPrompterScriptLibraryService libraryService, string filePath)
    {
        // The returned string is whatever name the library service reports for the added file.
        return libraryService.AddExternalFileAsync(filePath);
    }
}
