/*
 * Keeps a rolling set of automatic OBS audio backups while the OBS WebSocket connection is up.
 * Connecting starts a timer that fires at once and then every 300 seconds. Each tick takes a fresh
 * snapshot through ObsBackupService, reduces it to a change key, and writes a file only when that
 * key differs from the last one seen. The key baseline in _lastChangeKey is seeded from the newest
 * file on disk and shared under _lock by the timer work and the write path. After each write,
 * files beyond the newest three are deleted and listeners are notified.
 */
using System.IO.Abstractions;
using System.Linq;
using System.Text.Json;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.Services.Obs.Dto;
using Obvoto.WaveLink.ViewModels.Obs;

namespace Obvoto.WaveLink.Services.Obs;

internal sealed class ObsAutoBackupService : IDisposable
{
    /// <summary>
    /// Seconds between change checks; the first check runs immediately when polling starts.
    /// </summary>
    private const int PollIntervalSeconds = 300;
    private const int MaxRetainedFiles = 3;

    private readonly IObsWebSocketService _obsService;
    private readonly ObsBackupService _backupService;
    private readonly ISettingsService _settings;
    private readonly ILocalizationManager _localizationManager;
    private readonly IFileSystem _fileSystem;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<ObsAutoBackupService> _log;

    private Timer? _pollTimer;
    private readonly Lock _lock = new();
    /// <summary>
    /// Serialized change key of the last snapshot seen or written. Null means there is no baseline
    /// yet, so the next poll only records a key and does not save.
    /// </summary>
    private string? _lastChangeKey;

    public event EventHandler? StateChanged;

    /// <summary>Raised on a connection while the auto-backup notice has not been shown yet.</summary>
    public event EventHandler? FirstActivation;

    /// <summary>Raised after an auto-backup is actually written to disk.</summary>
    public event EventHandler? BackupWritten;

    public ObsAutoBackupService(
        IObsWebSocketService obsService,
        ObsBackupService backupService,
        ISettingsService settings,
        ILocalizationManager localizationManager,
        IFileSystem fileSystem,
        TimeProvider timeProvider,
        ILogger<ObsAutoBackupService> log)
    {
        _obsService = obsService;
        _backupService = backupService;
        _settings = settings;
        _localizationManager = localizationManager;
        _fileSystem = fileSystem;
        _timeProvider = timeProvider;
        _log = log;

        _obsService.Connected += OnConnected;
        _obsService.ConnectionClosed += OnConnectionClosed;
    }

    public string AutoBackupFolder => Globals.ObsBackupDirectory;

    /// <summary>
    /// Relative time of the newest auto-backup, judged by file write time. It is null when the
    /// folder is missing or holds no matching file.
    /// </summary>
    public string? LastAutoBackupText
    {
        get
        {
            IFileInfo? newest = GetAutoBackupFiles().FirstOrDefault();
            return newest == null ? null : ObsFormatHelpers.FormatRelativeDate(new DateTimeOffset(newest.LastWriteTime), _localizationManager, _timeProvider);
        }
    }

    /// <summary>
    /// Uses the localized status string that embeds the last backup time when one exists, and the
    /// plain watching string otherwise.
    /// </summary>
    public string StatusText =>
        LastAutoBackupText is { } last
            ? string.Format(_localizationManager.Get("Obs_AutoBackup_StatusWatchingWithLast"), last)
            : _localizationManager.Get("Obs_AutoBackup_StatusWatching");

    private void OnConnected(object? sender, EventArgs e)
    {
        // Checked before polling starts. A connection with an empty folder then writes an initial
        // backup at once instead of waiting for a change, unless a restore decision is pending.
        bool hasNoAutoBackups = GetAutoBackupFiles().Count == 0;

        StartPolling();

        if (hasNoAutoBackups && !IsRestoreDecisionPending())
        {
            _ = SaveNowAsync();
        }

        // The flag is set before the event is raised, so the notice fires only once even if a
        // handler throws.
        if (!_settings.Get<bool>(WaveLinkSettings.ObsAutoBackupNoticeShown))
        {
            _settings.Set(WaveLinkSettings.ObsAutoBackupNoticeShown, true);
            FirstActivation?.Invoke(this, EventArgs.Empty);
        }
    }

    public void OnDisconnected()
    {
        StopPolling();
    }

