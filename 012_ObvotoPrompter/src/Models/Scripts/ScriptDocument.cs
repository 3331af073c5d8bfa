/*
 * Holds one script's text in memory and shares it among any number of viewers. OpenAsync counts a
 * viewer and reads the text only for the first one, and each lease's DisposeAsync uncounts one;
 * when the last viewer leaves, the text is cleared. A single-slot gate lets only one of open,
 * release, reload, save and update run at a time, and events fire only after the gate is released.
 * IsDirty compares Content with persistedContent, which load, save and AcceptLoadedContent reset.
 * Drafts load from the backup service instead of disk, and .txt text is transformed on load and
 * turned back on save.
 */
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Scripts;

/// <summary>
///     Represents the content for a single script
/// </summary>
internal class ScriptDocument : IScriptDocument
{
    private readonly IScriptEntry entry;
    private readonly IScriptFileService fileService;
    private readonly ILogger<ScriptDocument> logger;
    private readonly IDocumentBackupService backupService;
    /// <summary>
    /// A semaphore with one slot instead of a lock, because the guarded work awaits file reads and
    /// writes and a lock cannot be held across an await; it is not reentrant, so methods holding it
    /// must not call the public methods that take it.
    /// </summary>
    private readonly SemaphoreSlim _lifecycleGate = new(1, 1);
    private volatile bool _disposed;
    /// <summary>
    /// Number of undisposed leases; read and changed only while holding the gate.
    /// </summary>
    private int viewerCount;

    /// <summary>
    ///  Represents the last content successfully persisted to disk (or the
    /// initial load). <see cref="IsDirty"/> compares against this instead of
    /// firing an explicit "dirty" event on every content change.
    /// </summary>
    private string persistedContent = string.Empty;

    /// <summary>
    ///     Initializes a new instance of the <see cref="ScriptDocument" /> class.
    /// </summary>
    /// <param name="entry">The script entry.</param>
    /// <param name="fileService">The file service.</param>
    /// <param name="logger">The logger.</param>
    /// <param name="backupService">The document backup service.</param>
    public ScriptDocument(IScriptEntry entry, IScriptFileService fileService,
        ILogger<ScriptDocument> logger, IDocumentBackupService backupService)
    {
        this.entry = entry;
        this.fileService = fileService;
        this.logger = logger;
        this.backupService = backupService;
        this.Content = string.Empty;
    }

    /// <inheritdoc />
    public IScriptEntry Entry => entry;

    /// <inheritdoc />
    public bool IsLoaded { get; private set; }

    /// <inheritdoc />
    public string Content { get; private set; }

    /// <inheritdoc />
    public bool IsDirty => Content != persistedContent;

    /// <inheritdoc />
    public bool IsDraft => entry.IsDraft;

    /// <inheritdoc />
    public ScriptFileStatus Status { get; private set; }

    /// <inheritdoc />
    public event EventHandler<string>? ContentChanged;

    /// <inheritdoc />
    public event EventHandler? StatusChanged;

    /// <inheritdoc />
    public event EventHandler? Saved;

    /// <inheritdoc />
    public async Task<IScriptDocumentLease> OpenAsync()
    {
        ObjectDisposedException.ThrowIf( _disposed, this );
        await _lifecycleGate.WaitAsync();
        ScriptFileStatus status;
        try
        {
            viewerCount++;
            // Only the first viewer reads the file or backup; for example, a second OpenAsync
            // raises the count to 2 and reuses the current Status without a reread.
            status = viewerCount == 1 ? await LoadDocumentAsync() : Status;
        }
        finally
        {
            _lifecycleGate.Release();
        }

        // Status is set after the gate is released, so StatusChanged handlers run without holding
        // it.
        SetStatus( status );
        return new Lease( this );
    }

    private async ValueTask ReleaseAsync()
    {
        ObjectDisposedException.ThrowIf( _disposed, this );
        await _lifecycleGate.WaitAsync();
        try
        {
            viewerCount--;
            // Other viewers remain, so the shared content is kept.
            if ( viewerCount > 0 )
            {
                return;
            }

            // When the count reaches zero, both strings are emptied, so IsDirty becomes false and
            // unsaved edits are dropped; the next OpenAsync reloads.
            Content = string.Empty;
            persistedContent = string.Empty;
            IsLoaded = false;
        }
        finally
        {
            _lifecycleGate.Release();
        }
    }

    /// <inheritdoc />
    public async Task<ScriptFileStatus> ReloadAsync()
    {
        ObjectDisposedException.ThrowIf( _disposed, this );
        await _lifecycleGate.WaitAsync();
        ScriptFileStatus status;
        string content;
        try
        {
            // Reload is only allowed while at least one lease is open.
            if ( viewerCount == 0 )
            {
                throw new InvalidOperationException( "Document has no open viewers. Call OpenAsync first" );
            }

            status = await LoadDocumentAsync();
            content = Content;
        }
        finally
        {
            _lifecycleGate.Release();
        }

        // ContentChanged fires only on a successful load; on failure it does not fire and only the
        // status changes.
        if ( status == ScriptFileStatus.Ok )
        {
            ContentChanged?.Invoke( this, content );
        }

        SetStatus( status );
        return status;
    }

