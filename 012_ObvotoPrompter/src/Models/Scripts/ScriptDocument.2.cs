/*
 * Keeps one script's text in memory only while at least one lease is open, counting viewers so
 * that the first OpenAsync loads the text and disposing the last lease unloads it. Every read or
 * change of the viewer count, Content and the persisted copy happens inside a single-slot
 * semaphore. ContentChanged, StatusChanged and Saved are raised only after that semaphore is
 * released. For .txt files, loading inserts a backslash before each line feed and saving strips it
 * again.
 */
using System.IO;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Scripts;

/// <summary>
/// Represents a single saved script document backed by a local file.
/// </summary>
internal class ScriptDocument : IScriptDocument
{
    private readonly IScriptEntry _entry;
    private readonly IScriptFileService _fileService;
    private readonly ILogger<ScriptDocument> _logger;
    private readonly IDocumentBackupService _backupService;

    /// <summary>
    /// Used as an async lock with one slot, so loads, saves, edits and viewer-count changes run one
    /// at a time.
    /// </summary>
    private readonly SemaphoreSlim _lifecycleGate;

    private volatile bool _disposed;
    /// <summary>
    /// Counts live leases; the transition 0→1 loads the document and 1→0 unloads it.
    /// </summary>
    private int _viewerCount;

    /// <summary>
    /// Text last read from or written to disk; IsDirty compares Content against it. Drafts set it
    /// to empty, so a restored backup counts as unsaved.
    /// </summary>
    private string _persistedContent;

    public ScriptDocument(IScriptEntry entry,
                          IScriptFileService fileService,
                          ILogger<ScriptDocument> logger,
                          IDocumentBackupService backupService)
    {
        _entry = entry;
        _fileService = fileService;
        _logger = logger;
        _backupService = backupService;
        _lifecycleGate = new(initialCount: 1, maxCount: 1);
        _persistedContent = string.Empty;
        Content = string.Empty;
    }

    public IScriptEntry Entry => _entry;
    public bool IsLoaded { get; private set; }
    public string Content { get; private set; }
    public bool IsDirty => Content != _persistedContent;
    public bool IsDraft => _entry.IsDraft;
    public ScriptFileStatus Status { get; private set; }

    public event EventHandler<string>? ContentChanged;
    public event EventHandler? StatusChanged;
    public event EventHandler? Saved;

    #region  Interface Implementation: IScriptDocument

    public async Task<IScriptDocumentLease> OpenAsync()
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        ScriptFileStatus status;

        await _lifecycleGate.WaitAsync();
        try
        {
            _viewerCount++;
            // Only the first viewer reads the file; later callers reuse the current Status. The
            // count is incremented even when the load fails.
            status = _viewerCount == 1
                ? await LoadDocumentAsync()
                : Status;
        }
        finally { _lifecycleGate.Release(); }

        // Called after the gate is released: the semaphore is not reentrant, so a handler calling
        // back into this document from inside the gate would wait forever.
        SetStatus(status);

