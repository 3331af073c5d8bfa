using System.Runtime.ExceptionServices;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Models.Scripts;
using Obvoto.Prompter.Services.ScriptManagement.TextConversion;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Studio.Common.Services;
using Obvoto.Prompter.Services.Tracking;
using Microsoft.Extensions.Logging;
using System.IO.Abstractions;

namespace Obvoto.Prompter.Services.ScriptManagement;

/// <summary>
/// Manages the library of Markdown script files.
/// Handles importing files, scanning directories, and keeping the catalogue in sync.
/// </summary>
internal class PrompterScriptLibraryService : IPrompterScriptLibraryService, IDisposable
{
    // ──────────────────────────────────────────
    // Private fields
    // ──────────────────────────────────────────

    private readonly ILogger<PrompterScriptLibraryService> _logger;
    private readonly ISettingsService _settingsService;
    private readonly ITextConversionService _textConversionService;
    private readonly IScriptFileService _scriptFileService;
    private readonly IFileSystem _fileSystem;
    private readonly IDocumentBackupService _backupService;
    private readonly ILocalizationManager _localizationManager;
    private readonly ILoggerFactory _loggerFactory;
    private readonly IEventTrackerService _eventTracker;
    private readonly ScriptCatalogue _catalogue;
    private readonly ScriptLibraryWatcher _watcher;
    /// <summary>
    /// Continuations run asynchronously, so awaiters such as EnsureGettingStartedScriptAsync do not
    /// resume inline inside TrySetResult while InitializeCoreAsync is still running. The source is
    /// completed only by InitializeCoreAsync and faulted only by InitializeAsync.
    /// </summary>
    private readonly TaskCompletionSource _initialization =
        new(TaskCreationOptions.RunContinuationsAsynchronously);
    private ScriptConversionOrchestrator? _converter;
    private bool _disposed;
    /// <summary>
    /// Delay handed to the debouncer used by the library watcher.
    /// </summary>
    private static readonly TimeSpan _debounceDelay = TimeSpan.FromMilliseconds(200);

    // ──────────────────────────────────────────
    // Constructor
    // ──────────────────────────────────────────

    public PrompterScriptLibraryService(
        ILogger<PrompterScriptLibraryService> logger,
        ISettingsService settingsService,
        ITextConversionService textConversionService,
        IScriptFileService scriptFileService,
        IFileSystem fileSystem,
        IDocumentBackupService backupService,
        IDebouncerFactory debouncerFactory,
        ILocalizationManager localizationManager,
        ILoggerFactory loggerFactory,
        IEventTrackerService eventTracker)
    {
        _logger = logger;
        _settingsService = settingsService;
        _textConversionService = textConversionService;
        _scriptFileService = scriptFileService;
        _fileSystem = fileSystem;
        _backupService = backupService;
        _localizationManager = localizationManager;
        _loggerFactory = loggerFactory;
        _eventTracker = eventTracker;
        // The catalogue and the watcher are created and owned here, and both are disposed in
        // Dispose.
        _catalogue = new ScriptCatalogue(settingsService, scriptFileService, backupService, localizationManager, loggerFactory);
        _watcher = new ScriptLibraryWatcher(
            fileSystem,
            debouncerFactory.Create(_debounceDelay),
            textConversionService,
            loggerFactory.CreateLogger<ScriptLibraryWatcher>());
    }

    // ──────────────────────────────────────────
    // IPrompterScriptLibraryService – Properties
    // ──────────────────────────────────────────

    /// <summary>
    /// Gets or sets a value indicating whether the service has been initialized.
    /// Exposed to allow callers to check readiness before accessing <see cref="Scripts"/>.
    /// </summary>
    public bool IsInitialized
    {
        get;
        private set;
    }

    /// <summary>
    /// Gets all script catalogue entries currently known to the service.
    /// </summary>
    public IReadOnlyList<IScriptEntry> Scripts => _catalogue.All;

    /// <summary>
    /// Gets all script documents that are currently known to the library.
    /// </summary>
    public IReadOnlyList<IScriptDocument> ScriptDocuments => _catalogue.AllDocuments;

    // ──────────────────────────────────────────
    // IPrompterScriptLibraryService – Events
    // ──────────────────────────────────────────

    /// <summary>Raised after the service initialization has completed.</summary>
    public event EventHandler? Initialized;

    /// <summary>Raised after a new script has been added to the service.</summary>
    public event EventHandler<IScriptEntry>? ScriptAdded;

    /// <summary>Raised after a script has been removed from the service.</summary>
    public event EventHandler<IScriptEntry>? ScriptRemoved;