    /// <inheritdoc />
    public async Task<ScriptFileStatus> SaveAsync(bool createIfMissing = true)
    {
        ObjectDisposedException.ThrowIf( _disposed, this );
        await _lifecycleGate.WaitAsync();
        ScriptFileStatus status;
        try
        {
            status = await SaveDocumentAsync( createIfMissing );
        }
        finally
        {
            _lifecycleGate.Release();
        }

        SetStatus( status );
        // Saved fires only after a successful write, and after the status update.
        if ( status == ScriptFileStatus.Ok )
        {
            Saved?.Invoke( this, EventArgs.Empty );
        }

        return status;
    }

    /// <inheritdoc />
    public async Task UpdateContent(string content)
    {
        ObjectDisposedException.ThrowIf( _disposed, this );
        await _lifecycleGate.WaitAsync();
        try
        {
            if ( !IsLoaded )
            {
                throw new InvalidOperationException( "Document has no viewers. Call OpenAsync first." );
            }

            // Setting identical text raises no ContentChanged.
            if ( Content == content )
            {
                return;
            }

            this.Content = content;
        }
        finally
        {
            _lifecycleGate.Release();
        }

        ContentChanged?.Invoke( this, content );
    }

    /// <inheritdoc />
    public async Task AcceptLoadedContent(string content)
    {
        ObjectDisposedException.ThrowIf( _disposed, this );
        bool changed;
        await _lifecycleGate.WaitAsync();
        try
        {
            if ( !IsLoaded )
            {
                throw new InvalidOperationException( "Document has no viewers. Call OpenAsync first." );
            }

            // Content and baseline are both set, so IsDirty is false afterwards; the event fires
            // only if the visible text actually changed.
            changed = Content != content;
            Content = content;
            persistedContent = content;
        }
        finally
        {
            _lifecycleGate.Release();
        }
        if ( changed )
        {
            ContentChanged?.Invoke( this, content );
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        if ( _disposed )
        {
            return;
        }

        // Later calls to any gated method throw ObjectDisposedException at their first check.
        _disposed = true;
        _lifecycleGate.Dispose();
    }

    private sealed class Lease( ScriptDocument document ) : IScriptDocumentLease
    {
        private int _disposed;

        public IScriptDocument Document => document;

        public async ValueTask DisposeAsync()
        {
            // Exchange makes the decrement happen once per lease, however many times DisposeAsync
            // is called.
            if ( Interlocked.Exchange( ref _disposed, 1 ) == 1 )
            {
                return;
            }

            await document.ReleaseAsync();
        }
    }

    /// <summary>
    ///     Loads content from file or backup
    /// </summary>
    private async Task<ScriptFileStatus> LoadDocumentAsync()
    {
        ScriptFileStatus fileStatus = ScriptFileStatus.Ok;
        try
        {
            if ( !IsDraft )
            {
                string fileContent = await fileService.ReadContentAsync( entry.CompletePath );

                // For .txt files each newline gets a backslash before it in memory: "a\nb" becomes
                // a, backslash, newline, b. SaveDocumentAsync removes these before writing.
                if ( entry.Extension == ".txt" )
                {
                    fileContent = fileContent.Replace( "\n", "\\\n" );
                }

                persistedContent = Content = fileContent;
            }
            else
            {
                // A draft has no file on disk. Guid.Parse throws on a malformed Guid, and the
                // catch below turns that into a status. If there is no backup, Content keeps its
                // current value but the document still counts as loaded.
                if ( backupService.Backups.TryGetValue( Guid.Parse( entry.Guid ), out DocumentBackup? backup ) )
                {
                    // ensure dirty sees old content, so we get saved to backup later.
                    persistedContent = string.Empty;
                    Content = backup.Content;
                }
            }

            // Reached only if nothing above threw, so a failed read leaves IsLoaded unchanged.
            IsLoaded = true;
        }
        catch ( Exception exception )
        {
            fileStatus = exception.ToScriptFileStatus();
            logger.LogWarning( exception, "Failed to load: {Path}", entry.CompletePath );
        }

        return fileStatus;
    }

    private async Task<ScriptFileStatus> SaveDocumentAsync(bool createIfMissing)
    {
        if ( !IsLoaded )
        {
            // This indicates a bug in the caller, not a recoverable condition
            throw new InvalidOperationException( "Document is not loaded. Call OpenAsync first" );
        }

        // When createIfMissing is false, a saved script whose file has been deleted is not
        // recreated. Drafts are written either way.
        if ( !createIfMissing && !IsDraft && !fileService.FileExists( entry.CompletePath ) )
        {
            logger.LogWarning( "Skipping save, file no longer exists: {Path}", entry.CompletePath );
            return ScriptFileStatus.FileNotFound;
        }

        string content = this.Content;
        ScriptFileStatus fileStatus = ScriptFileStatus.Ok;

        try
        {
            if ( entry.Extension == ".txt" )
            {
                // Only the local copy is converted back, so Content keeps its backslash form for
                // the viewers.
                content = content.Replace( "\\\n", "\n" );
            }

            await fileService.WriteContentAsync( entry.CompletePath, content );

            // Mark as saved
            persistedContent = Content;
            // Clearing the draft flag means the next load reads from the file, not the backup.
            entry.IsDraft = false;
        }
        catch ( Exception exception )
        {
            fileStatus = exception.ToScriptFileStatus();
            logger.LogError( exception, "Failed to save: {Path}", entry.CompletePath );
        }

        return fileStatus;
    }

    private void SetStatus(ScriptFileStatus status)
    {
        // StatusChanged fires only when the value differs, so repeated Ok results stay quiet.
        bool changed = Status != status;
        Status = status;
        if ( changed )
        {
            StatusChanged?.Invoke( this, EventArgs.Empty );
        }
    }
}
