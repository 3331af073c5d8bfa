using System;
using System.IO.Abstractions;
using System.Threading;

using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Studio.Configuration;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services;

/// <summary>
///     Keeps the DataMaster events that were generated but not yet sent.
///     The events are stored in a file instead of the settings file, so the settings file
///     stays small.
/// </summary>
internal sealed class DataMasterEventStore
{
    /// <summary>
    ///     Name of the file that takes over the DataMaster events.
    /// </summary>
    public const string FileName = "DataMasterPendingEvents.json";

    private readonly IFileSystem _fileSystem;
    private readonly IApplicationConfiguration _appConfig;
    private readonly ISettingsService _settings;
    private readonly ITaskWrapper _task;
    private readonly ILogger<DataMasterEventStore> _log;

    private readonly string _path;

    /// <summary>
    ///     Guards the pending dump, which may be replaced while a task is writing it.
    /// </summary>
    private readonly object _gate = new();

    /// <summary>
    ///     Latest dump that has not been stored yet. It is replaced every time new events are
    ///     stored, so a burst of events results in one write instead of one write per event.
    /// </summary>
    private string? _pendingDump;

    /// <summary>
    ///     Whether a task is currently writing the pending dumps, so writes never overlap.
    /// </summary>
    private bool _isWriting;

    /// <summary>
    ///     Whether the legacy setting was cleared already.
    /// </summary>
    private bool _isLegacyDumpCleared;

    /// <summary>
    ///     Dependency injection ctor.
    /// </summary>
    public DataMasterEventStore(IFileSystem fileSystem, IApplicationConfiguration appConfig, ISettingsService settings, ITaskWrapper task, ILogger<DataMasterEventStore> log)
    {
        _fileSystem = fileSystem;
        _appConfig = appConfig;
        _settings = settings;
        _task = task;
        _log = log;

        _path = _fileSystem.Path.Combine(_appConfig.AppDataDirectory, FileName);
    }

    /// <summary>
    ///     Returns the stored dump of the pending events. The legacy setting is used as a fallback
    ///     when the file does not exist or cannot be read.
    /// </summary>
    public string Load()
    {
        try
        {
            if(_fileSystem.File.Exists(_path) == true)
            {
                return _fileSystem.File.ReadAllText(_path);
            }
        }
        catch(Exception e)
        {
            _log.LogWarning(e, "Could not read the pending DataMaster events");
        }

        // This is also reached after a failed read, not only when the file is missing.
        return _settings.Get<string>(Settings.DataMasterEventPersistence);
    }

    /// <summary>
    ///     Stores the dump of the pending events. The dump is written on a background task,
    ///     so the caller is never blocked by the file system.
    /// </summary>
    public void Store(string dump)
    {
        try
        {
            lock(_gate)
            {
                _pendingDump = dump;

                // The running loop checks for a pending dump again before it stops, so this dump
                // is picked up without starting another task.
                if(_isWriting == true)
                {
                    return;
                }

                _isWriting = true;
            }

            // Started outside the lock, so the task can take the gate right away.
            _task.Run(WritePendingDumps, default(CancellationToken));
        }
        catch(Exception e)
        {
            _log.LogWarning(e, "Could not start storing the pending DataMaster events");
            // Without this, a failed start would leave the flag set for good. Later stores would
            // never write, and Flush would wait for the full timeout.
            StopWriting();
        }
    }

    /// <summary>
    ///     Waits up to the given timeout for a running write to finish and then writes the
    ///     pending dump right away. Returns false when the running write did not finish in time.
    /// </summary>
    public bool Flush(TimeSpan timeout)
    {
        // For example, with TickCount64 at 1000 and a 2 second timeout, the deadline is 3000, and
        // each wait uses only the time that is left.
        long deadline = Environment.TickCount64 + (long)timeout.TotalMilliseconds;

        lock(_gate)
        {
            while(_isWriting == true)
            {
                long waitMilliseconds = deadline - Environment.TickCount64;

                if(waitMilliseconds <= 0)
                {
                    return false;
                }

                // Monitor.Wait releases the gate while waiting, so the writer can finish; the
                // PulseAll in WritePendingDumps or StopWriting wakes it, and the loop rechecks the
                // flag and the remaining time.
                Monitor.Wait(_gate, TimeSpan.FromMilliseconds(waitMilliseconds));
            }

            if(_pendingDump == null)
            {
                return true;
            }

            // Claiming the writer role means a Store during the flush only replaces the pending
            // dump, and the writing loop below also takes it.
            _isWriting = true;
        }

        // Runs on the calling thread, so the dump is on disk when Flush returns true.
        WritePendingDumps();

        return true;
    }

    /// <summary>
    ///     Saves the pending dumps until no new dump is pending anymore.
    /// </summary>
    private void WritePendingDumps()
    {
        while(true)
        {
            string? dump;

            lock(_gate)
            {
                if(_pendingDump == null)
                {
                    // The flag is cleared under the same lock as the null check. Otherwise a Store
                    // arriving in between could still see a writer running, return early, and
                    // leave its dump unwritten.
                    _isWriting = false;
                    Monitor.PulseAll(_gate);
                    break;
                }

                dump = _pendingDump;
                // Null marks the dump as taken, so the loop ends once no newer dump arrives.
                _pendingDump = null;
            }

            Write(dump);
        }
    }

    /// <summary>
    ///     Writes the dump to its file in the application data directory.
    /// </summary>
    private void Write(string dump)
    {
        try
        {
            string temporaryPath = _path + ".tmp";

            // Creating the directory does nothing if it exists already, and makes sure the
            // temporary file can be written on first use.
            _fileSystem.Directory.CreateDirectory(_appConfig.AppDataDirectory);

            /*
             * The dump is written to a temporary file first and then moved into place, so the
             * file is never read while it is still written.
             */
            _fileSystem.File.WriteAllText(temporaryPath, dump);
            // Passing true replaces an existing file instead of throwing.
            _fileSystem.File.Move(temporaryPath, _path, true);

            _log.LogDebug("Stored the pending DataMaster events ({Length} characters)", dump.Length);

            ClearLegacyDumpOnce();
        }
        catch(Exception e)
        {
            _log.LogWarning(e, "Could not write the pending DataMaster events");
        }
    }

    /// <summary>
    ///     Removes the dump from the settings file once, so the settings file stays small and
    ///     doesn't keep a stale event history.
    /// </summary>
    private void ClearLegacyDumpOnce()
    {
        if(_isLegacyDumpCleared == true)
        {
            return;
        }

        // The flag is set before the settings are touched, so a Get or Reset that throws is not
        // repeated on every write. The exception is logged by Write.
        _isLegacyDumpCleared = true;

        // The reset is skipped when the setting is already empty.
        if(_settings.Get<string>(Settings.DataMasterEventPersistence).Length > 0)
        {
            _settings.Reset<string>(Settings.DataMasterEventPersistence);
        }
    }

    /// <summary>
    ///     Resets the writing state in case the background task could not be started.
    /// </summary>
    private void StopWriting()
    {
        lock(_gate)
        {
            _isWriting = false;
            Monitor.PulseAll(_gate);
        }
    }
}