        return new Lease(this);
    }

    private async ValueTask ReleaseAsync()
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        await _lifecycleGate.WaitAsync();
        try
        {
            _viewerCount--;
            // Only the last release unloads; clearing both strings leaves IsDirty false.
            if (_viewerCount > 0) return;

            _persistedContent = Content = string.Empty;
            IsLoaded = false;
        }
        finally { _lifecycleGate.Release(); }
    }

    public async Task<ScriptFileStatus> ReloadAsync()
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        ScriptFileStatus status;
        string? content;

        await _lifecycleGate.WaitAsync();
        try
        {
            // The discard assignment only serves to throw when no lease is open.
            _ = _viewerCount != 0
                ? true
                : throw new InvalidOperationException("Document has no open viewers. Call OpenAsync first");

            // Overwrites any unsaved Content with the text on disk.
            status = await LoadDocumentAsync();
            content = Content;
        }
        finally { _lifecycleGate.Release(); }

        // The text is captured inside the gate, so handlers receive the text this reload read,
        // even if another edit follows.
        if (status is ScriptFileStatus.Ok)
        {
            ContentChanged?.Invoke(this, content);
        }

        SetStatus(status);

        return status;
    }

    public async Task<ScriptFileStatus> SaveAsync(bool createIfMissing = true)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        ScriptFileStatus status;
        await _lifecycleGate.WaitAsync();

        try
        {
            status = await SaveDocumentAsync(createIfMissing);
        }
        finally { _lifecycleGate.Release(); }

        SetStatus(status);

        if (status is ScriptFileStatus.Ok)
        {
            Saved?.Invoke(this, EventArgs.Empty);
        }

        return status;
    }

    public async Task UpdateContent(string content)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        await _lifecycleGate.WaitAsync();
        try
        {
            _ = IsLoaded
                ? true
                : throw new InvalidOperationException("Document has no viewers. Call OpenAsync first.");

            // Identical text returns early, so no ContentChanged is raised.
            if (Content == content) return;
            Content = content;
        }
        finally { _lifecycleGate.Release(); }

        ContentChanged?.Invoke(this, content);
    }

    public async Task AcceptLoadedContent(string content)
    {
        ObjectDisposedException.ThrowIf(_disposed, this);

        bool contentChanged;

        await _lifecycleGate.WaitAsync();
        try
        {
            _ = IsLoaded
                ? true
                : throw new InvalidOperationException("Document has no viewers. Call OpenAsync first.");

            // Content and the persisted copy are both set, so the document is clean afterwards;
            // the event fires only if the visible text changed.
            contentChanged = Content != content;
            Content = content;
            _persistedContent = content;
        }
        finally { _lifecycleGate.Release(); }

        if (contentChanged)
        {
            ContentChanged?.Invoke(this, content);
        }
    }

    #endregion

    #region Helper

    public void Dispose()
    {
        // Does not wait on the gate; afterwards, public methods throw ObjectDisposedException.
        if (_disposed) return;
        _disposed = true;
        _lifecycleGate.Dispose();
    }

    private async Task<ScriptFileStatus> LoadDocumentAsync()
    {
        ScriptFileStatus fileStatus = ScriptFileStatus.Ok;

        try
        {
            if (!IsDraft)
            {
                var content = await _fileService.ReadContentAsync(Entry.CompletePath);

                // Workaround, since \ is replaced in txt files with trailing whitespace
                // Load expects \\\r\n when its its supposed to be \r\n
                if (_entry.Extension == ".txt")
                {
                    // For example, "a\nb" becomes "a", a backslash, a line feed, then "b";
                    // SaveDocumentAsync removes the inserted backslash.
                    content = content.Replace("\n", @"\" + "\n");
                }

                _persistedContent = Content = content;
            }
            else
            {
                // Check if the document is a draft, since drafts don't have a corresponding file on disk.
                // In this case, load the content from the backup service.
                if (_backupService.Backups.TryGetValue(Guid.Parse(_entry.Guid), out var backup))
                {
                    _persistedContent = string.Empty;
                    Content = backup.Content;
                }
            }

            // Reached only without an exception, so a failed load leaves IsLoaded unchanged.
            IsLoaded = true;
        }
        catch (Exception ex)
        {
            // Exceptions are not rethrown; callers see only the mapped status.
            fileStatus = ex.ToScriptFileStatus();
            _logger.LogWarning(ex, "Failed to load: {Path}", Entry.CompletePath);
        }

        return fileStatus;
    }

    private async Task<ScriptFileStatus> SaveDocumentAsync(bool createIfMissing)
    {
        if (!IsLoaded) throw new InvalidOperationException("Document is not loaded. Call OpenAsync first");

        // With createIfMissing false, a deleted file is not recreated. Drafts are always written.
        if (!createIfMissing && !IsDraft && !_fileService.FileExists(Entry.CompletePath))
        {
            _logger.LogWarning("Skipping save, file no longer exists: {Path}", Entry.CompletePath);
            return ScriptFileStatus.FileNotFound;
        }

        var content = Content;
        ScriptFileStatus fileStatus = ScriptFileStatus.Ok;

        try
        {
            // Undo workaround for \ replacement in txt files
            if (_entry.Extension == ".txt")
            {
                content = content.Replace(@"\" + "\n", "\n");
            }

            await _fileService.WriteContentAsync(Entry.CompletePath, content);

            // Stores Content rather than the local with backslashes stripped, so IsDirty compares
            // equal afterwards. The first successful write turns a draft into a normal file-backed
            // entry.
            _persistedContent = Content;
            _entry.IsDraft = false;
        }
        catch (Exception ex)
        {
            fileStatus = ex.ToScriptFileStatus();
            _logger.LogError(ex, "Failed to save: {Path}", Entry.CompletePath);
        }

        return fileStatus;
    }

    private void SetStatus(ScriptFileStatus status)
    {
        // StatusChanged fires only when the value actually differs.
        var statusChanged = Status != status;
        Status = status;

        if (statusChanged)
        {
            StatusChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private sealed class Lease(ScriptDocument document) : IScriptDocumentLease
    {
        private readonly ScriptDocument _document = document;
        private int _disposed;

        public IScriptDocument Document => _document;

        public async ValueTask DisposeAsync()
        {
            // The exchange lets only the first DisposeAsync call decrement the viewer count, even
            // under repeated or concurrent disposal.
            if (Interlocked.Exchange(ref _disposed, 1) == 1) return;
            await _document.ReleaseAsync();
        }
    }

    #endregion
}
