using System.IO.Abstractions;
using Obvoto.BaseClasses.Core.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.Settings;

/// <summary>
/// Observes settings changes and persists periodic auto-backups to a dedicated directory.
/// Changes are debounced: the interval timer only writes a backup when <see cref="ISettingsService.Changed" />
/// has fired since the last backup, so continuous slider drags do not spam the disk. Disposing the service
/// stops the timer and removes the subscription.
/// </summary>
internal sealed class SettingsAutoBackupService : IDisposable
{
    /// <summary>
    /// Backups are written at most once per interval, however many changes arrive within it.
    /// </summary>
    private static readonly TimeSpan BackupInterval = TimeSpan.FromMinutes(5);

    private readonly ISettingsService _settings;
    private readonly IFileSystem _fileSystem;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<SettingsAutoBackupService> _log;
    private readonly string _backupDirectory;

    private readonly System.Threading.Lock _lock = new();
    private System.Threading.ITimer? _intervalTimer;
    private bool _hasPendingChanges;
    private bool _backupWrittenThisRun;

    /// <summary>
    /// Initializes a new <see cref="SettingsAutoBackupService" /> and starts the 5-minute interval timer.
    /// </summary>
    /// <param name="settingsFilePath">Path to the active settings file used to resolve the backup directory.</param>
    /// <param name="settings">Settings service that fires <see cref="ISettingsService.Changed" />.</param>
    /// <param name="fileSystem">File system abstraction.</param>
    /// <param name="timeProvider">Time provider used for scheduling and timestamps.</param>
    /// <param name="log">Logger.</param>
    public SettingsAutoBackupService(
        string settingsFilePath,
        ISettingsService settings,
        IFileSystem fileSystem,
        TimeProvider timeProvider,
        ILogger<SettingsAutoBackupService> log)
    {
        _settings = settings;
        _fileSystem = fileSystem;
        _timeProvider = timeProvider;
        _log = log;
        // Backups sit under Backup\AutoBackup next to the settings file; the settings path must
        // have a directory part.
        _backupDirectory = Path.Combine(
            Path.GetDirectoryName(settingsFilePath)!, "Backup", "AutoBackup");

        _settings.Changed += OnSettingsChanged;

        // Migration runs before the timer starts, so renamed legacy files are already in place for
        // retention and existence checks.
        MigrateOldBackupFiles();

        _intervalTimer = _timeProvider.CreateTimer(
            OnIntervalElapsed, state: null, BackupInterval, BackupInterval);
    }

    /// <summary>
    /// Only a flag is set here, so frequent change events stay cheap; the write happens on the
    /// timer.
    /// </summary>
    private void OnSettingsChanged(object? sender, (string key, string value) _)
    {
        lock (_lock)
        {
            _hasPendingChanges = true;
        }
    }

    private void OnIntervalElapsed(object? state)
    {
        lock (_lock)
        {
            if (!_hasPendingChanges)
            {
                return;
            }

            // The flag is cleared before writing, so a change arriving during the write is kept
            // for the next tick; a failed write sets it again.
            _hasPendingChanges = false;
        }

        // Writing happens outside the lock so change events are not blocked by file I/O.
        WriteBackupNow();
    }

    /// <summary>
    /// Ensures an auto-backup of the current settings exists right now, before an app update replaces
    /// the app version (and potentially the settings on a rollback). If the current settings were already
    /// written out within this cycle (no pending changes) and a backup file already exists, this is a
    /// no-op, since the latest backup then already reflects the current settings.
    /// </summary>
    public void EnsureFreshBackup()
    {
        bool hadPendingChanges;
        lock (_lock)
        {
            hadPendingChanges = _hasPendingChanges || !_backupWrittenThisRun;
        }

        // A failed existence check returns false, which forces a backup rather than skipping one.
        if (!hadPendingChanges && HasExistingBackup())
        {
            _log.LogDebug(
                "Skipping pre-update settings auto-backup: the latest one already reflects current settings");
            return;
        }

        lock (_lock)
        {
            // Cleared before writing, matching the timer path, so the next tick does not write the
            // same state again.
            _hasPendingChanges = false;
        }

        WriteBackupNow();
    }

