/*
 * Watches one library folder and any number of single external script files, and reports
 * creations, changes, deletions and renames through public delegate fields. Every event goes to
 * the injected debouncer, and the debounced action checks _selfWritePaths so that a change marked
 * by RegisterSelfWrite is dropped once. Each external file gets its own watcher under a
 * caller-chosen key. When its directory is missing, the target waits in _pendingExternalWatchers
 * while a timer retries it. Watcher errors other than buffer overflows rebuild the failing
 * watcher, and Dispose tears down the watchers, the timer and the debouncer.
 */
using System.Collections.Concurrent;
using System.IO.Abstractions;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Services.ScriptManagement.TextConversion;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.ScriptManagement;

internal sealed class ScriptLibraryWatcher : IDisposable
{
    /// <summary>
    /// Delay before the first retry of queued external targets and the period between later
    /// retries.
    /// </summary>
    internal static readonly TimeSpan PendingWatcherRetryInterval = TimeSpan.FromSeconds(5);
    private readonly IFileSystem fileSystem;
    private readonly IDebouncer debouncer;
    private readonly ITextConversionService textConversionService;
    private readonly ILogger<ScriptLibraryWatcher> logger;
    private readonly TimeProvider _timeProvider;
    /// <summary>
    /// Live external watchers by caller key. Keys in this map and the two below compare ignoring
    /// case.
    /// </summary>
    private readonly ConcurrentDictionary<string, IFileSystemWatcher> _externalWatchers;
    /// <summary>
    /// Targets whose directory was missing when they were started, retried by
    /// RetryPendingExternalWatchers.
    /// </summary>
    private readonly ConcurrentDictionary<string, ExternalWatchTarget> _pendingExternalWatchers;
    /// <summary>
    /// Used as a set of paths whose next change notification is swallowed. The byte value is
    /// unused, so a path registered twice is still suppressed only once.
    /// </summary>
    private readonly ConcurrentDictionary<string, byte> _selfWritePaths;
    /// <summary>
    /// Guards the creation and disposal of _retryTimer.
    /// </summary>
    private readonly object _retryTimerLock;
    private IFileSystemWatcher? _libraryWatcher;
    private ITimer? _retryTimer;
    private bool _disposed;

    /// <summary>
    /// Plain delegate fields: assigning one replaces any earlier handler, and an unset one makes
    /// that report a no-op.
    /// </summary>
    public Action<string>? ScriptFileCreated;
    public Action<string>? ScriptFileChanged;
    public Action<string>? ScriptFileDeleted;
    public Action<string, string>? ScriptFileRenamed;
    public Func<string, Task>? ConvertibleFileDetected;
    public Action<string>? ExternalFileAvailabilityChanged;

    public ScriptLibraryWatcher(IFileSystem fileSystem, IDebouncer debouncer, ITextConversionService textConversionService, ILogger<ScriptLibraryWatcher> logger, TimeProvider? timeProvider = null)
    {
        this.fileSystem = fileSystem;
        this.debouncer = debouncer;
        this.textConversionService = textConversionService;
        this.logger = logger;
        _timeProvider = timeProvider ?? TimeProvider.System;
        _externalWatchers = new ConcurrentDictionary<string, IFileSystemWatcher>(StringComparer.OrdinalIgnoreCase);
        _pendingExternalWatchers = new ConcurrentDictionary<string, ExternalWatchTarget>(StringComparer.OrdinalIgnoreCase);
        _selfWritePaths = new ConcurrentDictionary<string, byte>(StringComparer.OrdinalIgnoreCase);
        _retryTimerLock = new object();
    }

    internal bool IsWatchingExternalFile(string key)
    {
        return _externalWatchers.ContainsKey(key);
    }

    internal bool HasPendingExternalWatcher(string key)
    {
        return _pendingExternalWatchers.ContainsKey(key);
    }

    /// <summary>
    /// The mark is consumed by the next debounced library change or external create or change for
    /// that path.
    /// </summary>
    public void RegisterSelfWrite(string fullPath)
    {
        _selfWritePaths[fullPath] = 0;
    }

    public void StartLibraryWatcher(string dir)
    {
        // Any previous library watcher is torn down first. A missing dir therefore leaves no
        // library watcher, and unlike an external target it is not retried.
        this.StopLibraryWatcher();
        if (!fileSystem.Directory.Exists(dir))
        {
            return;
        }

        IFileSystemWatcher? watcher = null;
        try
        {
            // The *.* filter takes every file. Extensions are checked in the handlers through
            // IsValidScriptFile.
            watcher = fileSystem.FileSystemWatcher.New(dir, "*.*");
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
            watcher.EnableRaisingEvents = true;
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Failed to watch library folder: {Path}", dir);
            watcher?.Dispose();
            return;
        }

        // Handlers are attached only after setup succeeded, so a watcher that failed to configure
        // is disposed with nothing subscribed.
        _libraryWatcher = watcher;
        _libraryWatcher.Created += this.OnLibraryFileCreated;
        _libraryWatcher.Changed += this.OnLibraryFileChanged;
        _libraryWatcher.Deleted += this.OnLibraryFileDeleted;
        _libraryWatcher.Renamed += this.OnLibraryFileRenamed;
        _libraryWatcher.Error += this.OnLibraryWatcherError;
    }

