/*
 * Drives the import dialog from file selection to a results list, for legacy scripts or for
 * dropped files. Both import methods first fill ImportItems with pending rows, switch the visible
 * state, then import one item at a time and update the row at the same index. _cancelRequested and
 * _isClosed are shared with the dialog lifecycle methods: cancelling or closing stops the loop
 * before the next item. Closing also stops row updates. LibraryService must be set before either
 * import runs, or the import does nothing.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.Services.ScriptManagement.LegacyScripts;

namespace Obvoto.Prompter.ViewModels.Dialogs;

/// <summary>
///     State machine for the <see cref="Prompter.Dialogs.ImportScriptsContentDialog" />.
/// </summary>
internal sealed partial class ImportScriptsContentDialogViewModel : ObservableObject
{
    private readonly ILegacyScriptsService _scriptsService;
    /// <summary>
    /// Read only between items, so an import already started always runs to completion.
    /// </summary>
    private bool _cancelRequested;
    private bool _isClosed;

    [ObservableProperty]
    public partial bool IsSelectionStateVisible { get; set; }

    [ObservableProperty]
    public partial bool IsResultsStateVisible { get; set; }

    [ObservableProperty]
    public partial IPrompterScriptLibraryService? LibraryService { get; set; }

    [ObservableProperty]
    public partial int TotalCount { get; set; }

    [ObservableProperty]
    public partial int ImportedCount { get; set; }

    [ObservableProperty]
    public partial bool IsImporting { get; set; }

    /// <summary>
    /// Rows keep the order of the input list, so loop index i also addresses the row of that item.
    /// </summary>
    public ObservableCollection<ImportScriptResultItemViewModel> ImportItems { get; }

    public ImportScriptsContentDialogViewModel(ILegacyScriptsService scriptsService)
    {
        _scriptsService = scriptsService;
        IsSelectionStateVisible = true;
        ImportItems = new ObservableCollection<ImportScriptResultItemViewModel>();
    }

    /// <summary>
    ///     Marks the dialog as open.
    /// </summary>
    public void HandleDialogOpened()
    {
        // Resets only the closed flag; each import clears the cancel flag itself when it starts.
        _isClosed = false;
    }

    /// <summary>
    ///     Requests cancellation of an in-flight import.
    /// </summary>
    public void CancelImport()
    {
        // Requests made while idle are ignored.
        if (IsImporting)
            _cancelRequested = true;
    }

    /// <summary>
    ///     Marks the dialog as closed and prevents further UI updates.
    /// </summary>
    public void HandleDialogClosed()
    {
        _isClosed = true;
        // Closing also cancels, so a running loop stops at the next item instead of importing into
        // a dialog nobody sees.
        _cancelRequested = true;
    }

    /// <summary>
    ///     Asks the script editor to open the imported script.
    /// </summary>
    /// <param name="item">The result item to open.</param>
    public void OpenInEditor(ImportScriptResultItemViewModel item)
    {
        if (LibraryService is null || string.IsNullOrWhiteSpace(item.ScriptGuid))
            return;

        LibraryService.RequestOpenScript(item.ScriptGuid);
    }

    /// <summary>
    ///     Imports every legacy script found in the configured legacy folder.
    /// </summary>
    [RelayCommand]
    public async Task ImportAllLegacyFilesAsync()
    {
        if (LibraryService is null)
            return;

        // Keeps a local copy of the service so the whole loop uses one library even if the
        // property changes during an await.
        IPrompterScriptLibraryService libraryService = LibraryService;
        IReadOnlyList<LegacyScript> legacyScripts = await _scriptsService.EnumerateScriptsAsync();
        // With no legacy scripts, the dialog stays on the selection state and no counters change.
        if (legacyScripts.Count == 0)
            return;

        _cancelRequested = false;
        IsImporting = true;
        ImportedCount = 0;
        TotalCount = legacyScripts.Count;
        ImportItems.Clear();
        foreach (LegacyScript legacyScript in legacyScripts)
            ImportItems.Add(ImportScriptResultItemViewModel.CreatePending(legacyScript.FriendlyName + ".md"));

        IsSelectionStateVisible = false;
        IsResultsStateVisible = true;

        string locationName = GetLibraryLocationName(libraryService);

        for (int i = 0; i < legacyScripts.Count; i++)
        {
            // After a cancel, the remaining rows keep their pending state and IsImporting stays
            // true on them.
            if (_cancelRequested)
                break;

            LegacyScript script = legacyScripts[i];
            IScriptEntry? imported = await _scriptsService.ImportScriptAsync(script);
            if (imported is not null)
                ImportedCount++;

            if (!_isClosed)
            {
                ImportScriptResultItemViewModel item = ImportItems[i];
                // On failure the row gets the friendly name, but ApplyResult ignores the name for
                // failures. On success, the real file name decides copy or link.
                item.ApplyResult(
                    imported?.FileNameWithExtension ?? script.FriendlyName,
                    imported,
                    locationName,
                    imported is not null);
            }
        }

        IsImporting = false;
    }

    /// <summary>
    ///     Imports a collection of dropped file paths into the configured script library.
    /// </summary>
    /// <param name="filePaths">The file paths to import.</param>
    public async Task ImportFilesAsync(IReadOnlyList<string> filePaths)
    {
        if (LibraryService is null || filePaths.Count == 0)
            return;

        IPrompterScriptLibraryService libraryService = LibraryService;
        _cancelRequested = false;
        IsImporting = true;
        ImportedCount = 0;
        TotalCount = filePaths.Count;
        ImportItems.Clear();
        foreach (string filePath in filePaths)
            ImportItems.Add(ImportScriptResultItemViewModel.CreatePending(filePath));

        IsSelectionStateVisible = false;
        IsResultsStateVisible = true;

        for (int i = 0; i < filePaths.Count; i++)
        {
            if (_cancelRequested)
                break;

            string filePath = filePaths[i];
            // The helper returns the new script's Guid, or null on failure.
            string? guid = await ScriptFileDropHelper.ImportFileAsync(libraryService, filePath);
            // The entry may still be null if no script in the library has the returned Guid; the
            // row then counts as imported but cannot open the editor.
            IScriptEntry? entry = guid is null
                ? null
                : libraryService.Scripts.FirstOrDefault(script => script.Guid == guid);
            if (guid is not null)
                ImportedCount++;

            if (!_isClosed)
                ImportItems[i]
                    .ApplyResult(filePath, entry, GetLibraryLocationName(libraryService), guid is not null);
        }

        IsImporting = false;
        _ = _isClosed;
    }

    private static string GetLibraryLocationName(IPrompterScriptLibraryService libraryService)
    {
        // Trailing separators are removed first, so "C:\Scripts\" yields "Scripts" instead of an
        // empty name.
        return Path.GetFileName(libraryService.LibraryDirectory.TrimEnd(Path.DirectorySeparatorChar,
            Path.AltDirectorySeparatorChar)) ?? string.Empty;
    }
}
