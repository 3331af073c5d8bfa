/*
 * Keeps the recordings list in step with the recordings directory: when a recording file is
 * deleted or renamed there, it asks IRecordingsModel to refresh. Start creates the file watcher
 * for the model's current directory and runs again whenever the model reports a directory change.
 * Stop and Dispose tear the watcher down under the same lock. Watcher events are filtered by
 * extension and then posted through the dispatcher queue to a single timer's Debounce with a 500
 * ms delay.
 */
using System.IO.Abstractions;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.Studio.Services;

/// <summary>
/// Watches the recordings directory and refreshes <see cref="IRecordingsModel"/> after the
/// file layout changes outside of the recording capture flow.
/// </summary>
internal sealed class RecordingsWatcherService : IRecordingsWatcherService, IDisposable
{
    private static readonly TimeSpan DebounceDelay = TimeSpan.FromMilliseconds(500);

    private readonly IRecordingsModel _recordings;
    private readonly IFileSystem _fileSystem;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILogger<RecordingsWatcherService> _log;
    private readonly IDispatcherQueueTimerWrapper _debounceTimer;
    /// <summary>
    /// Serializes creation and teardown of _watcher, so concurrent Start, Stop and Dispose calls
    /// never leave two watchers or dispose one twice.
    /// </summary>
    private readonly Lock _StartStopMutex = new();

    // Guarded by _StartStopMutex
    private IFileSystemWatcher? _watcher;
    private bool _disposed;

    public RecordingsWatcherService(
        IRecordingsModel recordings,
        IFileSystem fileSystem,
        IDispatcherQueueWrapper dispatcherQueue,
        ILogger<RecordingsWatcherService> log)
    {
        _recordings = recordings;
        _fileSystem = fileSystem;
        _dispatcherQueue = dispatcherQueue;
        _log = log;

        _debounceTimer = _dispatcherQueue.CreateTimer();
        _recordings.RecordingsDirectoryChanged += OnRecordingsDirectoryChanged;
    }

    public void Start()
    {
        using (_StartStopMutex.EnterScope())
        {
            if (_disposed)
            {
                return;
            }

            // Any previous watcher is torn down first, so calling Start after a directory change
            // moves watching to the new directory instead of keeping the old watcher alive.
            StopWatcher();

            var directory = _recordings.GetRecordingsDirectory();
            // A missing directory leaves the service with no watcher. Watching begins only when
            // Start runs again, for example on the next directory-change event.
            if (!_fileSystem.Directory.Exists(directory))
            {
                _log.LogDebug("Recordings directory '{Directory}' does not exist yet, not watching", directory);
                return;
            }

            _watcher = _fileSystem.FileSystemWatcher.New(directory, "*.*");
            // Only a file layout change triggers a refresh; size or timestamp changes
            // from recording captures would otherwise re-scan the directory repeatedly.
            _watcher.NotifyFilter = NotifyFilters.FileName;
            _watcher.Deleted += OnRecordingRemoved;
            _watcher.Renamed += OnRecordingRenamed;
            _watcher.Error += OnWatcherError;
            _watcher.EnableRaisingEvents = true;

            _log.LogDebug("Started watching recordings directory '{Directory}'", directory);
        }
    }

    public void Stop()
    {
        using (_StartStopMutex.EnterScope())
        {
            StopWatcher();
        }
    }

    private void StopWatcher()
    {
        if (_watcher is null)
        {
            return;
        }

        _watcher.EnableRaisingEvents = false;
        _watcher.Deleted -= OnRecordingRemoved;
        _watcher.Renamed -= OnRecordingRenamed;
        _watcher.Error -= OnWatcherError;
        _watcher.Dispose();
        _watcher = null;
    }

    private void OnRecordingsDirectoryChanged(object? sender, EventArgs e)
    {
        Start();
    }

    private void OnRecordingRemoved(object sender, FileSystemEventArgs e)
    {
        if (IsSupportedRecording(e.FullPath))
        {
            ScheduleRefresh();
        }
    }

    private void OnRecordingRenamed(object sender, RenamedEventArgs e)
    {
        // Both names are checked, so renaming a recording to an unsupported extension, or renaming
        // another file to a supported one, still triggers a refresh.
        if (IsSupportedRecording(e.OldFullPath) || IsSupportedRecording(e.FullPath))
        {
            ScheduleRefresh();
        }
    }

    private void OnWatcherError(object sender, ErrorEventArgs e)
    {
        _log.LogWarning(e.GetException(), "Recordings directory watcher error");
    }

    private void ScheduleRefresh()
    {
        // The call to the debounce timer is posted to the dispatcher queue rather than made
        // directly on the thread that raised the watcher event.
        _dispatcherQueue.TryEnqueue(() =>
            _debounceTimer.Debounce(_recordings.RefreshRecordings, DebounceDelay));
    }

    private static bool IsSupportedRecording(string path)
    {
        // The match uses the extension alone, compared against the keys of
        // RecordingItemModel.SupportedFileTypes.
        var extension = Path.GetExtension(path);
        return RecordingItemModel.SupportedFileTypes.ContainsKey(extension);
    }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        // The flag is set before teardown, so a Start triggered by a late directory-change event
        // returns early instead of creating a new watcher.
        _disposed = true;
        _recordings.RecordingsDirectoryChanged -= OnRecordingsDirectoryChanged;

        using (_StartStopMutex.EnterScope())
        {
            StopWatcher();
        }

        // The timer is stopped last, after the watcher can no longer schedule refreshes.
        _debounceTimer.Stop();
    }
}