    private bool HasExistingBackup()
    {
        try
        {
            return _fileSystem.Directory.Exists(_backupDirectory)
                   && _fileSystem.DirectoryInfo.New(_backupDirectory).GetFiles("Settings.auto.*.json").Length > 0;
        }
        catch (Exception e)
        {
            _log.LogWarning(
                e, "Error checking for an existing settings auto-backup ahead of an update");
            return false;
        }
    }

    private void WriteBackupNow()
    {
        try
        {
            _fileSystem.Directory.CreateDirectory(_backupDirectory);

            // Second-resolution local timestamps; two writes in the same second share one file
            // name.
            var timestamp = _timeProvider.GetLocalNow().ToString("yyyy-MM-dd-HHmmss");
            var fileName = $"Settings.auto.{timestamp}.json";
            var path = _fileSystem.Path.Combine(_backupDirectory, fileName);

            var provenance = new BackupProvenance(
                _timeProvider.GetUtcNow(), IsAutoBackup: true, null,
                BackupProvenance.TryGetCurrentAppVersion());

            var result = _settings.CreateNewBackupFile(path, provenance);
            if (result is null)
            {
                _log.LogWarning("Settings auto-backup was not created at {Path}", path);
                lock (_lock)
                {
                    // The flag is set again so the next interval retries the backup.
                    _hasPendingChanges = true;
                }

                return;
            }

            _log.LogDebug("Settings auto-backup saved to {Path}", result);
            lock (_lock)
            {
                _backupWrittenThisRun = true;
            }
            // Retention runs only after a backup was created, so a failing write never deletes
            // older backups.
            SettingsAutoBackupRetention.Enforce(_fileSystem, _log, _backupDirectory);
        }
        catch (Exception e)
        {
            _log.LogWarning(
                e, "Error writing settings auto-backup");

            lock (_lock)
            {
                _hasPendingChanges = true;
            }
        }
    }

    /// <summary>
    /// Migrates any pre-existing <c>Settings.json.auto.*</c> files to the new
    /// <c>Settings.auto.*.json</c> naming. Runs once at startup; no-ops if the
    /// directory does not yet exist.
    /// </summary>
    private void MigrateOldBackupFiles()
    {
        try
        {
            if (!_fileSystem.Directory.Exists(_backupDirectory))
            {
                return;
            }

            foreach (var fileInfo in _fileSystem.DirectoryInfo
                .New(_backupDirectory).GetFiles("Settings.json.auto.*"))
            {
                // The legacy suffix becomes the new middle part, e.g.
                // Settings.json.auto.2024-01-01-120000 becomes
                // Settings.auto.2024-01-01-120000.json.
                var timestamp = fileInfo.Name.Substring("Settings.json.auto.".Length);
                var newName = $"Settings.auto.{timestamp}.json";
                var newPath = _fileSystem.Path.Combine(_backupDirectory, newName);
                // When the target name already exists, the legacy copy is deleted instead of
                // overwriting the newer-format file.
                if (!_fileSystem.File.Exists(newPath))
                {
                    fileInfo.MoveTo(newPath);
                    _log.LogDebug(
                        "Migrated settings auto-backup {Old} -> {New}", fileInfo.Name, newName);
                }
                else
                {
                    fileInfo.Delete();
                    _log.LogDebug(
                        "Deleted duplicate legacy settings auto-backup {File}", fileInfo.Name);
                }
            }
        }
        catch (Exception e)
        {
            _log.LogWarning(
                e, "Error migrating legacy settings auto-backup files");
        }
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Unsubscribing first stops new change events from setting the flag once disposal starts.
        _settings.Changed -= OnSettingsChanged;

        lock (_lock)
        {
            _intervalTimer?.Dispose();
        }
    }
}
