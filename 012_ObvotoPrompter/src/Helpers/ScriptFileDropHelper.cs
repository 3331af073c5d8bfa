/*
 * Handles drag-and-drop of script files. During drag-over it reads the dragged storage items to
 * decide whether to offer a copy and which caption to show. On drop it keeps the paths of files
 * whose extension is in the supported list. Extensions match case-insensitively and include the
 * leading dot, as Path.GetExtension returns it. Importing hands a path to the script library
 * service.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;

namespace Obvoto.Prompter.Helpers;

public static class ScriptFileDropHelper
{
    public static async Task HandleDragOverAsync(DragEventArgs e, string[] supportedExtensions)
    {
        // The event is marked handled first, so it stops routing even when the drag is refused.
        e.Handled = true;

        if (!e.DataView.Contains(StandardDataFormats.StorageItems))
        {
            e.AcceptedOperation = DataPackageOperation.None;
            e.DragUIOverride.Caption = Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("PrompterEditor_ImportScripts_DragCaptionUnsupported");
            e.DragUIOverride.IsCaptionVisible = true;
            e.DragUIOverride.IsGlyphVisible = true;
            return;
        }

        // The deferral keeps the drag waiting while the storage items are read asynchronously. The
        // finally block completes it even if reading throws.
        var deferral = e.GetDeferral();
        try
        {
            var items = await e.DataView.GetStorageItemsAsync();
            // OfType<StorageFile> skips folders. One matching file is enough to accept the whole
            // drag: with ".docx" supported, dragging notes.txt and a.docx is still offered as a
            // copy.
            var hasSupportedFiles = items.OfType<StorageFile>()
                .Any(f => supportedExtensions.Any(ext =>
                    ext.Equals(Path.GetExtension(f.Path), StringComparison.OrdinalIgnoreCase)));

            if (hasSupportedFiles)
            {
                e.AcceptedOperation = DataPackageOperation.Copy;
                e.DragUIOverride.Caption = Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("PrompterEditor_ImportScripts_DragCaption");
                e.DragUIOverride.IsCaptionVisible = true;
                e.DragUIOverride.IsGlyphVisible = true;
            }
            else
            {
                e.AcceptedOperation = DataPackageOperation.None;
                e.DragUIOverride.Caption = Obvoto.BaseClasses.WinUI.Localization.LocalizedString.Get("PrompterEditor_ImportScripts_DragCaptionUnsupported");
                e.DragUIOverride.IsCaptionVisible = true;
                e.DragUIOverride.IsGlyphVisible = true;
            }
        }
        finally
        {
            deferral.Complete();
        }
    }

    public static async Task<List<string>> GetSupportedFilePathsAsync(DragEventArgs e, string[] supportedExtensions)
    {
        // Without storage items, the event is left unhandled and an empty list is returned.
        if (!e.DataView.Contains(StandardDataFormats.StorageItems))
        {
            return [];
        }

        e.Handled = true;

        var deferral = e.GetDeferral();
        try
        {
            var items = await e.DataView.GetStorageItemsAsync();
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

    public static Task<string> ImportFileAsync(Services.ScriptManagement.IPrompterScriptLibraryService libraryService, string filePath)
    {
        return libraryService.AddExternalFileAsync(filePath);
    }
}