    /// <summary>
    /// Both public entry points run the same write. SaveNowAsync hides the result, while
    /// TryWriteNowAsync returns false when the write failed and was logged.
    /// </summary>
    public Task SaveNowAsync()
    {
        return WriteAutoBackupAsync();
    }

    public Task<bool> TryWriteNowAsync()
    {
        return WriteAutoBackupAsync();
    }

    private bool IsRestoreDecisionPending()
    {
        return IsRestoreDecisionPending(_settings.Get<string>(WaveLinkSettings.ObsPendingRestoreExpectedVersion));
    }

    /// <summary>
    /// A restore decision counts as pending whenever the stored expected version is a non-empty
    /// string; null and "" both mean none.
    /// </summary>
    internal static bool IsRestoreDecisionPending(string? pendingRestoreExpectedVersion)
    {
        return !string.IsNullOrEmpty(pendingRestoreExpectedVersion);
    }

    private void StartPolling()
    {
        // Stopping first means a reconnect replaces the old timer instead of running two.
        StopPolling();

        // Seed the comparison key from the most recent existing auto-backup (if any) so the poller
        // doesn't re-save on its first tick when nothing actually changed in OBS.
        _lastChangeKey = TryGetLastBackupChangeKey();

        _pollTimer = new Timer(PollCallback, null, TimeSpan.Zero, TimeSpan.FromSeconds(PollIntervalSeconds));

        _log.LogInformation("OBS auto-backup polling started");
    }

    /// <summary>
    /// Reads and deserializes the newest auto-backup and computes its key. An empty folder, a null
    /// result or any read or parse failure yields null, which leaves polling without a baseline.
    /// </summary>
    private string? TryGetLastBackupChangeKey()
    {
        IFileInfo? newest = GetAutoBackupFiles().FirstOrDefault();
        if (newest == null)
        {
            return null;
        }

        try
        {
            string json = _fileSystem.File.ReadAllText(newest.FullName);
            ObsBackupFile? backup = JsonSerializer.Deserialize(json, ObsSerializerContext.Default.ObsBackupFile);
            return backup == null ? null : ComputeChangeKey(backup);
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Could not read last auto-backup to seed change detection; falling back to no baseline");
            return null;
        }
    }

    private void StopPolling()
    {
        _pollTimer?.Dispose();
        _pollTimer = null;

        _log.LogDebug("OBS auto-backup polling stopped");
    }

    private void PollCallback(object? state)
    {
        // The timer callback only queues the work and returns. The discarded task is never
        // awaited, so every exception is caught and logged inside it.
        _ = Task.Run(async () =>
        {
            try
            {
                // Skips ticks that run while OBS is not connected, such as one already queued when
                // polling stopped.
                if (!_obsService.IsConnected)
                {
                    return;
                }

                // Never write while a post-update restore decision is still pending.
                if (IsRestoreDecisionPending())
                {
                    _log.LogInformation("Skipping OBS auto-backup poll: a post-update restore decision is still pending");
                    return;
                }

                ObsBackupFile backup = await _backupService.CreateBackupAsync(_settings.Get<string>(WaveLinkSettings.ObsHost));
                string key = ComputeChangeKey(backup);

                bool shouldSave;
                using (_lock.EnterScope())
                {
                    // Saves only when a baseline exists and differs; the new key is stored either
                    // way. Example: baseline null, key K1 gives no save and baseline K1; a later
                    // tick with key K2 saves.
                    shouldSave = _lastChangeKey != null && key != _lastChangeKey;
                    _lastChangeKey = key;
                }

                if (shouldSave)
                {
                    await WriteAutoBackupAsync();
                }
            }
            catch (Exception ex)
            {
                _log.LogError(ex, "Error during OBS auto-backup poll");
            }
        });
    }