    public void StopLibraryWatcher()
    {
        if (_libraryWatcher is null)
        {
            return;
        }

        _libraryWatcher.EnableRaisingEvents = false;
        _libraryWatcher.Created -= this.OnLibraryFileCreated;
        _libraryWatcher.Changed -= this.OnLibraryFileChanged;
        _libraryWatcher.Deleted -= this.OnLibraryFileDeleted;
        _libraryWatcher.Renamed -= this.OnLibraryFileRenamed;
        _libraryWatcher.Error -= this.OnLibraryWatcherError;
        _libraryWatcher.Dispose();
        _libraryWatcher = null;
    }

    private void OnLibraryFileCreated(object sender, FileSystemEventArgs e)
    {
        if (!IsValidScriptFile(e.FullPath))
        {
            return;
        }

        // Files the conversion service handles are reported only through ConvertibleFileDetected,
        // keyed by the bare path. An unset handler yields a completed task.
        if (textConversionService.IsSupported(e.FullPath))
        {
            debouncer.Debounce(e.FullPath, () => this.ConvertibleFileDetected?.Invoke(e.FullPath) ?? Task.CompletedTask);
            return;
        }

        // The "create:" prefix makes this key differ from the bare path key used by the change,
        // delete, rename and conversion calls.
        debouncer.Debounce($"create:{e.FullPath}", () => this.ScriptFileCreated?.Invoke(e.FullPath));
    }

    private void OnLibraryFileChanged(object sender, FileSystemEventArgs e)
    {
        if (!IsValidScriptFile(e.FullPath))
        {
            return;
        }

        if (textConversionService.IsSupported(e.FullPath))
        {
            debouncer.Debounce(e.FullPath, () => this.ConvertibleFileDetected?.Invoke(e.FullPath) ?? Task.CompletedTask);
            return;
        }

        // The self-write check runs when the debounced action fires, not when the raw event
        // arrives.
        debouncer.Debounce(e.FullPath, () =>
        {
            if (this._selfWritePaths.TryRemove(e.FullPath, out _))
            {
                return;
            }

            this.ScriptFileChanged?.Invoke(e.FullPath);
        });
    }

    private void OnLibraryFileDeleted(object sender, FileSystemEventArgs e)
    {
        if (!IsValidScriptFile(e.FullPath))
        {
            return;
        }

        debouncer.Debounce(e.FullPath, () => this.ScriptFileDeleted?.Invoke(e.FullPath));
    }

    private void OnLibraryFileRenamed(object sender, RenamedEventArgs e)
    {
        // A script renamed to another kind of file is still reported, so the library can mark it
        // as gone.
        if (!IsValidScriptFile(e.FullPath) && !IsValidScriptFile(e.OldFullPath))
        {
            return;
        }

        debouncer.Debounce(e.FullPath, () => this.ScriptFileRenamed?.Invoke(e.OldFullPath, e.FullPath));
    }

    private void OnLibraryWatcherError(object sender, ErrorEventArgs e)
    {
        var exception = e.GetException();
        this.logger.LogWarning(exception, "Library folder watcher error");
        // Buffer overflows are only logged. Any other error rebuilds the watcher on the same path,
        // which leaves no watcher if the folder has disappeared.
        if (exception is InternalBufferOverflowException || this._libraryWatcher is null)
        {
            return;
        }

        var dir = this._libraryWatcher.Path;
        this.StopLibraryWatcher();
        this.StartLibraryWatcher(dir);
    }

    /// <summary>
    /// Starts a watcher for a single file in an external directory. When the directory is not
    /// available yet, the target is queued and retried periodically.
    /// </summary>
    public void StartExternalWatcher(string directory, string fileName, string key)
    {
        // Does nothing after Dispose, or when key already has a watcher, even if directory or
        // fileName differ.
        if (this._disposed || this._externalWatchers.ContainsKey(key))
        {
            return;
        }

        if (this.TryCreateExternalWatcher(directory, fileName, key))
        {
            this._pendingExternalWatchers.TryRemove(key, out _);
            return;
        }

        // Queuing overwrites any earlier pending target under the same key.
        this._pendingExternalWatchers[key] = new ExternalWatchTarget(directory, fileName);
        this.EnsureRetryTimer();
    }

