using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Services.ScriptManagement;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Microsoft.UI.Xaml;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.Prompter.ViewModels.ScriptLibrary;

/// <summary>
/// Represents a single script entry view-model used by the Scripts Overview screen.
/// It wraps a script entry together with the runtime availability state and helper properties
/// used for filtering, sorting, and display formatting.
/// </summary>
// ReSharper disable once UnusedType.Global - Type is used in the XAML files
public sealed partial class ScriptEntryViewModel : ObservableObject
{
    /// <summary>
    /// Provides external-file state and location details for the represented script.
    /// </summary>
    private readonly IPrompterScriptLibraryService _scriptLibraryService;
    
    /// <summary>
    /// Initializes a new <see cref="ScriptEntryViewModel"/> instance.
    /// </summary>
    /// <param name="scriptEntry">The script entry represented by this view-model.</param>
    /// <param name="scriptLibraryService">The service used to resolve external-file and location metadata.</param>
    public ScriptEntryViewModel(IScriptEntry scriptEntry, IPrompterScriptLibraryService scriptLibraryService)
    {
        // The service is assigned before UpdateSnapshot, which calls it to set IsExternalFile.
        _scriptLibraryService = scriptLibraryService;
        ScriptEntry = scriptEntry;
        UpdateSnapshot();
    }
    
    /// <summary>
    /// Gets the script entry model represented by this view-model.
    /// </summary>
    [ObservableProperty]
    public partial IScriptEntry ScriptEntry { get; private set; }

    #region Properties
    /// <summary>
    /// Gets the unique script entry identifier.
    /// </summary>
    [ObservableProperty]
    public partial string Guid { get; private set; } = string.Empty;

    /// <summary>
    /// Gets the script file name without the extension.
    /// </summary>
    [ObservableProperty]
    public partial string FileName { get; private set; } = string.Empty;

    /// <summary>
    /// Gets the user-visible script name without the file extension.
    /// </summary>
    [ObservableProperty]
    public partial string FriendlyName { get; private set; } = string.Empty;

    /// <summary>
    /// Gets the script file name including the extension.
    /// </summary>
    [ObservableProperty]
    public partial string FileNameWithExtension { get; private set; } = string.Empty;

    /// <summary>
    /// Gets the directory path containing the script file.
    /// </summary>
    [ObservableProperty]
    public partial string FilePath { get; private set; } = string.Empty;

    /// <summary>
    /// Gets the precomputed sort key used to group scripts by location.
    /// </summary>
    [ObservableProperty]
    public partial string? LocationSortKey { get; private set; } = string.Empty;

    /// <summary>
    /// Gets the timestamp of the script creation.
    /// </summary>
    [ObservableProperty]
    public partial DateTimeOffset CreatedAt { get; private set; }

    /// <summary>
    /// Gets the timestamp of the most recent file modification.
    /// </summary>
    [ObservableProperty]
    public partial DateTimeOffset LastModified { get; private set; }

    /// <summary>
    /// Gets a value indicating whether the script is marked as favorite.
    /// </summary>
    [ObservableProperty]
    public partial bool IsFavorite { get; private set; }

    /// <summary>
    /// Gets the current availability status of the backing script file.
    /// </summary>
    [ObservableProperty]
    public partial ScriptFileStatus Status { get; private set; }

    /// <summary>
    /// Gets a value indicating whether the script file is currently available on disk.
    /// </summary>
    [ObservableProperty]
    public partial bool IsAvailable { get; private set; }

    /// <summary>
    /// Gets a value indicating whether the script can currently be opened in the application.
    /// </summary>
    [ObservableProperty]
    public partial bool CanOpen { get; private set; }


    /// <summary>
    /// Gets or sets the editable friendly name used during inline rename.
    /// </summary>
    [ObservableProperty]
    public partial string InlineRenameTextValue { get; set; } = string.Empty;

    /// <summary>
    /// Gets a value indicating whether the entry is currently being renamed inline.
    /// </summary>
    [ObservableProperty]
    public partial bool IsInlineRenamingValue { get; private set; }

    /// <summary>
    /// Gets a value indicating whether the script entry lives outside the internal script library.
    /// </summary>
    [ObservableProperty]
    public partial bool IsExternalFile { get; private set; }
    #endregion

    #region Functions
    /// <summary>
    /// Updates the cached view-state from the current script entry model.
    /// </summary>
    private void UpdateSnapshot()
    {
        Guid = ScriptEntry.Guid;
        FileName = ScriptEntry.FileName;
        FriendlyName = ScriptEntry.FriendlyName;
        FileNameWithExtension = ScriptEntry.FileNameWithExtension;
        FilePath = ScriptEntry.Directory;
        // The location key holds only the last folder name, so scripts in different parent folders
        // that share that folder name sort together.
        LocationSortKey = GetLocationDisplayText(ScriptEntry.Directory);
        CreatedAt = ScriptEntry.CreatedAt;
        LastModified = ScriptEntry.LastWritten;
        IsFavorite = ScriptEntry.IsFavorite;
        Status = ScriptEntry.Status;
        IsAvailable = ScriptEntry.IsAvailable;
        // Only the Ok status allows opening, whatever IsAvailable reports.
        CanOpen = ScriptEntry.Status == ScriptFileStatus.Ok;
        IsExternalFile = _scriptLibraryService.IsExternalFile(ScriptEntry);

        // Skips the refresh while a rename is in progress, so an Update arriving mid-edit does not
        // overwrite the text the user is typing; otherwise the editable text follows the new
        // friendly name.
        if (!IsInlineRenamingValue)
            InlineRenameTextValue = FriendlyName;
    }

