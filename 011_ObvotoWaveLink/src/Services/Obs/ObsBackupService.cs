/*
 * Builds, enriches, saves and loads OBS audio backup files. A snapshot from ObsDataService becomes
 * an ObsBackupFile, and provenance can then be added from OBS WebSocket calls and the local
 * machine. Files are written and read as JSON through the source-generated serializer context. The
 * auto-backup service uses CreateBackupAsync and PopulateProvenanceAsync in that order before
 * writing.
 */
using System.IO.Abstractions;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.Services.Obs.Dto;

namespace Obvoto.WaveLink.Services.Obs;

internal sealed class ObsBackupService
{
    private readonly IObsWebSocketService _obsService;
    private readonly ObsDataService _dataService;
    private readonly IFileSystem _fileSystem;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<ObsBackupService> _log;

    public ObsBackupService(IObsWebSocketService obsService, ObsDataService dataService, IFileSystem fileSystem, TimeProvider timeProvider, ILogger<ObsBackupService> log)
    {
        _obsService = obsService;
        _dataService = dataService;
        _fileSystem = fileSystem;
        _timeProvider = timeProvider;
        _log = log;
    }

    /// <summary>
    /// The third element of the fetched tuple is discarded. SavedAt is the current UTC time, while
    /// Id and provenance stay unset until PopulateProvenanceAsync runs.
    /// </summary>
    public async Task<ObsBackupFile> CreateBackupAsync(string obsHost)
    {
        (List<ObsSlotResult> slots, List<ObsMixerSource> mixer, _) = await _dataService.FetchSlotsAndMixerAsync();

        return new ObsBackupFile
        {
            SavedAt = _timeProvider.GetUtcNow(),
            ObsHost = obsHost,
            Slots = slots,
            Mixer = mixer,
        };
    }

    /// <summary>
    /// Each source is read in its own try block, so a failure leaves only its own fields unset and
    /// the rest are still filled. Failures are logged at debug level only.
    /// </summary>
    public async Task PopulateProvenanceAsync(ObsBackupFile backup, bool isAutoBackup)
    {
        backup.Id = Guid.NewGuid();
        backup.IsAutoBackup = isAutoBackup;

        try
        {
            // A null response or missing property leaves the field null instead of failing.
            JsonObject? versionInfo = await _obsService.CallAsync<JsonObject>("GetVersion");
            backup.ObsVersion = versionInfo?["obsVersion"]?.GetValue<string>();
            backup.ObsWebSocketVersion = versionInfo?["obsWebSocketVersion"]?.GetValue<string>();
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex, "Could not fetch OBS/obs-websocket version for backup provenance");
        }

        try
        {
            JsonObject? sceneCollection = await _obsService.CallAsync<JsonObject>("GetSceneCollectionList");
            backup.SceneCollectionName = sceneCollection?["currentSceneCollectionName"]?.GetValue<string>();
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex, "Could not fetch OBS scene collection for backup provenance");
        }

        try
        {
            JsonObject? profileList = await _obsService.CallAsync<JsonObject>("GetProfileList");
            backup.ProfileName = profileList?["currentProfileName"]?.GetValue<string>();
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex, "Could not fetch OBS profile for backup provenance");
        }

        try
        {
            // Package.Current throws when the app runs without package identity, and the catch
            // then leaves the version null.
            Windows.ApplicationModel.PackageVersion version = Windows.ApplicationModel.Package.Current.Id.Version;
            backup.WaveLinkVersion = $"{version.Major}.{version.Minor}.{version.Build}.{version.Revision}";
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex, "Could not resolve Wave Link version for backup provenance");
        }

        try
        {
            backup.MachineName = Environment.MachineName;
            backup.OsVersion = RuntimeInformation.OSDescription;
        }
        catch (Exception ex)
        {
            _log.LogDebug(ex, "Could not resolve machine/OS info for backup provenance");
        }
    }

    public string GetSuggestedBackupFileName()
    {
        // Date-only name without an extension, meant as a suggestion for a save dialog.
        return $"obs-audio-backup-{_timeProvider.GetLocalNow():yyyy-MM-dd}";
    }

    public async Task SaveBackupToPathAsync(ObsBackupFile backup, string filePath)
    {
        string json = JsonSerializer.Serialize(backup, ObsSerializerContext.Default.ObsBackupFile);
        // Any existing file at the path is overwritten.
        await _fileSystem.File.WriteAllTextAsync(filePath, json);

        _log.LogInformation("Saved OBS backup to {Path}", filePath);
    }

    public async Task<string> SaveBackupToManagedFolderAsync(ObsBackupFile backup)
    {
        string dir = Globals.ObsBackupDirectory;
        _fileSystem.Directory.CreateDirectory(dir);

        // The obs-manual- prefix keeps these files out of the obs-auto-*.json pattern, so
        // auto-backup retention never deletes them. The list service still shows them, as non-auto
        // entries. Second resolution avoids name clashes within a minute.
        string fileName = $"obs-manual-{_timeProvider.GetLocalNow():yyyy-MM-dd-HHmmss}.json";
        string filePath = _fileSystem.Path.Combine(dir, fileName);

        string json = JsonSerializer.Serialize(backup, ObsSerializerContext.Default.ObsBackupFile);
        await _fileSystem.File.WriteAllTextAsync(filePath, json);

        _log.LogInformation("Saved manual OBS backup to {Path}", filePath);
        return filePath;
    }

    public async Task<ObsBackupFile> LoadBackupFromPathAsync(string filePath)
    {
        string json = await _fileSystem.File.ReadAllTextAsync(filePath);
        ObsBackupFile? backup = JsonSerializer.Deserialize(json, ObsSerializerContext.Default.ObsBackupFile)
            ?? throw new InvalidOperationException("Failed to deserialize backup file.");

        // After this check, callers can rely on Slots and Mixer being non-null. Other missing
        // fields are accepted as they are.
        if (backup.Slots == null || backup.Mixer == null)
        {
            throw new InvalidOperationException("Backup file is missing required 'slots' or 'mixer' data.");
        }

        _log.LogInformation("Loaded OBS backup from {Path} (version {Version}, {SlotCount} slots, {MixerCount} mixer entries)",
            filePath, backup.Version, backup.Slots.Count, backup.Mixer.Count);

        return backup;
    }
}
