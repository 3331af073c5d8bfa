using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.Storage.Pickers;
using Windows.Storage;
using WinRT;

namespace Obvoto.WaveLink.Views.Soundboard;

/// <summary>
///     Opens the Windows file pickers for the Soundboard, owned by the main window. Audio picks start in the music
///     library and come back as file paths; image picks start in the pictures library and come back as storage files.
/// </summary>
internal static class SoundboardPickers
{
    private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".gif", ".bmp", ".webp" };

    /// <summary>
    ///     Opens the audio file picker (multi-select); an empty list is handed back when the dialog was cancelled or
    ///     could not be opened.
    /// </summary>
    public static async Task<IReadOnlyList<string>> PickAudioFilesAsync(ILogger? log = null)
    {
        try
        {
            var files = await Create(PickerLocationId.MusicLibrary, SoundImportRules.SupportedExtensions)
                .PickMultipleFilesAsync();
            // A null result and any pick without a path both count as nothing picked, so callers
            // only ever see usable paths.
            return files?.Select(r => r.Path).Where(p => !string.IsNullOrEmpty(p)).ToList() ?? new List<string>();
        }
        catch (Exception e)
        {
            log?.LogWarning(e, "Soundboard: Failed to open the audio file picker");
            // Cancel and failure look the same to callers, since both give an empty list and never
            // an exception.
            return Array.Empty<string>();
        }
    }

    /// <summary>
    ///     Opens the audio file picker for a single pick, e.g. when a sound is replaced; null when the dialog was
    ///     cancelled or is otherwise unavailable.
    /// </summary>
    public static Task<string?> PickAudioFileAsync(ILogger? log = null)
        => PickSingleAsync(PickerLocationId.MusicLibrary, SoundImportRules.SupportedExtensions, log);

    /// <summary>
    ///     Opens the image picker for a sound's picture.
    /// </summary>
    public static async Task<StorageFile?> PickImageAsync(ILogger? log = null)
    {
        var path = await PickSingleAsync(PickerLocationId.PicturesLibrary, ImageExtensions, log);
        if (path == null)
        {
            return null;
        }

        try
        {
            // The picker only hands back a path, so the image is reopened as a storage file; a
            // file that moved or was locked since the pick gives null.
            return await StorageFile.GetFileFromPathAsync(path);
        }
        catch (Exception e)
        {
            log?.LogWarning(e, "Soundboard: Failed to open the picked image '{Path}'", path);
            return null;
        }
    }

    private static async Task<string?> PickSingleAsync(PickerLocationId startLocation, string[] extensions,
        ILogger? log)
    {
        try
        {
            var file = await Create(startLocation, extensions).PickSingleFileAsync();
            // An empty path is treated like a cancel, so callers only need a null check.
            return string.IsNullOrEmpty(file?.Path) ? null : file.Path;
        }
        catch (Exception e)
        {
            log?.LogWarning(e, "Soundboard: Failed to open the file picker");
            return null;
        }
    }

    private static FileOpenPicker Create(PickerLocationId startLocation, string[] extensions)
    {
        // The picker needs an owning window; without a main window this throws, and the callers
        // turn that into an empty result.
        var picker = new FileOpenPicker(App.Current.MainWindow?.AppWindow.Id
                                        ?? throw new InvalidOperationException("No main window to own the picker"))
        {
            SuggestedStartLocation = startLocation
        };
        // Every extension must be added to the filter; only listed types can be picked.
        foreach (var extension in extensions)
        {
            picker.FileTypeFilter.Add(extension);
        }

        return picker;
    }
}