    /// <summary>
    /// Drops any pending retry for <paramref name="key"/> and stops and disposes the
    /// external watcher registered under it.
    /// </summary>
    public void StopExternalWatcher(string key)
    {
        this._pendingExternalWatchers.TryRemove(key, out _);

        if (!this._externalWatchers.TryRemove(key, out var watcher))
        {
            return;
        }

        DisposeExternalWatcher(watcher);
    }

    /// <summary>
    /// Stops and disposes every tracked external-directory watcher.
    /// </summary>
    public void StopAllExternalWatchers()
    {
        // Pending targets are cleared and the timer is stopped before the live watchers are
        // disposed. The keys are copied to a list before the loop removes them.
        this._pendingExternalWatchers.Clear();
        this.StopRetryTimer();
        foreach (var key in this._externalWatchers.Keys.ToList())
        {
            this.StopExternalWatcher(key);
        }
    }

    /// <summary>
    /// Re-keys an existing external watcher to track a new file name, reusing the watcher
    /// instance when the directory is unchanged.
    /// </summary>
    /// <param name="oldKey">Current key of the watcher.</param>
    /// <param name="directory">Directory to watch.</param>
    /// <param name="fileName">New file name to filter on within the watched directory.</param>
    /// <param name="newKey">Replacement key.</param>
    /// <returns><c>true</c> when a watcher existed under <paramref name="oldKey"/> and has been re-registered under
    /// <paramref name="newKey"/>; otherwise <c>false</c>.</returns>
    public bool RenameExternalWatcher(string oldKey, string directory, string fileName, string newKey)
    {
        // When the directories match, ignoring case and trailing separators, and newKey is free,
        // the same watcher moves and only its Filter changes. Otherwise it is disposed and
        // StartExternalWatcher builds or queues a new one. The result is true even when that ends
        // up pending or newKey already had a watcher.
        if (this._externalWatchers.TryRemove(oldKey, out var existingWatcher))
        {
            if (IsSameDirectory(existingWatcher.Path, directory) && this._externalWatchers.TryAdd(newKey, existingWatcher))
            {
                existingWatcher.Filter = fileName;
                return true;
            }

            DisposeExternalWatcher(existingWatcher);
            this.StartExternalWatcher(directory, fileName, newKey);
            return true;
        }

        // A target still waiting for its directory is started or re-queued under newKey.
        if (this._pendingExternalWatchers.TryRemove(oldKey, out _))
        {
            this.StartExternalWatcher(directory, fileName, newKey);
            return true;
        }

        return false;
    }

    internal void RetryPendingExternalWatchers()
    {
        if (this._disposed)
        {
            return;
        }

        // Works on a snapshot while other calls may change the map. Each target that now gets a
        // watcher raises ExternalFileAvailabilityChanged with its key.
        foreach (var (key, target) in this._pendingExternalWatchers.ToArray())
        {
            if (!this.TryCreateExternalWatcher(target.Directory, target.FileName, key))
            {
                continue;
            }

            this._pendingExternalWatchers.TryRemove(key, out _);
            this.ExternalFileAvailabilityChanged?.Invoke(key);
        }

        // The emptiness check and the stop take the same lock as EnsureRetryTimer. A target queued
        // at that moment therefore either keeps the timer running or gets a new one.
        lock (this._retryTimerLock)
        {
            if (this._pendingExternalWatchers.IsEmpty)
            {
                this.StopRetryTimerCore();
            }
        }
    }

    private bool TryCreateExternalWatcher(string directory, string fileName, string key)
    {
        // A missing directory returns false without logging, which is the case the retry queue
        // handles.
        if (!fileSystem.Directory.Exists(directory))
        {
            return false;
        }

        IFileSystemWatcher? watcher = null;
        try
        {
            // The file name is the watcher's filter, so only that file in the directory is
            // reported.
            watcher = fileSystem.FileSystemWatcher.New(directory, fileName);
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
            watcher.Created += this.OnExternalFileCreated;
            watcher.Changed += this.OnExternalFileChanged;
            watcher.Deleted += this.OnExternalFileDeleted;
            watcher.Renamed += this.OnExternalFileRenamed;
            watcher.Error += this.OnExternalWatcherError;
            watcher.EnableRaisingEvents = true;
        }
        catch (Exception ex)
        {
            logger.LogWarning(ex, "Failed to watch external script file: {Path}", key);
            watcher?.Dispose();
            return false;
        }

        // If the key was registered meanwhile, this new watcher is disposed, but true is still
        // returned because the key has a watcher.
        if (!this._externalWatchers.TryAdd(key, watcher))
        {
            DisposeExternalWatcher(watcher);
        }

        return true;
    }

