using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Models.Scripts;

namespace Obvoto.Prompter.Services.ScriptManagement;

public interface IPrompterScriptLibraryService : IDisposable
{
    /// <summary>
    /// Check this or wait for Initialized before reading Scripts.
    /// </summary>
    bool IsInitialized { get; }

    /// <summary>
    /// All library entries.
    /// </summary>
    IReadOnlyList<IScriptEntry> Scripts { get; }

    /// <summary>
    /// Live documents hosted by this library service instance.
    /// </summary>
    IReadOnlyList<Models.Scripts.IScriptDocument> ScriptDocuments { get; }

    /// <summary>
    /// Entry events carry the affected IScriptEntry.
    /// </summary>
    event EventHandler Initialized;
    event EventHandler<IScriptEntry> ScriptAdded;
    event EventHandler<IScriptEntry> ScriptRemoved;
    event EventHandler<IScriptEntry> ScriptUpdated;
    event EventHandler<IScriptEntry> ScriptStatusChanged;
    event EventHandler<IScriptEntry> ScriptFileDeleted;
    /// <summary>
    /// Raised when a library-owned script's backing file is changed by another
    /// process.
    /// </summary>
    event EventHandler<IScriptEntry> ScriptFileChanged;

    /// <summary>
    /// Raised when another component asks this library service to open a
    /// script entry.
    /// </summary>
    event EventHandler<string> OpenScriptRequested;

    Task InitializeAsync();

    /// <summary>
    /// Returns the new entry once it is created.
    /// </summary>
    Task<IScriptEntry> CreateNewScript();
    /// <summary>
    /// Remove a library entry, optionally deleting its backing file.
    /// </summary>
    Task<bool> RemoveScript(IScriptEntry entry, bool deleteFile = false);

    /// <summary>
    /// Ask this library service to open a script. Hosts subscribe to
    /// <see cref="OpenScriptRequested"/> and decide how to present it.
    /// </summary>
    void RequestOpenScript(string scriptGuid);

    /// <summary>
    /// Returns the copy together with its file status, since the new file may not be readable.
    /// </summary>
    Task<(IScriptEntry Entry, ScriptFileStatus Status)> DuplicateScriptAsync(IScriptEntry entry);
    /// <summary>
    /// Returns a string for the added external file.
    /// </summary>
    Task<string> AddExternalFileAsync(string completePath);
    /// <summary>
    /// Points an existing entry at a new file and returns that file's status.
    /// </summary>
    Task<ScriptFileStatus> RelinkScriptFileAsync(IScriptEntry entry, string completePath);
    /// <summary>
    /// Synchronous; re-probes the entry's file and returns the status.
    /// </summary>
    ScriptFileStatus RefreshScriptStatus(IScriptEntry entry);

    Task RecoverToLibraryAsync(IScriptDocument scriptDocument);

    /// <summary>
    /// Changes the friendly name and returns the resulting file status.
    /// </summary>
    Task<ScriptFileStatus> RenameScript(IScriptEntry entry, string friendlyName);

    /// <summary>
    /// Reloads the library's live <see cref="IScriptDocument"/> for
    /// <paramref name="entry"/> from disk, if one is loaded.
    /// </summary>
    Task ReloadDocumentIfLoadedAsync(IScriptEntry entry);

    Task UpdateFavorite(IScriptEntry entry, bool isFavorite);

    /// <summary>
    /// Lists the extensions the library accepts as script files.
    /// </summary>
    string[] GetSupportedExtensions();
    /// <summary>
    /// Registers an existing file under the given guid.
    /// </summary>
    Task<IScriptEntry> RegisterScriptAsync(string guid, string filePath);
    bool IsExternalFile(IScriptEntry scriptEntry);
    string LibraryDirectory { get; set; }

    /// <summary>
    /// The getting-started script is special-cased; EnsureGettingStartedScriptAsync creates or
    /// returns it.
    /// </summary>
    bool IsGettingStartedScript(IScriptEntry scriptEntry);
    Task<IScriptEntry> EnsureGettingStartedScriptAsync();
}