    private async Task<bool> WriteAutoBackupAsync()
    {
        try
        {
            string folder = AutoBackupFolder;
            _fileSystem.Directory.CreateDirectory(folder);

            ObsBackupFile backup = await _backupService.CreateBackupAsync(_settings.Get<string>(WaveLinkSettings.ObsHost));
            // Provenance is added only to the written copy and never enters the change key, which
            // covers slots and mixer only.
            await _backupService.PopulateProvenanceAsync(backup, isAutoBackup: true);

            // The name has minute resolution, so a second write within the same minute replaces
            // the earlier file.
            string fileName = $"obs-auto-{_timeProvider.GetLocalNow():yyyy-MM-dd-HHmm}.json";
            string filePath = _fileSystem.Path.Combine(folder, fileName);

            string json = JsonSerializer.Serialize(backup, ObsSerializerContext.Default.ObsBackupFile);
            await _fileSystem.File.WriteAllTextAsync(filePath, json);

            using (_lock.EnterScope())
            {
                // Recording the written snapshot's key keeps the next poll from saving the same
                // state again.
                _lastChangeKey = ComputeChangeKey(backup);
            }

            _log.LogInformation("Auto-backup saved to {Path}", filePath);
            // Retention runs after the new file exists, so the new file counts toward the three
            // kept.
            EnforceRetentionLimit(folder);
            StateChanged?.Invoke(this, EventArgs.Empty);
            BackupWritten?.Invoke(this, EventArgs.Empty);
            return true;
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Error writing OBS auto-backup");
            return false;
        }
    }

    /// <summary>
    /// Builds a comparison string from slots and mixer only. Scene lists on the passed backup are
    /// swapped for normalized copies during the call. They are put back in finally, so the caller
    /// keeps its original lists even if serialization throws.
    /// </summary>
    internal static string ComputeChangeKey(ObsBackupFile backup)
    {
        // Scene membership is identified by UUID (falling back to the name) and normalized to a
        // sorted {Uuid, Name: ""} reference before serializing, so scene names don't count as changes.
        List<List<ObsSceneRef>?> originalScenes = backup.Mixer.Select(m => m.Scenes).ToList();

        try
        {
            foreach (ObsMixerSource source in backup.Mixer)
            {
                source.Scenes = NormalizeSceneMembership(source.Scenes);
            }

            ObsBackupChangeKeyPayload payload = new()
            {
                Slots = backup.Slots,
                Mixer = backup.Mixer,
            };
            return JsonSerializer.Serialize(payload, ObsSerializerContext.Default.ObsBackupChangeKeyPayload);
        }
        finally
        {
            // Restore the original scene lists.
            for (int i = 0; i < backup.Mixer.Count; i++)
            {
                backup.Mixer[i].Scenes = originalScenes[i];
            }
        }
    }

    private static List<ObsSceneRef>? NormalizeSceneMembership(List<ObsSceneRef>? scenes)
    {
        if (scenes == null)
        {
            return null;
        }

        // Example: [{Uuid "b", Name "Mic"}, {Uuid null, Name "a"}] gives ids "b","a", sorted
        // ordinally to "a","b", producing [{Uuid "a", Name ""}, {Uuid "b", Name ""}]. Reordering
        // scenes in a source therefore never changes the key.
        return scenes.Select(s => s.Uuid ?? s.Name)
            .OrderBy(id => id, StringComparer.Ordinal)
            .Select(id => new ObsSceneRef { Uuid = id, Name = string.Empty })
            .ToList();
    }

    private void EnforceRetentionLimit(string folder)
    {
        try
        {
            // Files are listed newest first, so skipping three keeps the newest three; with five
            // files the two oldest are deleted. A failure stops the loop and is only logged.
            IEnumerable<IFileInfo> toDelete = GetAutoBackupFiles().Skip(MaxRetainedFiles);

            foreach (IFileInfo file in toDelete)
            {
                file.Delete();
                _log.LogDebug("Deleted old auto-backup {File}", file.Name);
            }
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Error enforcing auto-backup retention");
        }
    }

    /// <summary>
    /// Only files named obs-auto-*.json count, so other backups in the same folder are never
    /// returned here or pruned. A missing folder gives an empty list.
    /// </summary>
    private List<IFileInfo> GetAutoBackupFiles()
    {
        string folder = AutoBackupFolder;
        if (!_fileSystem.Directory.Exists(folder))
        {
            return [];
        }

        IEnumerable<IFileInfo> files = _fileSystem.DirectoryInfo.New(folder)
            .GetFiles("obs-auto-*.json")
            .OrderByDescending(f => f.LastWriteTime);

        return [.. files];
    }

    private void OnConnectionClosed(object? sender, EventArgs e)
    {
        OnDisconnected();
    }

    /// <summary>
    /// Unhooks the connection events and stops the timer. A poll already running on the thread pool
    /// is not waited for.
    /// </summary>
    public void Dispose()
    {
        _obsService.Connected -= OnConnected;
        _obsService.ConnectionClosed -= OnConnectionClosed;
        _pollTimer?.Dispose();
    }
}