    /// <summary>Raised after a script has been updated within the service.</summary>
    public event EventHandler<IScriptEntry>? ScriptUpdated;

    /// <summary>Raised after the load status of a script has changed.</summary>
    public event EventHandler<IScriptEntry>? ScriptStatusChanged;

    /// <summary>Raised after a script file has been deleted from disk.</summary>
    public event EventHandler<IScriptEntry>? ScriptFileDeleted;

    /// <summary>Raised when a watched script file changed on disk.</summary>
    public event EventHandler<IScriptEntry>? ScriptFileChanged;

    /// <summary>Raised when opening a script has been requested.</summary>
    public event EventHandler<string>? OpenScriptRequested;

    // ──────────────────────────────────────────
    // IPrompterScriptLibraryService – Methods
    // ──────────────────────────────────────────

    /// <summary>Gets or sets the directory path where imported scripts are stored.</summary>
    public string LibraryDirectory
    {
        // Read from settings on every access, so callers see a changed directory immediately.
        // InitializeCoreAsync caches it once for the whole startup sequence.
        get => _settingsService.Get<string>(Settings.LibraryDirectory);
        set
        {
            // The old directory stops being watched before the setting changes, and the new value
            // is watched right after it is stored.
            _watcher.StopLibraryWatcher();
            _settingsService.Set(Settings.LibraryDirectory, value);
            _watcher.StartLibraryWatcher(value);
        }
    }

    /// <summary>Returns true if the specified script is the managed Getting started sample.</summary>
    public bool IsGettingStartedScript(IScriptEntry scriptEntry)
        => string.Equals(scriptEntry.Guid, _settingsService.Get<string>(Settings.GettingStartedScriptGuid), StringComparison.Ordinal) ||
           string.Equals(scriptEntry.CompletePath, GettingStartedScriptPath, StringComparison.OrdinalIgnoreCase);

    /// <summary>Gets the canonical full path used for the managed Getting started sample.</summary>
    private string GettingStartedScriptPath => Path.Combine(LibraryDirectory, GettingStartedScriptBaseName + ".md");

    /// <summary>Gets the managed Getting started script name in the user's current language.</summary>
    private string GettingStartedScriptBaseName => _scriptFileService.SanitizeFileName(_localizationManager.Get("Prompter_GettingStartedScript_FileName"));

    /// <summary>Loads all persisted library state and rescans the configured library directory.</summary>
    public async Task InitializeAsync()
    {
        try
        {
            await InitializeCoreAsync();
        }
        catch (Exception ex)
        {
            // Faulted rather than abandoned, so that awaiters of the initialization
            // observe the failure instead of waiting forever.
            _initialization.TrySetException(ex);
            throw;
        }
    }

