/*
 * Tracks the state of one file in the import results list, from pending to its final outcome. The
 * constructor guesses from the file extension whether the file will be linked in place or copied
 * into the library. ApplyResult then fills in the outcome, the script id and whether the row may
 * open the editor. The same extension rule decides both the pending and the final state.
 */
using System;
using System.IO;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Prompter.Datatypes;

namespace Obvoto.Prompter.ViewModels.Dialogs;

/// <summary>
///     View model for one row shown in the script import results list.
/// </summary>
internal sealed partial class ImportScriptResultItemViewModel : ObservableObject
{
    [ObservableProperty]
    public partial bool IsImporting { get; set; }

    [ObservableProperty]
    public partial bool CanOpenInEditor { get; set; }

    [ObservableProperty]
    public partial string? ScriptGuid { get; set; }

    [ObservableProperty]
    public partial string LibraryLocationName { get; set; } = string.Empty;

    [ObservableProperty]
    public partial ImportScriptResultState State { get; set; }

    public string FileName { get; }

    public string FilePath { get; }

    private ImportScriptResultItemViewModel(string filePath)
    {
        FileName = Path.GetFileName(filePath);
        FilePath = filePath;
        // Rows start as pending and still importing, so the list can show every file before any
        // import finishes.
        State = RequiresCopy(filePath) ? ImportScriptResultState.PendingCopy : ImportScriptResultState.PendingLink;
        IsImporting = true;
    }

    public static ImportScriptResultItemViewModel CreatePending(string filePath)
    {
        return new ImportScriptResultItemViewModel(filePath);
    }

    /// <summary>
    /// The extension is taken from the filePath argument, not from FilePath, so the final state can
    /// differ from the pending one.
    /// </summary>
    public void ApplyResult(string filePath, IScriptEntry? entry, string libraryLocationName, bool succeeded)
    {
        IsImporting = false;
        ScriptGuid = entry?.Guid;
        // Needs both a success and a non-blank Guid, so a successful import whose entry could not
        // be found cannot open the editor.
        CanOpenInEditor = succeeded && !string.IsNullOrWhiteSpace(ScriptGuid);

        if (!succeeded)
        {
            State = ImportScriptResultState.Failed;
            LibraryLocationName = string.Empty;
            CanOpenInEditor = false;
            return;
        }

        // A copied file shows the name of the library folder it went into; a linked original shows
        // no location.
        if (RequiresCopy(filePath))
        {
            LibraryLocationName = libraryLocationName;
            State = ImportScriptResultState.ImportedCopy;
            return;
        }

        LibraryLocationName = string.Empty;
        State = ImportScriptResultState.LinkedOriginal;
    }

    /// <summary>
    /// Extensions are compared case-insensitively, so "notes.TXT" is linked while "script.docx" or
    /// a name with no extension (extension "") is copied.
    /// </summary>
    private static bool RequiresCopy(string filePath)
    {
        string extension = Path.GetExtension(filePath);
        return !extension.Equals(".md", StringComparison.OrdinalIgnoreCase) &&
               !extension.Equals(".txt", StringComparison.OrdinalIgnoreCase);
    }
}