    /// <summary>
    /// Updates the underlying script entry and refreshes all cached display properties.
    /// </summary>
    /// <param name="scriptEntry">The replacement script entry.</param>
    public void Update(IScriptEntry scriptEntry)
    {
        // Every cached property is recomputed from the replacement entry; an active inline rename
        // and its text are kept.
        ScriptEntry = scriptEntry;
        UpdateSnapshot();
    }    
    
    /// <summary>
    /// Returns the display text used for location-based sorting and grouping.
    /// </summary>
    /// <param name="filePath">The full file path.</param>
    /// <returns>The final folder/file segment, or the full path as fallback.</returns>
    public static string GetLocationDisplayText(string? filePath)
    {
        // Null, empty or whitespace-only directories all sort and display under the same "-" key.
        if (string.IsNullOrWhiteSpace(filePath))
            return "-";

        // Separators are trimmed first because Path.GetFileName returns an empty string for a path
        // ending in a separator; "C:\Scripts\Show\" becomes "C:\Scripts\Show" and yields "Show".
        string trimmed = filePath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        string segment = Path.GetFileName(trimmed);

        // Falls back to the untrimmed path when no last segment remains, such as for a bare root
        // like "C:\".
        return string.IsNullOrWhiteSpace(segment) ? filePath : segment;
    }

    /// <summary>
    /// Begins an inline rename operation, using the current friendly name as editable default-value.
    /// </summary>
    public void BeginInlineRename()
    {
        SetInlineRenameState(true, FriendlyName);
    }

    /// <summary>
    /// Cancels any active inline rename operation and restores the current friendly name.
    /// </summary>
    public void CancelInlineRename()
    {
        // Returns early so that calling this outside a rename raises no property changes.
        if (!IsInlineRenamingValue)
            return;

        SetInlineRenameState(false, FriendlyName);
    }

    /// <summary>
    /// Completes the inline rename operation and returns the trimmed replacement name when a rename should be committed.
    /// </summary>
    /// <returns>The replacement friendly name, or <see langword="null"/> when no rename should be committed.</returns>
    public string? CompleteInlineRename()
    {
        // Returns null when no rename is active, so a repeated completion commits nothing.
        if (!IsInlineRenamingValue)
            return null;

        string trimmedText = InlineRenameTextValue.Trim();
        // Leaves rename mode before the checks, so every completion ends the edit, even when null
        // is returned and nothing is committed.
        SetInlineRenameState(false, FriendlyName);

        // A blank result or a name that differs only in case or surrounding spaces commits
        // nothing; "Intro " against "intro" returns null because the comparison uses the current
        // culture and ignores case.
        if (string.IsNullOrWhiteSpace(trimmedText) || StringEquals(trimmedText, FriendlyName))
            return null;

        return trimmedText;
    }

    /// <summary>
    /// Determines whether this script entry matches the supplied free-text search.
    /// Only the friendly name and the filename are considered.
    /// </summary>
    /// <param name="searchText">The normalized search text.</param>
    /// <returns><see langword="true"/> when the entry matches.</returns>
    public bool MatchesSearch(string searchText)
    {
        // Empty or whitespace-only search text matches every entry.
        if (string.IsNullOrWhiteSpace(searchText))
            return true;

        // A substring match on either name counts, ignoring case under the current culture; "act"
        // matches "Act 2".
        return FriendlyName.Contains(searchText, StringComparison.CurrentCultureIgnoreCase)
               || FileName.Contains(searchText, StringComparison.CurrentCultureIgnoreCase);
    }

    /// <summary>
    /// Determines whether the entry matches the supplied filter state.
    /// </summary>
    /// <param name="searchText">The normalized search text.</param>
    /// <returns><see langword="true"/> when the entry passes search.</returns>
    /// <param name="showFavoritesOnly">Indicates whether only favorites should be shown.</param>
    public bool MatchesFilter(string searchText, bool showFavoritesOnly)
    {
        // Trims here because callers may pass raw input; MatchesSearch expects text that is
        // already normalized.
        string normalizedSearchText = searchText.Trim();

        // With the favourites filter off, every entry passes this part regardless of IsFavorite.
        bool matchesFavoritesFilter = !showFavoritesOnly || IsFavorite;
        bool matchesSearchFilter = string.IsNullOrWhiteSpace(normalizedSearchText) || MatchesSearch(normalizedSearchText);

        return matchesFavoritesFilter && matchesSearchFilter;
    }

    /// <summary>
    /// Compares two strings case-insensitively using the current culture.
    /// </summary>
    /// <param name="left">The left-hand string.</param>
    /// <param name="right">The right-hand string.</param>
    /// <returns><see langword="true"/> when both strings match.</returns>
    private static bool StringEquals(string left, string right)
    {
        return string.Equals(left, right, StringComparison.CurrentCultureIgnoreCase);
    }

    /// <summary>
    /// Applies a manual inline rename state change through generated property setters.
    /// </summary>
    /// <param name="isInlineRenaming">Indicates whether inline rename should be active.</param>
    /// <param name="inlineRenameText">The editable inline rename text.</param>
    private void SetInlineRenameState(bool isInlineRenaming, string inlineRenameText)
    {
        // Both values go through the generated setters, so the bound view is notified of each
        // change.
        IsInlineRenamingValue = isInlineRenaming;
        InlineRenameTextValue = inlineRenameText;
    }

    #endregion
}