    private async Task InitializeCoreAsync()
    {
        var libraryDir = LibraryDirectory;
        _scriptFileService.EnsureDirectoryExists(libraryDir);

        // Forwarding is wired before the catalogue is loaded, so EntryAdded and EntryRemoved
        // raised while loading, validating, scanning or converting still reach ScriptAdded and
        // ScriptRemoved.
        _catalogue.EntryAdded += (_, e) => ScriptAdded?.Invoke(this, e);
        _catalogue.EntryRemoved += (_, e) => ScriptRemoved?.Invoke(this, e);

        await _catalogue.LoadCatalogue();
        // _converter stays null until this point. AddExternalFileAsync dereferences it with "!",
        // so it may only be called after initialization.
        _converter = new ScriptConversionOrchestrator(_textConversionService, _scriptFileService, _catalogue, _loggerFactory.CreateLogger<ScriptConversionOrchestrator>());

        _watcher.ScriptFileCreated = OnWatcherScriptFileCreated;
        _watcher.ScriptFileChanged = OnWatcherScriptFileChanged;
        _watcher.ScriptFileDeleted = OnWatcherScriptFileDeleted;
        _watcher.ScriptFileRenamed = OnWatcherScriptFileRenamed;
        _watcher.ExternalFileAvailabilityChanged = OnWatcherExternalFileAvailabilityChanged;
        // The lambda reads the _converter field when it is invoked. The field is assigned above,
        // and the watcher only starts further down, so the callback never sees null.
        _watcher.ConvertibleFileDetected = path => _converter.TryConvertAsync(path, LibraryDirectory);

        // Order matters here. Stale entries are validated and saved first, then untracked .md and
        // .txt files are added, then convertible files are converted, then the result is saved
        // again. The directory watcher starts only afterwards, so files already on disk are picked
        // up by the scan rather than by watcher events.
        await _catalogue.Validate(libraryDir);
        await _catalogue.SaveCatalogue();
        await ScanForNewScriptFiles();
        await _converter.ScanAndConvertAsync(libraryDir);
        await _catalogue.SaveCatalogue();

        _watcher.StartLibraryWatcher(libraryDir);
        await StartExternalWatchers();
        _scriptFileService.FileWriting += OnScriptFileWriting;

        // IsInitialized and the completion source are both set before Initialized is raised, so
        // handlers and pending awaiters already see a ready service.
        IsInitialized = true;
        _initialization.TrySetResult();

        Initialized?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Removes a script from the service and optionally deletes its file from disk.</summary>
    /// <returns>True if the file was successfully deleted (or not requested), false on failure.</returns>
    public async Task<bool> RemoveScript(IScriptEntry entry, bool deleteFile)
    {
        // Catalogue removal, watcher stop, backup deletion and save all happen before the file
        // deletion. The catalogue therefore stays consistent even when deletion fails, and the
        // return value reflects only the file deletion.
        await _catalogue.Remove(entry);
        _watcher.StopExternalWatcher(entry.CompletePath);
        // Guid.Parse throws FormatException if the entry's Guid is not a valid GUID string.
        _backupService.Delete(Guid.Parse(entry.Guid));
        await _catalogue.SaveCatalogue();

        if (deleteFile)
        {
            try
            {
                await _scriptFileService.DeleteFileAsync(entry.CompletePath);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to delete script file: {CompletePath}", entry.CompletePath);
                return false;
            }
        }

        return true;
    }

    /// <summary>Creates a duplicate of the specified script with a new GUID and duplicate file.</summary>
    /// <returns>The duplicated entry, or null if the source file could not be duplicated.</returns>
    public async Task<(IScriptEntry? Entry, ScriptFileStatus Status)> DuplicateScriptAsync(IScriptEntry entry)
    {
        // Only the concrete ScriptEntry is accepted. Any other IScriptEntry implementation is
        // reported as FileNotFound.
        if (entry is not ScriptEntry sourceEntry)
        {
            return (null, ScriptFileStatus.FileNotFound);
        }

        // An empty extension falls back to ".md".
        var extension = sourceEntry.Extension != string.Empty ? sourceEntry.Extension : ".md";
        // For example, "Intro" becomes "Intro Copy", and MakeUniqueFilePath then picks an unused
        // variant in the library.
        var baseName = _scriptFileService.SanitizeFileName(sourceEntry.FriendlyName) + " Copy";
        var targetFilePath = _scriptFileService.MakeUniqueFilePath(LibraryDirectory, baseName, extension);

        try
        {
            _scriptFileService.EnsureDirectoryExists(LibraryDirectory);
            await _scriptFileService.CopyFileAsync(sourceEntry.CompletePath, targetFilePath);
        }
        catch (Exception ex)
        {
            var status = ex.ToScriptFileStatus();
            _logger.LogError(ex, "Failed to duplicate script file: {CompletePath}", sourceEntry.CompletePath);
            return (null, status);
        }

        var duplicateEntry = await _catalogue.AddNewScript(LibraryDirectory, targetFilePath, "", sourceEntry.IsFavorite);
        await _catalogue.SaveCatalogue();
        return (duplicateEntry, ScriptFileStatus.Ok);
    }

    /// <summary>Adds an external file (outside the library) to the catalogue by referencing its path.</summary>
    /// <returns>The script entry guid, or null if the file is not supported or does not exist.</returns>
    public async Task<string?> AddExternalFileAsync(string completePath)
    {
        if (!_scriptFileService.FileExists(completePath))
        {
            _logger.LogWarning("External file does not exist: {CompletePath}", completePath);
            return null;
        }

        if (_textConversionService.IsSupported(completePath))
        {
            // This is checked before converting, so the import is tracked only the first time a
            // source is converted. Re-adding an already converted file just returns its guid.
            var wasConverted = await _catalogue.FindByConvertedSource(completePath) != null;
            var guid = await _converter!.ConvertAndAddAsync(completePath, isExternal: true, LibraryDirectory);

            if (!wasConverted &&
                await _catalogue.FindByConvertedSource(completePath) is { } convertedEntry)
            {
                await TrackImportAsync(completePath, convertedEntry, isLinked: false);
            }

            return guid;
        }

        // Only .md and .txt are referenced in place. Convertible formats were already handled
        // above.
        if (!IsSupportedScriptExtension(completePath))
        {
            _logger.LogWarning("External file is not a supported format (.md, .txt, .docx, .rtf, .html, .htm, .odt): {CompletePath}", completePath);
            return null;
        }

        // A path that is already tracked gets no duplicate entry and no import tracking. It is
        // only re-probed and re-watched if it is external.
        var existing = await _catalogue.FindByPath(completePath);
        if (existing != null)
        {
            RefreshScriptStatus(existing);
            if (IsExternalFile(existing))
            {
                _watcher.StartExternalWatcher(existing.Directory, existing.FileNameWithExtension, existing.CompletePath);
            }
            return existing.Guid;
        }

        // The entry keeps the file's own directory, so it counts as external unless the file
        // already lives in the library folder.
        var entry = await _catalogue.AddNewScript(Path.GetDirectoryName(completePath) ?? string.Empty, completePath, /*fileContent*/ "", false);
        _watcher.StartExternalWatcher(entry.Directory, entry.FileNameWithExtension, entry.CompletePath);
        await _catalogue.SaveCatalogue();
        await TrackImportAsync(completePath, entry, isLinked: true);
        return entry.Guid;
    }

    private async Task TrackImportAsync(string sourcePath, IScriptEntry entry, bool isLinked)
    {
        string? markdown = null;
        try
        {
            markdown = await _scriptFileService.ReadContentAsync(entry.CompletePath);
        }
        catch (Exception ex)
        {
            // A read failure only loses the word count. The import is still tracked, with null
            // markdown.
            _logger.LogWarning(ex, "Could not read the imported script for its word count: {CompletePath}", entry.CompletePath);
        }

        ScriptEventTracking.TrackScriptImported(
            _eventTracker,
            ScriptEventTracking.GetImportFormat(sourcePath),
            isLinked,
            markdown);
    }

    /// <summary>
    /// Renames a script's friendly name and corresponding file on disk.
    /// </summary>
    public async Task<ScriptFileStatus> RenameScript(IScriptEntry entry, string friendlyName)
    {
        // Names are trimmed, and a blank result is rejected before any file is touched.
        var normalizedFriendlyName = friendlyName.Trim();
        if (string.IsNullOrWhiteSpace(normalizedFriendlyName))
        {
            return ScriptFileStatus.UnknownError;
        }

        var oldCompletePath = entry.CompletePath;
        var extension = string.IsNullOrWhiteSpace(entry.Extension) ? ".md" : entry.Extension;
        var sanitizedBaseName = _scriptFileService.SanitizeFileName(normalizedFriendlyName);
        // The entry itself is excluded, so its current file name does not count as a collision for
        // the new name.
        var existingEntries = (await _catalogue.Snapshot())
            .Where(existingEntry => !string.Equals(existingEntry.Guid, entry.Guid, StringComparison.Ordinal))
            .ToList();
        var newCompletePath = _fileSystem.Path.Combine(entry.Directory, sanitizedBaseName + extension);
        // A case-only rename such as "intro" to "Intro" keeps the combined path unchanged.
        // Uniquifying it would treat the file's own name as taken and add a suffix.
        if (!string.Equals(oldCompletePath, newCompletePath, StringComparison.OrdinalIgnoreCase))
        {
            newCompletePath = _scriptFileService.MakeUniqueFilePath(entry.Directory, sanitizedBaseName, extension, existingEntries);
        }

        // Drafts have no file on disk yet, so the existence check applies only to saved scripts.
        if (!entry.IsDraft && !_scriptFileService.FileExists(oldCompletePath))
        {
            entry.Status = ScriptFileStatus.FileNotFound;
            ScriptStatusChanged?.Invoke(this, entry);
            return ScriptFileStatus.FileNotFound;
        }

        // Drafts never move a file. Only their metadata is updated below.
        var pathChanged = !entry.IsDraft && !string.Equals(oldCompletePath, newCompletePath, StringComparison.OrdinalIgnoreCase);
        var wasOutsideLibrary = !string.Equals(entry.Directory, LibraryDirectory, StringComparison.OrdinalIgnoreCase);
        if (pathChanged)
        {
            // The external watcher is keyed by path. It is stopped before the move and restarted
            // at the old path if the move fails, because the entry fields have not been changed
            // yet.
            if (wasOutsideLibrary)
            {
                _watcher.StopExternalWatcher(oldCompletePath);
            }

            try
            {
                _scriptFileService.MoveFile(oldCompletePath, newCompletePath);
            }
            catch (Exception ex)
            {
                if (wasOutsideLibrary)
                {
                    _watcher.StartExternalWatcher(entry.Directory, entry.FileNameWithExtension, entry.CompletePath);
                }

                var status = ex.ToScriptFileStatus();
                entry.Status = status;
                await _catalogue.SaveCatalogue();
                ScriptStatusChanged?.Invoke(this, entry);
                _logger.LogError(ex, "Failed to rename script file: {CompletePath}", oldCompletePath);
                return status;
            }
        }

        entry.FileNameWithExtension = _fileSystem.Path.GetFileName(newCompletePath);
        entry.Directory = _fileSystem.Path.GetDirectoryName(newCompletePath) ?? string.Empty;
        entry.LastWritten = _scriptFileService.GetLastWriteTimeOrFallback(newCompletePath, DateTimeOffset.Now);
        entry.Status = ScriptFileStatus.Ok;
        entry.IsNamed = true;

        // wasOutsideLibrary was taken from the original directory. The new path keeps
        // entry.Directory, so the watcher is restarted at the new file name.
        if (wasOutsideLibrary)
        {
            _watcher.StartExternalWatcher(entry.Directory, entry.FileNameWithExtension, entry.CompletePath);
        }

        await _catalogue.SaveCatalogue();
        RaiseScriptChangedEvent(entry);
        return ScriptFileStatus.Ok;
    }

    /// <summary>Updates the favorite flag of the specified script.</summary>
    public async Task UpdateFavorite(IScriptEntry entry, bool isFavorite)
    {
        // An unchanged flag causes no save and no ScriptUpdated event.
        if (entry.IsFavorite == isFavorite)
        {
            return;
        }

        entry.IsFavorite = isFavorite;
        await _catalogue.SaveCatalogue();
        RaiseScriptChangedEvent(entry);
    }

    /// <summary>
    /// Recovers a removed script document into the configured Library directory.
    /// The document retains its identifier, content, and change state.
    /// </summary>
    public async Task RecoverToLibraryAsync(IScriptDocument scriptDocument)
    {
        var entry = scriptDocument.Entry;
        var info = _scriptFileService.MakeUniqueFile(
            LibraryDirectory,
            _scriptFileService.SanitizeFileName(entry.FriendlyName),
            entry.Extension);

        entry.Directory = LibraryDirectory;
        entry.FileNameWithExtension = info.Name;
        entry.Status = ScriptFileStatus.Ok;

        await _catalogue.Add(scriptDocument);
        await _catalogue.SaveCatalogue();
        RaiseScriptChangedEvent(entry);
    }

    /// <summary>Points an existing library entry at a different file on disk, preserving its identity.</summary>
    /// <returns>The resulting status of the entry at its new path.</returns>
    public async Task<ScriptFileStatus> RelinkScriptFileAsync(IScriptEntry entry, string completePath)
    {
        if (!_scriptFileService.FileExists(completePath))
        {
            return ScriptFileStatus.FileNotFound;
        }

        var oldCompletePath = entry.CompletePath;
        // The same path, ignoring case, is only re-probed. Nothing is saved or moved.
        if (string.Equals(oldCompletePath, completePath, StringComparison.OrdinalIgnoreCase))
        {
            return RefreshScriptStatus(entry);
        }

        var existing = await _catalogue.FindByPath(completePath);
        // The chosen file is already tracked under another guid. The favorite flag is merged onto
        // that entry, and this entry is dropped without touching either file.
        if (existing != null && !string.Equals(existing.Guid, entry.Guid, StringComparison.Ordinal))
        {
            // The chosen file is already tracked, so just use that entry and drop this one.
            if (entry.IsFavorite && !existing.IsFavorite)
            {
                await UpdateFavorite(existing, true);
            }

            await RemoveScript(entry, deleteFile: false);
            return RefreshScriptStatus(existing);
        }

        // Stopped before Directory and FileNameWithExtension change, while CompletePath still
        // names the old file.
        _watcher.StopExternalWatcher(oldCompletePath);

        entry.Directory = Path.GetDirectoryName(completePath) ?? string.Empty;
        entry.FileNameWithExtension = Path.GetFileName(completePath);
        // The entry is backed by a real file from now on, so it is no longer treated as a draft.
        entry.IsDraft = false;
        entry.LastWritten = _scriptFileService.GetLastWriteTimeOrFallback(completePath, DateTimeOffset.Now);
        entry.Status = _scriptFileService.ProbeReadStatus(completePath);

        // Only files outside the library need their own watcher. Library files are covered by the
        // directory watcher.
        if (IsExternalFile(entry))
        {
            _watcher.StartExternalWatcher(entry.Directory, entry.FileNameWithExtension, entry.CompletePath);
        }

        await _catalogue.SaveCatalogue();
        RaiseScriptChangedEvent(entry);
        // Unlike RefreshScriptStatus, this raises both ScriptUpdated and ScriptStatusChanged, even
        // when the status is unchanged.
        ScriptStatusChanged?.Invoke(this, entry);
        return entry.Status;
    }

    /// <summary>Probes the file of an entry and updates its load status.</summary>
    /// <returns>The current load status.</returns>
    public ScriptFileStatus RefreshScriptStatus(IScriptEntry entry)
    {
        // Drafts have no file yet, so they always count as Ok without probing.
        var newStatus = entry.IsDraft
            ? ScriptFileStatus.Ok
            : _scriptFileService.ProbeReadStatus(entry.CompletePath);

        // No event is raised when the status is unchanged.
        if (entry.Status == newStatus)
        {
            return newStatus;
        }

        entry.Status = newStatus;
        if (newStatus == ScriptFileStatus.Ok)
        {
            // LastWritten is refreshed only when the file is readable again. Otherwise, or if the
            // time cannot be read, the previous value is kept.
            entry.LastWritten = _scriptFileService.GetLastWriteTimeOrFallback(entry.CompletePath, entry.LastWritten);
        }

        ScriptStatusChanged?.Invoke(this, entry);
        return newStatus;
    }

    public string[] GetSupportedExtensions()
    {
        const string markdownExt = ".md";
        const string textExt = ".txt";
        var convertedExts = _textConversionService.GetSupportedExtensions();
        // Size is two plus the converted formats. For example, three converted extensions give
        // five entries, with ".md" and ".txt" always first. Duplicates are not removed.
        var result = new string[2 + convertedExts.Count];
        var idx = 0;
        result[idx++] = markdownExt;
        result[idx++] = textExt;
        foreach (var ext in convertedExts)
        {
            result[idx++] = ext;
        }
        return result;
    }

    // ──────────────────────────────────────────
    // Private methods
    // ──────────────────────────────────────────

    /// <summary>
    /// Scans the configured library directory for script files (.md, .txt)
    /// that are not yet in the catalogue and adds them.
    /// </summary>
    private async Task ScanForNewScriptFiles()
    {
        if (!_scriptFileService.DirectoryExists(LibraryDirectory))
        {
            return;
        }

        IEnumerable<string> scriptFiles = [
            .. _scriptFileService.EnumerateFiles(LibraryDirectory, "*.md"),
            .. _scriptFileService.EnumerateFiles(LibraryDirectory, "*.txt")
        ];

        foreach (var filePath in scriptFiles)
        {
            var existing = await _catalogue.FindByPath(filePath);
            if (existing == null)
            {
                // Not saved here. InitializeCoreAsync saves after conversion.
                await _catalogue.AddNewScript(LibraryDirectory, filePath, /*fileContent*/ "", false);
            }
        }
    }

    /// <summary>
    /// Starts external watchers for catalogue entries whose files reside outside the library directory.
    /// </summary>
    private async Task StartExternalWatchers()
    {
        var libraryDir = LibraryDirectory;
        foreach (var entry in await _catalogue.Snapshot())
        {
            // Entries outside the library directory get an individual watcher. The directory
            // watcher covers the rest.
            if (!string.Equals(entry.Directory, libraryDir, StringComparison.OrdinalIgnoreCase))
            {
                _watcher.StartExternalWatcher(entry.Directory, entry.FileNameWithExtension, entry.CompletePath);
            }
        }
    }

    /// <summary>
    /// Handles a debounced file system event indicating a new Markdown file in the library directory.
    /// </summary>
    private void OnWatcherScriptFileCreated(string fullPath)
    {
        // The work runs on the thread pool, so the watcher callback returns immediately.
        _ = Task.Run(async () =>
        {
            var existing = await _catalogue.FindByPath(fullPath);
            if (existing != null)
            {
                return;
            }

            await _catalogue.AddNewScript(Path.GetDirectoryName(fullPath) ?? string.Empty, fullPath, /*fileContent*/ "", false);
            await _catalogue.SaveCatalogue();
        });
    }

    /// <summary>
    /// Handles a debounced file system event indicating a changed Markdown file in the library directory.
    /// </summary>
    private void OnWatcherScriptFileChanged(string fullPath)
    {
        _ = Task.Run(async () =>
        {
            var entry = await _catalogue.FindByPath(fullPath);
            if (entry == null)
            {
                return;
            }

            // A change event implies the file is readable again, so the status is reset to Ok
            // without probing.
            entry.Status = ScriptFileStatus.Ok;
            entry.LastWritten = _scriptFileService.GetLastWriteTimeOrFallback(fullPath, DateTimeOffset.Now);
            await _catalogue.SaveCatalogue();
            RaiseScriptChangedEvent(entry);
            // ScriptUpdated is raised before ScriptFileChanged.
            ScriptFileChanged?.Invoke(this, entry);
        });
    }

    /// <summary>Called just before an internal file save; records it so the
    /// follow-up change event can be treated as our own write, not an
    /// external edit.</summary>
    private void OnScriptFileWriting(string path) => _watcher.RegisterSelfWrite(path);

    /// <summary>
    /// Reloads the in-memory document for an entry if one is loaded, so external changes
    /// detected on disk become visible once the document is opened.
    /// </summary>
    public async Task ReloadDocumentIfLoadedAsync(IScriptEntry entry)
    {
        var document = ScriptDocuments.FirstOrDefault(doc => doc.Entry.Guid == entry.Guid);
        // Documents that are not loaded are skipped, because they read the file when they are
        // opened.
        if (document == null || !document.IsLoaded)
        {
            return;
        }

        try
        {
            await document.ReloadAsync();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to reload document after external change: {Path}", entry.CompletePath);
        }
    }

    /// <summary>
    /// Handles a debounced file system event indicating a deleted Markdown file in the library directory.
    /// </summary>
    private void OnWatcherScriptFileDeleted(string fullPath)
    {
        _ = Task.Run(() => HandleScriptFileDeleted(fullPath));
    }

    /// <summary>
    /// Handles a debounced file system event indicating a renamed Markdown file in the library directory.
    /// </summary>
    private void OnWatcherScriptFileRenamed(string oldPath, string newPath)
    {
        _ = Task.Run(async () =>
        {
            var entry = await _catalogue.FindByPath(oldPath);
            // The old path is unknown, but an entry may already point at the new path. That entry
            // is re-probed instead.
            if (entry == null)
            {
                // An entry may already point at the new path; re-probe it in that case.
                var alreadyTracked = await _catalogue.FindByPath(newPath);
                if (alreadyTracked != null)
                {
                    RefreshScriptStatus(alreadyTracked);
                }

                return;
            }

            // When the file is renamed to an unsupported extension, the entry keeps its old path
            // and is only re-probed.
            if (!IsSupportedScriptExtension(newPath))
            {
                RefreshScriptStatus(entry);
                return;
            }

            entry.FileNameWithExtension = Path.GetFileName(newPath);
            entry.Directory = Path.GetDirectoryName(newPath) ?? string.Empty;
            entry.LastWritten = _scriptFileService.GetLastWriteTimeOrFallback(newPath, DateTimeOffset.Now);
            entry.Status = _scriptFileService.ProbeReadStatus(newPath);

            // The per-file watcher, keyed by path, follows the file to its new name.
            _watcher.RenameExternalWatcher(oldPath, entry.Directory, entry.FileNameWithExtension, newPath);
            await _catalogue.SaveCatalogue();
            RaiseScriptChangedEvent(entry);
        });
    }

    /// <summary>
    /// Re-probes the load status of an externally watched file whose availability changed.
    /// </summary>
    private void OnWatcherExternalFileAvailabilityChanged(string fullPath)
    {
        _ = Task.Run(async () =>
        {
            var entry = await _catalogue.FindByPath(fullPath);
            if (entry != null)
            {
                RefreshScriptStatus(entry);
            }
        });
    }

    /// <summary>Determines whether the specified path is a script file supported by the library.</summary>
    private static bool IsSupportedScriptExtension(string path)
    {
        var ext = Path.GetExtension(path);
        return ext.Equals(".md", StringComparison.OrdinalIgnoreCase) ||
               ext.Equals(".txt", StringComparison.OrdinalIgnoreCase);
    }

    private void RaiseScriptChangedEvent(IScriptEntry scriptEntry)
    {
        ScriptUpdated?.Invoke(this, scriptEntry);
    }

    /// <summary>
    /// Removes a deleted script from the library and raises the user interface notification event.
    /// </summary>
    private async Task HandleScriptFileDeleted(string fullPath)
    {
        var entry = await _catalogue.FindByPath(fullPath);
        if (entry == null)
        {
            return;
        }

        // The status is set before removal, so ScriptFileDeleted handlers see FileNotFound.
        entry.Status = ScriptFileStatus.FileNotFound;
        // The file is already gone, so nothing is deleted, and the result is ignored.
        _ = await RemoveScript(entry, /*deleteFile*/ false);

        ScriptFileDeleted?.Invoke(this, entry);
    }

    /// <summary>Releases filesystem watchers owned by the library service.</summary>
    public void Dispose()
    {
        // Repeated calls do nothing.
        if (_disposed)
        {
            return;
        }

        _disposed = true;
        // The subscription is removed first, so no self-write registration reaches the watcher
        // after it is disposed.
        _scriptFileService.FileWriting -= OnScriptFileWriting;
        _watcher.Dispose();
        _catalogue.Dispose();
    }

    /// <summary>
    /// Raises a request to open the script with the specified identifier.
    /// </summary>
    public void RequestOpenScript(string scriptGuid) => OpenScriptRequested?.Invoke(this, scriptGuid);

    /// <summary>
    /// Creates a new blank script in the library and returns its catalogue entry.
    /// </summary>
    public async Task<IScriptEntry> CreateNewScript()
    {
        var draft = await _catalogue.AddDraft(LibraryDirectory);
        await _catalogue.SaveCatalogue();
        return draft;
    }

    /// <summary>
    /// Returns the Getting started script, adding it to the library when it does not exist.
    /// </summary>
    public async Task<IScriptEntry> EnsureGettingStartedScriptAsync()
    {
        var path = GettingStartedScriptPath;
        IScriptEntry? draft = null;

        try
        {
            // If initialization faulted, this await rethrows, and the catch below turns the
            // failure into a null result.
            await _initialization.Task;

            // The stored guid is tried first and then the localized path, so a renamed sample is
            // still found.
            var existing = FindGettingStartedScript(path);
            if (existing != null)
            {
                RefreshScriptStatus(existing);
                return existing;
            }

            if (!_localizationManager.TryGet("Prompter_GettingStartedScript", out var content))
            {
                // Without the localized sample there is nothing to offer.
                return null;
            }

            draft = await _catalogue.AddDraft(LibraryDirectory, GettingStartedScriptBaseName, true);
            // First throws if the draft has no document. The catch below then removes the draft.
            var document = ScriptDocuments.First(doc => doc.Entry.Guid == draft.Guid);
            await using (var lease = await document.OpenAsync())
            {
                await lease.Document.UpdateContent(content);
                await _backupService.CreateBackupAsync(lease.Document);
            }

            // The backup is checked explicitly. Throwing here routes to the cleanup below, so the
            // settings never store a guid for a draft without content.
            if (!_backupService.Backups.ContainsKey(Guid.Parse(draft.Guid)))
            {
                throw new IOException("The Getting started backup was not written.");
            }

            // The guid is persisted only after the backup is confirmed.
            _settingsService.Set(Settings.GettingStartedScriptGuid, draft.Guid);
            await _catalogue.SaveCatalogue();
            return draft;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Failed to provide the Getting started script: {Path}", path);
            if (draft != null)
            {
                // The file is not deleted, but RemoveScript also deletes the draft's backup and
                // saves the catalogue.
                await RemoveScript(draft, deleteFile: false);
            }

            return null;
        }
    }

    /// <summary>
    /// Finds the managed Getting started script by its stored identifier, then by its reserved path.
    /// </summary>
    private IScriptEntry? FindGettingStartedScript(string path)
    {
        var storedGuid = _settingsService.Get<string>(Settings.GettingStartedScriptGuid);
        // Guids are compared ordinally and paths ignoring case.
        return Scripts.FirstOrDefault(script => string.Equals(script.Guid, storedGuid, StringComparison.Ordinal)) ??
               Scripts.FirstOrDefault(script => string.Equals(script.CompletePath, path, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Registers an already-written script file under a known identifier, so the document
    /// opens with that identifier and any content changes address the same file.
    /// </summary>
    public async Task<IScriptEntry> RegisterScriptAsync(string guid, string filePath)
    {
        var now = DateTimeOffset.Now;
        // The status is set to Ok without probing. The caller must have written the file already,
        // and no external watcher is started for it.
        var entry = new ScriptEntry
        {
            Guid = guid,
            FileNameWithExtension = Path.GetFileName(filePath) ?? filePath,
            Directory = Path.GetDirectoryName(filePath) ?? string.Empty,
            CreatedAt = now,
            LastRead = now,
            LastWritten = now,
            Status = ScriptFileStatus.Ok,
            IsFavorite = false,
            IsOpen = false,
            ConvertedFrom = string.Empty
        };

        await _catalogue.Add(entry);
        await _catalogue.SaveCatalogue();
        return entry;
    }

    /// <summary>
    /// Determines whether the specified script resides outside of the configured library directory.
    /// </summary>
    /// <param name="scriptEntry">The script to evaluate.</param>
    /// <returns><c>true</c> if the script is an external file.</returns>
    public bool IsExternalFile(IScriptEntry scriptEntry)
    {
        // This is a plain string comparison, so "C:\Lib\" and "C:\Lib" count as different
        // directories.
        return !string.Equals(scriptEntry.Directory, LibraryDirectory, StringComparison.OrdinalIgnoreCase);
    }
}
