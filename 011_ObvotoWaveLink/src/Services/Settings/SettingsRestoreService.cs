/*
 * Manages settings backups in Backup/AutoBackup and Backup/ManualBackup beside the settings file.
 * It lists backups with item counts read from their JSON, creates manual backups, renames backups
 * by rewriting their provenance display name, deletes them only within those two folders, previews
 * a restore by comparing counts, and restores then restarts the app. Every backup write goes
 * through WriteBackupTo, which picks a unique timestamped name and asks the settings service to
 * write the file; only auto backups trigger retention. Errors are mostly logged and turned into
 * null, false or zero counts rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Abstractions;
using System.Text.Json;
using System.Text.Json.Nodes;
using Obvoto.BaseClasses.Core.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.Services.Settings;

internal sealed class SettingsRestoreService : ISettingsRestoreService
{
    private const string AutoBackupPrefix = "Settings.auto."; // Settings.auto.yyyy-MM-dd-HHmmss.json
    private const string ManualBackupPrefix = "Settings.manual."; // Settings.manual.yyyy-MM-dd-HHmmss.json. Only auto backups are pruned by retention.
    private const string BackupFileExtension = ".json";
    /// <summary>
    /// Used both for naming and for parsing names back. A name that got a "-1" collision suffix no
    /// longer matches this format exactly, so its listed time comes from provenance or file time
    /// instead.
    /// </summary>
    private const string TimestampFormat = "yyyy-MM-dd-HHmmss";
    /// <summary>
    /// Indented output is used when a rename rewrites a backup file.
    /// </summary>
    private static readonly System.Text.Json.JsonSerializerOptions BackupWriteOptions = new() { WriteIndented = true };

    private readonly ISettingsService _settings;
    private readonly IFileSystem _fileSystem;
    private readonly TimeProvider _timeProvider;
    private readonly IAppRestartService _restartService;
    private readonly ILogger<SettingsRestoreService> _log;
    private readonly string _autoBackupDirectory;
    private readonly string _manualBackupDirectory;

    public SettingsRestoreService(
        string settingsFilePath,
        ISettingsService settings,
        IFileSystem fileSystem,
        TimeProvider timeProvider,
        IAppRestartService restartService,
        ILogger<SettingsRestoreService> log)
    {
        _settings = settings;
        _fileSystem = fileSystem;
        _timeProvider = timeProvider;
        _restartService = restartService;
        _log = log;
        // The settings path must have a directory part; both backup folders sit under a "Backup"
        // folder next to the settings file.
        var backupRoot = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(settingsFilePath)!, "Backup");
        _autoBackupDirectory = System.IO.Path.Combine(backupRoot, "AutoBackup");
        _manualBackupDirectory = System.IO.Path.Combine(backupRoot, "ManualBackup");
    }

    /// <summary>
    /// Both folders are merged into one list; an unreadable file is skipped, and an error in one
    /// folder does not stop the other folder from being listed.
    /// </summary>
    public IReadOnlyList<SettingsBackupInfo> GetBackups()
    {
        var backups = new List<SettingsBackupInfo>();
        CollectBackups(_autoBackupDirectory, AutoBackupPrefix, isManual: false, backups);
        CollectBackups(_manualBackupDirectory, ManualBackupPrefix, isManual: true, backups);
        backups.Sort((a, b) => b.SavedAt.CompareTo(a.SavedAt)); // Newest first regardless of which folder the entry lives in.
        return backups;
    }

    public string BackupRootDirectory => System.IO.Path.GetDirectoryName(_manualBackupDirectory)!; // Backup/AutoBackup + Backup/ManualBackup share this parent.

    public string? CreateManualBackup()
        => WriteBackupTo(_manualBackupDirectory, ManualBackupPrefix, isAutoBackup: false);

    public bool DeleteBackup(string filePath)
    {
        try
        {
            // Normalizing first resolves ".." segments, so a path that starts in a backup folder
            // but climbs out of it fails the containment check.
            var fullPath = _fileSystem.Path.GetFullPath(filePath);
            // Only remove files inside the backup folders.
            if (!IsInside(fullPath, _autoBackupDirectory) && !IsInside(fullPath, _manualBackupDirectory))
            {
                _log.LogWarning("Refusing to delete backup outside the backup folders: {Path}", filePath);
                return false;
            }
            // A file that is already gone still counts as a successful delete.
            if (_fileSystem.File.Exists(fullPath))
                _fileSystem.File.Delete(fullPath);
            return true;
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Could not delete backup {Path}", filePath);
            return false;
        }
    }

    /// <summary>
    /// Appending the separator keeps a sibling such as "AutoBackupOld" from matching "AutoBackup",
    /// and means only entries below the folder match, not the folder itself. Case is ignored.
    /// </summary>
    private bool IsInside(string fullPath, string directory)
        => fullPath.StartsWith(_fileSystem.Path.GetFullPath(directory) + System.IO.Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);

    public bool RenameBackup(string filePath, string displayName)
    {
        try
        {
            var fullPath = _fileSystem.Path.GetFullPath(filePath);
            // Same confinement rule as delete.
            if (!IsInside(fullPath, _autoBackupDirectory) && !IsInside(fullPath, _manualBackupDirectory))
            {
                _log.LogWarning("Refusing to rename backup outside the backup folders: {Path}", filePath);
                return false;
            }
            if (!_fileSystem.File.Exists(fullPath))
                return false;

            JsonObject root;
            using (var stream = _fileSystem.File.OpenRead(fullPath))
            {
                // Valid JSON that is not an object throws here; the catch below turns that into
                // false.
                root = JsonNode.Parse(stream) as JsonObject
                       ?? throw new InvalidOperationException("Backup file is not a JSON object");
            }

            // An empty name clears the display name.
            var displayNameOrNull = string.IsNullOrWhiteSpace(displayName) ? null : displayName.Trim();
            // The "with" copy keeps every other provenance field and replaces only the display
            // name, then the whole file is rewritten.
            var provenance = BackupProvenance.ReadFrom(root) with { DisplayName = displayNameOrNull };
            provenance.WriteTo(root);

            _fileSystem.File.WriteAllText(fullPath, root.ToJsonString(BackupWriteOptions));
            return true;
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Could not rename backup {Path}", filePath);
            return false;
        }
    }

    /// <summary>
    /// Returns null when the file is missing, is not a JSON object, or fails to read. If reading
    /// the current settings fails, the current side of the preview falls back to zeros.
    /// </summary>
    public SettingsRestorePreview? ComputeRestorePreview(string backupFilePath)
    {
        try
        {
            if (!_fileSystem.File.Exists(backupFilePath))
                return null;

            JsonObject? root;
            using (var stream = _fileSystem.File.OpenRead(backupFilePath))
            {
                root = JsonNode.Parse(stream) as JsonObject;
            }
            if (root is null)
                return null;

            var backupCounts = CountSettingsContent(root);
            var currentCounts = TryGetCurrentCounts();
            return new SettingsRestorePreview(
                currentCounts.Inputs, backupCounts.Inputs,
                currentCounts.Mixes, backupCounts.Mixes,
                currentCounts.Devices, backupCounts.Devices,
                currentCounts.Pads, backupCounts.Pads);
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Could not compute restore preview for {Path}", backupFilePath);
            return null;
        }
    }

    /// <summary>
    /// Current counts come from having the settings service write a snapshot to a uniquely named
    /// temp file, which is then counted the same way as a backup. The temp file is deleted in the
    /// finally block whatever happens.
    /// </summary>
    private (int Inputs, int Mixes, int Devices, int Pads) TryGetCurrentCounts()
    {
        var tempPath = _fileSystem.Path.Combine(_fileSystem.Path.GetTempPath(), $"wavelink-restore-preview-{Guid.NewGuid():N}.json");
        try
        {
            var snapshotPath = _settings.CreateNewBackupFile(tempPath);
            // A null result from the service means no snapshot was written, so all counts are
            // zero.
            if (snapshotPath is null)
                return (0, 0, 0, 0);
            using var stream = _fileSystem.File.OpenRead(snapshotPath);
            if (JsonNode.Parse(stream) is JsonObject root)
                return CountSettingsContent(root);
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Could not read current settings for restore preview");
        }
        finally
        {
            try { if (_fileSystem.File.Exists(tempPath)) _fileSystem.File.Delete(tempPath); }
            catch { /* best effort */ }
        }
        return (0, 0, 0, 0);
    }

    /// <summary>
    /// Returns RestoreFailed when the settings service reports failure or anything throws. It
    /// returns RestartFailed only if Restart returns normally. A failed pre-restore snapshot is
    /// logged but does not stop the restore.
    /// </summary>
    public SettingsRestoreOutcome RestoreAndRestart(string backupFilePath)
    {
        try
        {
            // Snapshot the live settings first so a restore never makes the current state unreachable.
            if (WriteBackupTo(_autoBackupDirectory, AutoBackupPrefix, isAutoBackup: true) is null)
                _log.LogWarning("Could not snapshot current settings before restoring {Path}; no switch-back point was created", backupFilePath);
            if (!_settings.RestoreFromFile(backupFilePath))
            {
                _log.LogWarning("Settings restore from {Path} failed; not restarting", backupFilePath);
                return SettingsRestoreOutcome.RestoreFailed;
            }
            _log.LogInformation("Restored settings from {Path}; restarting app", backupFilePath);
            // On success this call is not expected to return.
            _restartService.Restart();
            // Reaching here means the restart did not happen.
            _log.LogWarning("App did not restart after restoring {Path}", backupFilePath);
            return SettingsRestoreOutcome.RestartFailed;
        }
        catch (Exception e)
        {
            _log.LogError(e, "Error restoring settings from {Path}", backupFilePath);
            return SettingsRestoreOutcome.RestoreFailed;
        }
    }

    /// <summary>
    /// Matches files named prefix*.json. If listing throws, the error is logged and any entries
    /// already added stay in the list.
    /// </summary>
    private void CollectBackups(string directory, string prefix, bool isManual, List<SettingsBackupInfo> into)
    {
        try
        {
            if (!_fileSystem.Directory.Exists(directory))
                return;
            foreach (var file in _fileSystem.DirectoryInfo.New(directory).GetFiles(prefix + "*" + BackupFileExtension))
            {
                var info = TryReadBackup(file, prefix, isManual);
                if (info is not null)
                    into.Add(info);
            }
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Error listing settings backups in {Directory}", directory);
        }
    }

    /// <summary>
    /// The timestamp has one-second resolution. If the name already exists, "-1", "-2" and so on
    /// are tried until a name is free. Returns the path reported by the settings service, or null.
    /// Retention runs only after a successful auto backup, so manual backups are never pruned.
    /// </summary>
    private string? WriteBackupTo(string directory, string prefix, bool isAutoBackup)
    {
        try
        {
            _fileSystem.Directory.CreateDirectory(directory);
            // The file name uses local time while provenance records UTC; ParseTimestamp converts
            // the name back using the local zone.
            var timestamp = _timeProvider.GetLocalNow().ToString(TimestampFormat, CultureInfo.InvariantCulture);
            var path = _fileSystem.Path.Combine(directory, prefix + timestamp + BackupFileExtension);
            for (int suffix = 1; _fileSystem.File.Exists(path); suffix++)
                path = _fileSystem.Path.Combine(directory, $"{prefix}{timestamp}-{suffix}{BackupFileExtension}");
            var provenance = new BackupProvenance(_timeProvider.GetUtcNow(), isAutoBackup, DisplayName: null, BackupProvenance.TryGetCurrentAppVersion());
            var written = _settings.CreateNewBackupFile(path, provenance);
            if (written is not null && isAutoBackup)
                SettingsAutoBackupRetention.Enforce(_fileSystem, _log, directory);
            return written;
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Could not write settings backup to {Directory}", directory);
            return null;
        }
    }

    private SettingsBackupInfo? TryReadBackup(IFileInfo file, string prefix, bool isManual)
    {
        try
        {
            // A file that parses but is not a JSON object is still listed, with zero counts and
            // empty provenance. A parse error throws, and the file is skipped.
            var counts = (Inputs: 0, Mixes: 0, Devices: 0, Pads: 0);
            var provenance = new BackupProvenance(null, null, null, null);
            using (var stream = file.OpenRead())
            {
                if (JsonNode.Parse(stream) is JsonObject root)
                {
                    counts = CountSettingsContent(root);
                    provenance = BackupProvenance.ReadFrom(root);
                }
            }
            // Provenance SavedAt wins; backups without it fall back to the timestamp parsed from the file name, with file time kept as the last resort.
            var savedAt = provenance.SavedAt ?? ParseTimestamp(file.Name, prefix) ?? new DateTimeOffset(file.LastWriteTime);
            return new SettingsBackupInfo(file.FullName, savedAt, isManual, counts.Inputs, counts.Mixes, counts.Devices, counts.Pads, provenance.DisplayName);
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Could not read settings backup {File}", file.Name);
            return null;
        }
    }

    /// <summary>
    /// Inputs and mixes are the numbers of properties in MixerConfiguration.InputSettings and
    /// MixSettings; for example, an InputSettings object with three keys gives 3. Devices is the
    /// length of General.OnboardedObvotoDeviceSerialNumbers. Keys match without regard to case, and
    /// a missing section counts as zero.
    /// </summary>
    private static (int Inputs, int Mixes, int Devices, int Pads) CountSettingsContent(JsonObject root)
    {
        var inputs = 0;
        var mixes = 0;
        if (GetChildObject(root, "MixerConfiguration") is { } mixerConfig)
        {
            inputs = GetChildObject(mixerConfig, "InputSettings")?.Count ?? 0;
            mixes = GetChildObject(mixerConfig, "MixSettings")?.Count ?? 0;
        }
        var devices = CountArrayItems(GetChildObject(root, "General"), "OnboardedObvotoDeviceSerialNumbers");
        // Pads are read from Soundboard.SoundboardConfiguration, and either level may be absent.
        var pads = CountAssignedPads(GetChildObject(root, "Soundboard") is { } soundboard ? GetChildObject(soundboard, "SoundboardConfiguration") : null);
        return (inputs, mixes, devices, pads);
    }

    /// <summary>
    /// Strips the prefix and ".json" and requires the rest to match TimestampFormat exactly. For
    /// "Settings.auto." plus timestamp plus ".json", the middle substring is the name length minus
    /// 14 minus 5 characters.
    /// </summary>
    private DateTimeOffset? ParseTimestamp(string fileName, string prefix)
    {
        if (!fileName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) ||
            !fileName.EndsWith(BackupFileExtension, StringComparison.OrdinalIgnoreCase))
            return null;
        var raw = fileName.Substring(prefix.Length, fileName.Length - prefix.Length - BackupFileExtension.Length);
        if (!DateTime.TryParseExact(raw, TimestampFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsed))
            return null;
        // Names are written in local time, so the local zone's offset at that instant is attached.
        var offset = _timeProvider.LocalTimeZone.GetUtcOffset(parsed);
        return new DateTimeOffset(parsed, offset);
    }

    /// <summary>
    /// A pad counts as assigned when it has a FilePath key, in any case, whose string value is not
    /// blank. Entries in Pads that are not objects are ignored.
    /// </summary>
    private static int CountAssignedPads(JsonObject? soundboardConfig)
    {
        if (soundboardConfig is null)
            return 0;
        JsonArray? pads = null;
        foreach (var entry in soundboardConfig)
            if (string.Equals(entry.Key, "Pads", StringComparison.OrdinalIgnoreCase) && entry.Value is JsonArray padsArray) { pads = padsArray; break; }
        if (pads is null)
            return 0;
        var count = 0;
        foreach (var pad in pads)
        {
            if (pad is not JsonObject padObject)
                continue;
            foreach (var entry in padObject)
            {
                if (string.Equals(entry.Key, "FilePath", StringComparison.OrdinalIgnoreCase) && entry.Value is not null && !string.IsNullOrWhiteSpace(entry.Value.GetValue<string>()))
                {
                    count++;
                    // Stopping here counts each pad at most once, even if it has several
                    // FilePath-like keys.
                    break;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Returns the first case-insensitive match whose value is an object. A same-named key with a
    /// non-object value is passed over and the search continues.
    /// </summary>
    private static JsonObject? GetChildObject(JsonObject parent, string name)
    {
        foreach (var entry in parent)
            if (string.Equals(entry.Key, name, StringComparison.OrdinalIgnoreCase) && entry.Value is JsonObject obj)
                return obj;
        return null;
    }

    /// <summary>
    /// Returns the length of the first matching array, or 0 when the parent is null or no key
    /// matches.
    /// </summary>
    private static int CountArrayItems(JsonObject? parent, string name)
    {
        if (parent is null)
            return 0;
        foreach (var entry in parent)
            if (string.Equals(entry.Key, name, StringComparison.OrdinalIgnoreCase) && entry.Value is JsonArray arr)
                return arr.Count;
        return 0;
    }
}
