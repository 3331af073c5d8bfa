#nullable enable

using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.Models.Obs;
using Obvoto.WaveLink.Services.Obs;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels.Obs;

internal partial class ObsPageViewModel : ObservableObject, IDisposable
{
    private static readonly TimeSpan AutoConnectWatcherInterval = TimeSpan.FromSeconds(15);

    private readonly IObsWebSocketService _obsService;
    private readonly IObsDetectionService _detectionService;
    private readonly ObsDataService _dataService;
    private readonly ObsBackupService _backupService;
    private readonly ObsRestoreService _restoreService;
    private readonly ObsAutoBackupService _autoBackupService;
    private readonly ObsBackupListService _backupListService;
    private readonly ISettingsService _settings;
    private readonly ILocalizationManager _localizationManager;
    private readonly IProcessQuery _processQuery;
    private readonly IObsPendingUpdateInstall _pendingUpdate;
    private readonly IObsRestoreDecision _restoreDecision;
    private readonly ILogger<ObsPageViewModel> _log;

    private bool _hasConnectedBefore;
    private bool _detectionHasRun;
    private bool _autoConnectAttempted;
    private Timer? _autoConnectWatcherTimer;
    private bool _isWatcherAttemptInFlight;

    public ObsPageViewModel(
        IObsWebSocketService obsService,
        IObsDetectionService detectionService,
        ObsDataService dataService,
        ObsBackupService backupService,
        ObsRestoreService restoreService,
        ObsAutoBackupService autoBackupService,
        ObsBackupListService backupListService,
        ISettingsService settings,
        ILocalizationManager localizationManager,
        IProcessQuery processQuery,
        ILauncherWrapper launcherWrapper,
        IObsPendingUpdateInstall pendingUpdate,
        IObsRestoreDecision restoreDecision,
        ILogger<ObsPageViewModel> log)
    {
        _obsService = obsService;
        _detectionService = detectionService;
        _dataService = dataService;
        _backupService = backupService;
        _restoreService = restoreService;
        _autoBackupService = autoBackupService;
        _backupListService = backupListService;
        _settings = settings;
        _localizationManager = localizationManager;
        _processQuery = processQuery;
        LauncherWrapper = launcherWrapper;
        _pendingUpdate = pendingUpdate;
        _restoreDecision = restoreDecision;
        _log = log;

        // The stored host is shown as just its port when it points at the loopback. For example,
        // "localhost:4455" shows as "4455", and ResolveHost expands "4455" back to
        // "localhost:4455" when connecting.
        Host = ToPortDisplay(settings.Get<string>(WaveLinkSettings.ObsHost));
        Password = settings.Get<string>(WaveLinkSettings.ObsPassword);
        AutoConnect = settings.Get<bool>(WaveLinkSettings.ObsAutoConnect);
        _hasConnectedBefore = settings.Get<bool>(WaveLinkSettings.ObsHasConnectedBefore);

        ConnectionState = ObsConnectionState.Disconnected;
        DisconnectedScreen = ObsDisconnectedScreen.FirstTime;
        // -1 means the source count is unknown. DisconnectAsync resets it to this value.
        AudioSourceCount = -1;
        ObsVersion = string.Empty;
        CurrentRestorePhase = ObsRestorePhase.Normal;
        PendingUpdateVersion = _pendingUpdate.PendingVersion;

        // This must be built on the UI thread. Every callback from services and the timer is
        // marshalled through this queue.
        _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

        // These subscriptions are removed in Dispose. Every handler also checks _isDisposed for
        // events already in flight.
        _pendingUpdate.PendingVersionChanged += OnPendingUpdateVersionChanged;
        _obsService.ConnectionClosed += OnConnectionClosed;
        _autoBackupService.StateChanged += OnAutoBackupStateChanged;
        _autoBackupService.BackupWritten += OnAutoBackupWritten;
        _autoBackupService.FirstActivation += OnAutoBackupFirstActivation;

        BackupEntries.CollectionChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(HasNoBackups));
            OnPropertyChanged(nameof(HasBackups));
        };
        // Filtered-list changes only affect HasNoFilteredBackups. HasBackups follows
        // BackupEntries.
        FilteredBackupEntries.CollectionChanged += (_, _) => OnPropertyChanged(nameof(HasNoFilteredBackups));
    }

    public ILauncherWrapper LauncherWrapper { get; }

    /// <summary>Backups shown in the list after applying the selected filter. Refreshed in ApplyBackupFilter.</summary>
    public ObservableCollection<BackupEntry> FilteredBackupEntries { get; } = new();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsDisconnected))]
    [NotifyPropertyChangedFor(nameof(IsConnected))]
    [NotifyPropertyChangedFor(nameof(IsConnecting))]
    [NotifyPropertyChangedFor(nameof(IsFormEnabled))]
    [NotifyCanExecuteChangedFor(nameof(InstallPendingUpdateCommand))]
    [NotifyPropertyChangedFor(nameof(ShowFeatureDescription))]
    private ObsConnectionState _connectionState;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAutoConnectFailed))]
    private ObsDisconnectedScreen _disconnectedScreen;

    /// <summary>
    /// Connecting and Error both count as disconnected, so the connect form stays visible during
    /// and after an attempt.
    /// </summary>
    public bool IsDisconnected => ConnectionState is ObsConnectionState.Disconnected
        or ObsConnectionState.Connecting
        or ObsConnectionState.Error;

    public bool IsConnected => ConnectionState == ObsConnectionState.Connected;

    /// <summary>
    /// The feature description shows only outside a restore flow and while not connected.
    /// </summary>
    public bool ShowFeatureDescription => IsNormalPhase && !IsConnected;

    public bool IsConnecting => ConnectionState == ObsConnectionState.Connecting;

    /// <summary>
    /// The form is locked while a connect is in progress, to keep the host and password from
    /// changing mid-attempt.
    /// </summary>
    public bool IsFormEnabled => ConnectionState != ObsConnectionState.Connecting;

    public bool IsAutoConnectFailed => DisconnectedScreen == ObsDisconnectedScreen.AutoConnectFailed;

    [ObservableProperty]
    private int _audioSourceCount = -1;

    [ObservableProperty]
    private string _obsVersion = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsObsInstalled))]
    [NotifyPropertyChangedFor(nameof(IsObsVersionSupported))]
    [NotifyPropertyChangedFor(nameof(IsObsRunning))]
    [NotifyPropertyChangedFor(nameof(IsWebSocketConfigFound))]
    [NotifyPropertyChangedFor(nameof(ShowStep1))]
    [NotifyPropertyChangedFor(nameof(ShowStep2))]
    [NotifyPropertyChangedFor(nameof(ShowLoadingCard))]
    [NotifyPropertyChangedFor(nameof(DetectedObsVersion))]
    private bool _isDetecting;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsObsInstalled))]
    [NotifyPropertyChangedFor(nameof(IsObsVersionSupported))]
    [NotifyPropertyChangedFor(nameof(IsObsRunning))]
    [NotifyPropertyChangedFor(nameof(IsWebSocketConfigFound))]
    [NotifyPropertyChangedFor(nameof(ShowStep1))]
    [NotifyPropertyChangedFor(nameof(ShowStep2))]
    [NotifyPropertyChangedFor(nameof(ShowLoadingCard))]
    [NotifyPropertyChangedFor(nameof(DetectedObsVersion))]
    private ObsDetectionResult? _detection;

    public bool IsObsInstalled => Detection?.Installation.IsInstalled ?? false;

    public bool IsObsVersionSupported => Detection?.Installation.IsVersionSupported ?? false;

    public bool IsObsRunning => Detection?.IsRunning ?? false;

    public bool IsWebSocketConfigFound => Detection?.WebSocketConfig != null;

    public bool ShowStep1 => !IsDetecting && (!IsObsInstalled || !IsObsVersionSupported);

    /// <summary>
    /// Step 2 appears only when a websocket config was found and is disabled. A missing config does
    /// not show it.
    /// </summary>
    public bool ShowStep2 => !IsDetecting && IsObsInstalled && IsObsVersionSupported
        && Detection?.WebSocketConfig is { IsEnabled: false };

    public bool ShowLoadingCard => IsDetecting;

    public string? DetectedObsVersion => Detection?.Installation.Version?.ToString();

    /// <summary>
    /// Runs the OBS detection flow, surfacing the "detecting" state via <see cref="IsDetecting"/>.
    /// Safe to call repeatedly; only the first invocation actually runs the detector.
    /// </summary>
    public void RunDetection()
    {
        // Detection runs at most once per instance. Later calls return without re-detecting, even
        // if OBS has since been installed.
        if (_detectionHasRun) return;
        _detectionHasRun = true;

        IsDetecting = true;
        try
        {
            Detection = _detectionService.Detect();
        }
        finally
        {
            // The loading state is cleared even when Detect throws. The exception still propagates
            // to the caller.
            IsDetecting = false;
        }
    }

    [ObservableProperty]
    private string _host = string.Empty;

    [ObservableProperty]
    private string _password = string.Empty;

    [ObservableProperty]
    private bool _autoConnect;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasError))]
    private string? _errorMessage;
    public bool HasError => !string.IsNullOrEmpty(ErrorMessage);
    public string AutoBackupFolder => _autoBackupService.AutoBackupFolder;
    public string AutoBackupStatusText => _autoBackupService.StatusText;

    /// <summary>
    /// When non-null, an update is pending installation. Set at construction time from <see cref="_pendingUpdate"/>'s
    /// initial value and kept live via the service's <see cref="IObsPendingUpdateInstall.PendingVersionChanged"/> event.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasPendingUpdate))]
    private Version? _pendingUpdateVersion;

    public bool HasPendingUpdate => PendingUpdateVersion is not null;

    /// <summary>
    /// Installing is allowed only while connected. ConnectionState raises CanExecuteChanged for
    /// this command.
    /// </summary>
    [RelayCommand(CanExecute = nameof(IsConnected))]
    private Task InstallPendingUpdateAsync() => _pendingUpdate.InstallPendingUpdateAsync();

    [RelayCommand]
    private void CancelPendingUpdate() => _pendingUpdate.CancelPendingUpdate();

    private void OnPendingUpdateVersionChanged(object? sender, EventArgs e)
    {
        if (_isDisposed) return;
        // The event may arrive after Dispose, so disposal is checked before the bound property is
        // updated.
        PendingUpdateVersion = _pendingUpdate.PendingVersion;
    }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNormalPhase))]
    [NotifyPropertyChangedFor(nameof(IsRestoreActive))]
    [NotifyPropertyChangedFor(nameof(IsComputing))]
    [NotifyPropertyChangedFor(nameof(IsDiffPreview))]
    [NotifyPropertyChangedFor(nameof(IsApplying))]
    [NotifyPropertyChangedFor(nameof(IsRestoreComplete))]
    [NotifyPropertyChangedFor(nameof(IsApplyingOrComplete))]
    [NotifyPropertyChangedFor(nameof(ShowFeatureDescription))]
    private ObsRestorePhase _currentRestorePhase;

    private bool _isDisposed;
    private readonly DispatcherQueue _dispatcherQueue;

    public bool IsNormalPhase => CurrentRestorePhase == ObsRestorePhase.Normal;

    public bool IsRestoreActive => CurrentRestorePhase != ObsRestorePhase.Normal;

    public bool IsComputing => CurrentRestorePhase == ObsRestorePhase.Computing;

    public bool IsDiffPreview => CurrentRestorePhase == ObsRestorePhase.DiffPreview;

    public bool IsApplying => CurrentRestorePhase == ObsRestorePhase.Applying;

    public bool IsRestoreComplete => CurrentRestorePhase == ObsRestorePhase.Complete;

    public bool IsApplyingOrComplete => CurrentRestorePhase is ObsRestorePhase.Applying or ObsRestorePhase.Complete;

    [ObservableProperty]
    private RestoreViewModel? _activeRestoreViewModel;

    public ObservableCollection<BackupEntry> BackupEntries { get; } = new();

    public ObservableCollection<EnumViewModel<ObsBackupFilter>> BackupFilterOptions { get; } =
        EnumViewModel<ObsBackupFilter>.CreateCollection();

    [ObservableProperty]
    private EnumViewModel<ObsBackupFilter> _selectedBackupFilter = ObsBackupFilter.All;

    public bool HasNoBackups => BackupEntries.Count == 0;

    public bool HasBackups => BackupEntries.Count > 0;

    /// <summary>
    /// This is true only when backups exist but the filter hides all of them, which separates "no
    /// matches" from "no backups at all".
    /// </summary>
    public bool HasNoFilteredBackups => HasBackups && FilteredBackupEntries.Count == 0;

    /// <summary>
    /// Rebuilds <see cref="FilteredBackupEntries"/> from <see cref="BackupEntries"/> using the selected filter. It is called
    /// from <see cref="RefreshBackupList"/> and from the <see cref="OnSelectedBackupFilterChanged"/> handler -
    /// <see cref="BackupEntries"/> is the source list, the filter just rebuilds the visible projection.
    /// </summary>
    private void ApplyBackupFilter()
    {
        FilteredBackupEntries.Clear();
        foreach (var entry in BackupEntries)
        {
            // Every filter value other than Manual and Automatic keeps every entry.
            var matches = SelectedBackupFilter.Value switch
            {
                ObsBackupFilter.Manual => !entry.IsAutoBackup,
                ObsBackupFilter.Automatic => entry.IsAutoBackup,
                _ => true
            };

            if (matches)
                FilteredBackupEntries.Add(entry);
        }
    }

    partial void OnSelectedBackupFilterChanged(EnumViewModel<ObsBackupFilter> value) => ApplyBackupFilter();

    [RelayCommand]
    private async Task ConnectAsync()
    {
        ConnectionState = ObsConnectionState.Connecting;
        ErrorMessage = null;
        // The host and password are saved before the attempt, so the values the user typed are
        // kept even when the connect fails. The saved host is the display form, not the resolved
        // one.
        _settings.Set(WaveLinkSettings.ObsHost, Host);
        _settings.Set(WaveLinkSettings.ObsPassword, Password);

        try
        {
            // An empty password is passed as null.
            await _obsService.ConnectAsync(ResolveHost(Host), string.IsNullOrEmpty(Password) ? null : Password);
            ConnectionState = ObsConnectionState.Connected;
            // The watcher is stopped so it cannot fire a second connect while this session is
            // live.
            StopAutoConnectWatcher();
            if (!_hasConnectedBefore)
            {
                _hasConnectedBefore = true;
                _settings.Set(WaveLinkSettings.ObsHasConnectedBefore, true);
            }
            // The backup list is refreshed only after the connection succeeds.
            RefreshBackupList();
            // Fire-and-forget: don't block connect on the audio-source fetch.
            _ = FetchConnectedStateAsync();
        }
        catch (ObsAuthenticationException)
        {
            _log.LogWarning("Failed to connect to OBS at {Host}: authentication failed", Host);
            ConnectionState = ObsConnectionState.Error;
            ErrorMessage = _localizationManager.Get("Obs_Error_AuthFailed");
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Failed to connect to OBS at {Host}", Host);
            ConnectionState = ObsConnectionState.Error;
            // Unlike auto-connect, a failed user connect shows the raw exception text.
            ErrorMessage = ex.Message;
        }
    }

    [RelayCommand]
    private async Task DisconnectAsync()
    {
        try
        {
            await _obsService.DisconnectAsync();
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Error disconnecting from OBS");
        }
        finally
        {
            // The page state is reset in finally, so a failed disconnect still leaves the UI
            // disconnected and the auto-backup service notified.
            _autoBackupService.OnDisconnected();
            ObsVersion = string.Empty;
            AudioSourceCount = -1;
            ConnectionState = ObsConnectionState.Disconnected;
            DisconnectedScreen = ObsDisconnectedScreen.FirstTime;
        }
    }

    [RelayCommand]
    private void CancelRestore()
    {
        // The handler is detached before the reference is dropped, so a stale RestoreViewModel
        // cannot move the phase afterwards.
        if (ActiveRestoreViewModel is not null)
            ActiveRestoreViewModel.PropertyChanged -= OnRestoreViewModelPropertyChanged;
        ActiveRestoreViewModel = null;
        CurrentRestorePhase = ObsRestorePhase.Normal;
    }

    [RelayCommand]
    private void CompleteRestore()
    {
        if (ActiveRestoreViewModel is not null)
            ActiveRestoreViewModel.PropertyChanged -= OnRestoreViewModelPropertyChanged;
        ActiveRestoreViewModel = null;
        CurrentRestorePhase = ObsRestorePhase.Normal;
        RefreshBackupList();
    }

    [RelayCommand]
    private void DeleteBackup(BackupEntry entry)
    {
        try
        {
            // The list is refreshed in finally, so it reflects what is on disk whether or not the
            // delete succeeded.
            _backupListService.DeleteBackup(entry.FilePath);
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Error deleting OBS backup {Path}", entry.FilePath);
        }
        finally
        {
            RefreshBackupList();
        }
    }

    /// <summary>
    /// Normalizes a user-entered host before it is passed to the connection layer. An all-digit value is treated
    /// as a bare port and expanded to "localhost:&lt;port&gt;"; anything else is passed through unchanged.
    /// </summary>
    /// <param name="host">The host string exactly as entered by the user.</param>
    /// <returns>The host to connect to, with a bare port expanded to "localhost:&lt;port&gt;".</returns>
    private static string ResolveHost(string host)
    {
        // Only a value that parses as an int after trimming is treated as a port. For example, "
        // 4455 " becomes "localhost:4455". Empty or whitespace input is returned untouched.
        if (!string.IsNullOrWhiteSpace(host) && int.TryParse(host.Trim(), out _))
            return "localhost:" + host.Trim();
        return host;
    }

    /// <summary>
    /// Converts the stored host string into the value shown in the Host box. A loopback "localhost:&lt;port&gt;"
    /// or "127.0.0.1:&lt;port&gt;" is displayed as just the port, while any other host is shown trimmed.
    /// </summary>
    private static string ToPortDisplay(string host)
    {
        if (string.IsNullOrWhiteSpace(host)) return host;
        host = host.Trim();

        foreach (var prefix in new[] { "localhost:", "127.0.0.1:" })
        {
            // The match ignores case, so "LocalHost:4455" also displays as "4455". Any other host,
            // including another address with a port, is shown whole but trimmed.
            if (host.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                return host[prefix.Length..];
        }

        return host;
    }

    /// <summary>
    /// Runs the one-time OBS page setup: starts the install/version detection flow and, when the user has
    /// connected before with auto-connect on, attempts an automatic connection once.
    /// </summary>
    public async Task TryAutoConnectAsync()
    {
        if (_autoConnectAttempted)
            return;
        // The flag is set before any await, so a second call during the first attempt returns at
        // once instead of running detection or connecting twice.
        _autoConnectAttempted = true;
        RunDetection();

        // Auto-connect needs both a saved past success and the user's opt-in. Without them the
        // page only runs detection.
        if (!_hasConnectedBefore || !AutoConnect)
            return;

        // The watcher is started only when this first attempt fails, so it begins retrying after
        // the initial failure.
        if (!await AttemptAutoConnectAsync(showConnectingState: true))
            StartAutoConnectWatcher();
    }

    /// <summary>
    /// Makes a single auto-connect attempt. On success the page flips to the connected screen; on failure it
    /// becomes <see cref="ObsConnectionState.Disconnected"/> with <see cref="ObsDisconnectedScreen.AutoConnectFailed"/>
    /// and no error text is shown (it's an auto-attempt, not a failed user action).
    /// </summary>
    /// <returns>True if the connect attempt succeeded.</returns>
    private async Task<bool> AttemptAutoConnectAsync(bool showConnectingState = true)
    {
        if (showConnectingState)
        {
            ConnectionState = ObsConnectionState.Connecting;
        }
        ErrorMessage = null;

        try
        {
            await _obsService.ConnectAsync(ResolveHost(Host),
                string.IsNullOrEmpty(Password) ? null : Password);

            // This method does not stop the watcher. Callers decide that from the returned value.
            ConnectionState = ObsConnectionState.Connected;
            RefreshBackupList();
            // Fire-and-forget: don't block connect on the audio-source fetch.
            _ = FetchConnectedStateAsync();
            return true;
        }
        catch (Exception ex)
        {
            // A failed auto-attempt is expected when OBS is closed, so it is logged at Information
            // level and sets no ErrorMessage.
            _log.LogInformation(ex, "Auto-connect to OBS failed (OBS may not be running)");
            ConnectionState = ObsConnectionState.Disconnected;
            DisconnectedScreen = ObsDisconnectedScreen.AutoConnectFailed;
            return false;
        }
    }
    private void StartAutoConnectWatcher()
    {
        // This is idempotent, so at most one watcher timer exists. It is never started after
        // Dispose.
        if (_isDisposed || _autoConnectWatcherTimer is not null)
            return;

        // The first tick fires one interval after start, then repeats every interval (15 s). Ticks
        // keep firing while an attempt runs, which is why RunWatcherConnectAttemptAsync guards
        // against overlap.
        _autoConnectWatcherTimer = new Timer(OnAutoConnectWatcherTick, null, AutoConnectWatcherInterval, AutoConnectWatcherInterval);
        _log.LogInformation("OBS auto-connect watcher started");
    }

    private void StopAutoConnectWatcher()
    {
        _autoConnectWatcherTimer?.Dispose();
        _autoConnectWatcherTimer = null;
    }

    private void OnAutoConnectWatcherTick(object? state)
    {
        // No connect is tried unless a process with this name is running, which keeps idle ticks
        // cheap.
        if (!_processQuery.IsProcessRunning("obs64"))
            return;

        // Timer callbacks run on a thread-pool thread. The process check stays on that thread, but
        // the connect attempt touches bound properties, so it is queued onto the UI dispatcher
        // captured in the constructor.
        _dispatcherQueue.TryEnqueue(() => _ = RunWatcherConnectAttemptAsync());
    }

    private async Task RunWatcherConnectAttemptAsync()
    {
        // Every condition is checked again on the UI thread because state can change between the
        // tick and the dispatch. The in-flight flag stops a second tick from starting an
        // overlapping attempt while a slow connect is still awaiting.
        if (_isDisposed || !AutoConnect || !_hasConnectedBefore || ConnectionState != ObsConnectionState.Disconnected || _isWatcherAttemptInFlight)
            return;

        // Once the page already shows the auto-connect-failed screen, later retries stay silent
        // rather than flashing the Connecting state every 15 seconds.
        var showConnectingState = DisconnectedScreen != ObsDisconnectedScreen.AutoConnectFailed;
        _isWatcherAttemptInFlight = true;
        try
        {
            // A successful attempt stops the timer. After a failure, StartAutoConnectWatcher does
            // nothing while the timer still exists, so it only restarts a watcher that was stopped
            // in the meantime.
            if (await AttemptAutoConnectAsync(showConnectingState))
                StopAutoConnectWatcher();
            else if (AutoConnect)
                StartAutoConnectWatcher();
        }
        finally
        {
            _isWatcherAttemptInFlight = false;
        }
    }

    /// <summary>
    /// Fetches OBS version + audio source count after a successful connect, isolating the two requests so a failure
    /// in one doesn't hide the other.
    /// </summary>
    private async Task FetchConnectedStateAsync()
    {
        if (_isDisposed)
            return;
        try
        {
            var versionResponse = await _obsService.CallAsync<System.Text.Json.Nodes.JsonObject>("GetVersion");
            // Disposal can happen while the request is awaited, so the flag is checked again after
            // each await before any property is set.
            if (_isDisposed)
                return;
            // A missing or null "obsVersion" field leaves the version empty rather than throwing.
            ObsVersion = versionResponse?["obsVersion"]?.GetValue<string>() ?? string.Empty;
        }
        catch (Exception ex)
        {
            // Version display is cosmetic - log at debug and leave ObsVersion empty.
            if (!_isDisposed)
                _log.LogDebug(ex, "Could not fetch OBS version");
        }

        if (_isDisposed)
            return;

        try
        {
            var mixer = await _dataService.FetchMixerAsync();
            if (_isDisposed)
                return;
            // AudioSourceCount stays at -1 until this succeeds. The -1 marks "not known yet",
            // distinct from a real count of zero.
            AudioSourceCount = mixer.Count;
        }
        catch (Exception ex)
        {
            // Source count is cosmetic - any failure (including a disconnect racing the fetch) is logged at
            // debug rather than surfaced to the user.
            if (!_isDisposed)
                _log.LogDebug(ex, "Could not fetch audio source count");
        }
    }

    /// <summary>
    /// Reads the current audio state from OBS and saves a backup to the managed backup folder. On any error,
    /// surfaces it via <see cref="ErrorMessage"/>.
    /// </summary>
    public async Task SaveBackupAsync()
    {
        try
        {
            var backup = await _backupService.CreateBackupAsync(Host);
            await _backupService.PopulateProvenanceAsync(backup, false);
            await _backupService.SaveBackupToManagedFolderAsync(backup);
            // The list is refreshed only after the save succeeds. On failure the message is shown
            // and the list is left as it was.
            RefreshBackupList();
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Error saving OBS backup");
            ErrorMessage = ex.Message;
        }
    }

    /// <summary>
    /// Renames a backup through the backup list service. The list then re-reads from disk so the change shows up.
    /// </summary>
    public void RenameBackup(BackupEntry entry, string newName)
    {
        try
        {
            _backupListService.RenameBackup(entry.FilePath, newName);
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Error renaming OBS backup {Path}", entry.FilePath);
        }
        finally
        {
            // The same applies to rename. A failure is only logged, with no ErrorMessage.
            RefreshBackupList();
        }
    }

    /// <summary>
    /// Loads the backup at the given path, compares it with the live OBS state, and shows the resulting diff preview.
    /// </summary>
    public async Task StartRestoreFromPath(string filePath)
    {
        CurrentRestorePhase = ObsRestorePhase.Computing;
        ErrorMessage = null;

        try
        {
            var backup = await _backupService.LoadBackupFromPathAsync(filePath);

            var (liveSlots, liveMixer, availableScenes) = await _dataService.FetchSlotsAndMixerAsync();

            var slotDiff = _restoreService.ComputeSlotDiff(backup.Slots, liveSlots);
            // The source names saved in the backup's slots are passed to the mixer diff as its
            // exclusion list. Null or empty names are dropped, and the ! only tells the compiler
            // the names left are non-null.
            var manuallyExcluded = backup.Slots
                .Select(s => s.SourceName)
                .Where(n => !string.IsNullOrEmpty(n))
                .Select(n => n!)
                .ToList();

            var mixerDiff = _restoreService.ComputeMixerDiff(backup.Mixer, liveMixer, manuallyExcluded);
            var backupName = Path.GetFileName(filePath);

            ActiveRestoreViewModel = new RestoreViewModel(
                _restoreService,
                _localizationManager,
                backupName,
                backup.SavedAt,
                slotDiff,
                mixerDiff,
                availableScenes,
                onClose: () => CancelRestoreCommand.Execute(null));
            // This subscription must be removed in CancelRestore or CompleteRestore. Both do so
            // before clearing ActiveRestoreViewModel.
            ActiveRestoreViewModel.PropertyChanged += OnRestoreViewModelPropertyChanged;

            CurrentRestorePhase = ObsRestorePhase.DiffPreview;
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Error loading OBS backup from {Path}", filePath);
            // A blank exception message falls back to a localized generic error.
            ErrorMessage = string.IsNullOrWhiteSpace(ex.Message) ? _localizationManager.Get("Obs_Restore_ErrorFallback") : ex.Message;
            // On any failure the page returns to Normal, so a restore view model that was already
            // built is never left showing.
            CurrentRestorePhase = ObsRestorePhase.Normal;
        }
    }

    private void OnRestoreViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (sender is not RestoreViewModel vm) return;

        // Only the transitions to true matter here. The phase never moves back from Applying
        // through this handler.
        if (e.PropertyName == nameof(RestoreViewModel.IsApplying) && vm.IsApplying)
            CurrentRestorePhase = ObsRestorePhase.Applying;

        if (e.PropertyName == nameof(RestoreViewModel.IsComplete) && vm.IsComplete)
        {
            CurrentRestorePhase = ObsRestorePhase.Complete;
            // Completing a restore ends the pending restore decision. Unloading the page ends it
            // too.
            _restoreDecision.EndRestoreDecision();
        }
    }

    /// <summary>
    /// Called by the page when it is unloaded: ends any pending restore decision.
    /// </summary>
    public void OnPageUnloaded()
    {
        _restoreDecision.EndRestoreDecision();
    }

    public void RefreshBackupList()
    {
        // BackupEntries is the source, and every refresh rebuilds it fully from the service. Each
        // Clear and Add also raises the HasBackups notifications wired in the constructor.
        BackupEntries.Clear();
        foreach (var entry in _backupListService.GetBackupEntries())
            BackupEntries.Add(entry);
        // Re-run the active filter over the new source list (it owns the visible collection; see ApplyBackupFilter).
        ApplyBackupFilter();
    }

    /// <summary>
    /// Fired by <see cref="IObsWebSocketService"/> once an established session drops. Flips the page to its
    /// disconnected state and, with auto-connect on, starts watching for OBS again.
    /// </summary>
    private void OnConnectionClosed(object? sender, EventArgs e)
    {
        if (_isDisposed)
            return;

        // The service may raise this event off the UI thread. Disposal is checked both before
        // queuing and inside the callback, because Dispose can run between the two.
        _dispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
                return;

            ConnectionState = ObsConnectionState.Disconnected;
            // A dropped session goes back to the FirstTime screen, not AutoConnectFailed. This
            // means the first watcher retry shows the Connecting state.
            DisconnectedScreen = ObsDisconnectedScreen.FirstTime;

            if (AutoConnect)
                StartAutoConnectWatcher();
        });
    }

    /// <summary>
    /// Fired by <see cref="ObsAutoBackupService"/> when its state changes. Forwards to the
    /// bound properties so <see cref="AutoBackupStatusText"/> and <see cref="AutoBackupFolder"/> re-read.
    /// </summary>
    private void OnAutoBackupStateChanged(object? sender, EventArgs e)
    {
        if (_isDisposed)
            return;

        // The property notifications are marshalled to the UI thread because the auto-backup
        // service may raise this event from another thread.
        _dispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
                return;

            OnPropertyChanged(nameof(AutoBackupStatusText));
            OnPropertyChanged(nameof(AutoBackupFolder));
        });
    }

    /// <summary>Fired by <see cref="ObsAutoBackupService"/> after a backup is written - refresh the list on the page.</summary>
    private void OnAutoBackupWritten(object? sender, EventArgs e)
    {
        if (_isDisposed)
            return;

        _dispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
                return;
            RefreshBackupList();
        });
    }

    /// <summary>Raised on the UI thread when the auto-backup service reports its first activation.</summary>
    public event EventHandler? AutoBackupFirstActivated;

    /// <summary>
    /// Fired by <see cref="ObsAutoBackupService"/> on its first activation; forwarded to
    /// <see cref="AutoBackupFirstActivated"/> on the UI thread.
    /// </summary>
    private void OnAutoBackupFirstActivation(object? sender, EventArgs e)
    {
        if (_isDisposed)
            return;

        _dispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
                return;
            // Subscribers always receive this event on the UI thread.
            AutoBackupFirstActivated?.Invoke(this, EventArgs.Empty);
        });
    }

    public void Dispose()
    {
        // The flag is set first so that dispatcher callbacks and awaits already queued see it and
        // stop without touching the page.
        _isDisposed = true;
        StopAutoConnectWatcher();
        _pendingUpdate.PendingVersionChanged -= OnPendingUpdateVersionChanged;
        _obsService.ConnectionClosed -= OnConnectionClosed;
        _autoBackupService.StateChanged -= OnAutoBackupStateChanged;
        _autoBackupService.BackupWritten -= OnAutoBackupWritten;
        _autoBackupService.FirstActivation -= OnAutoBackupFirstActivation;
    }

    partial void OnAutoConnectChanged(bool value)
    {
        _settings.Set(WaveLinkSettings.ObsAutoConnect, value);

        // Turning auto-connect on starts watching only if a connection has succeeded before and
        // the page is currently disconnected. Turning it off always stops the watcher.
        if (value && _hasConnectedBefore && ConnectionState == ObsConnectionState.Disconnected)
            StartAutoConnectWatcher();
        else if (!value)
            StopAutoConnectWatcher();
    }
}