    private void DisposeExternalWatcher(IFileSystemWatcher watcher)
    {
        watcher.EnableRaisingEvents = false;
        watcher.Created -= this.OnExternalFileCreated;
        watcher.Changed -= this.OnExternalFileChanged;
        watcher.Deleted -= this.OnExternalFileDeleted;
        watcher.Renamed -= this.OnExternalFileRenamed;
        watcher.Error -= this.OnExternalWatcherError;
        watcher.Dispose();
    }

    /// <summary>
    /// External creations are reported as ScriptFileChanged, not ScriptFileCreated. None of the
    /// external handlers filter by extension.
    /// </summary>
    private void OnExternalFileCreated(object sender, FileSystemEventArgs e)
    {
        debouncer.Debounce(e.FullPath, () =>
        {
            if (this._selfWritePaths.TryRemove(e.FullPath, out _))
            {
                return;
            }

            this.ScriptFileChanged?.Invoke(e.FullPath);
        });
    }

    private void OnExternalFileChanged(object sender, FileSystemEventArgs e)
    {
        debouncer.Debounce(e.FullPath, () =>
        {
            if (this._selfWritePaths.TryRemove(e.FullPath, out _))
            {
                return;
            }

            this.ScriptFileChanged?.Invoke(e.FullPath);
        });
    }

    private void OnExternalFileDeleted(object sender, FileSystemEventArgs e)
    {
        debouncer.Debounce(e.FullPath, () => this.ScriptFileDeleted?.Invoke(e.FullPath));
    }

    private void OnExternalFileRenamed(object sender, RenamedEventArgs e)
    {
        debouncer.Debounce(e.FullPath, () => this.ScriptFileRenamed?.Invoke(e.OldFullPath, e.FullPath));
    }

    private void OnExternalWatcherError(object sender, ErrorEventArgs e)
    {
        var exception = e.GetException();
        logger.LogWarning(exception, "External script watcher error");
        // Buffer overflows, and senders that are not watchers, are only logged.
        if (exception is InternalBufferOverflowException || sender is not IFileSystemWatcher failedWatcher)
        {
            return;
        }

        // Finds the key by watcher identity. A watcher no longer in the map yields a default pair
        // whose Key is null.
        var key = this._externalWatchers
            .FirstOrDefault(pair => ReferenceEquals(pair.Value, failedWatcher))
            .Key;
        if (key is null)
        {
            return;
        }

        // Path and filter are read before StopExternalWatcher disposes the watcher. Restarting may
        // only queue the target if the directory is gone, and listeners are notified either way.
        var dir = failedWatcher.Path;
        var filter = failedWatcher.Filter;
        this.StopExternalWatcher(key);
        this.StartExternalWatcher(dir, filter, key);
        this.ExternalFileAvailabilityChanged?.Invoke(key);
    }

    private void EnsureRetryTimer()
    {
        lock (this._retryTimerLock)
        {
            if (this._disposed || this._retryTimer is not null)
            {
                return;
            }

            // A periodic timer from the injected TimeProvider, so time can be supplied from
            // outside. It first fires after one interval and then every interval after that.
            this._retryTimer = this._timeProvider.CreateTimer(_ => this.RetryPendingExternalWatchers(), null, PendingWatcherRetryInterval, PendingWatcherRetryInterval);
        }
    }

    private void StopRetryTimer()
    {
        lock (this._retryTimerLock)
        {
            this.StopRetryTimerCore();
        }
    }

    private void StopRetryTimerCore()
    {
        // Both callers hold _retryTimerLock.
        this._retryTimer?.Dispose();
        this._retryTimer = null;
    }

    private static bool IsSameDirectory(string left, string right)
    {
        // Trailing separators are trimmed and case is ignored, so C:\Scripts\ and c:\scripts
        // match. Relative and absolute forms of one folder do not.
        return string.Equals(left.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
            right.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
    }

    private static bool IsValidScriptFile(string filePath)
    {
        // Library events pass only for .md, .txt, or files the static
        // TextConversionService.IsSupported accepts.
        var extension = Path.GetExtension(filePath);
        return extension.Equals(".md", StringComparison.OrdinalIgnoreCase) ||
            extension.Equals(".txt", StringComparison.OrdinalIgnoreCase) ||
            TextConversionService.IsSupported(filePath);
    }

    public void Dispose()
    {
        if (this._disposed)
        {
            return;
        }

        // Set before teardown, so later StartExternalWatcher, EnsureRetryTimer and retry ticks do
        // nothing. The injected debouncer is disposed here as well.
        this._disposed = true;
        this.StopLibraryWatcher();
        this.StopAllExternalWatchers();
        this.debouncer.Dispose();
    }

    /// <summary>
    /// Directory and file name kept for a queued external target until its retry succeeds.
    /// </summary>
    private sealed record ExternalWatchTarget(string Directory, string FileName);
}
