using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.IAudioPolicyConfigAPI;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.Logging;
using Microsoft.Windows.AppLifecycle;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Services.AppRouting;

/// <summary>
/// Service responsible for managing the routing of application audio to specific audio inputs.
/// Handles the logic of which applications should be routed to which inputs and when routing
/// should be applied or removed based on application state changes.
/// </summary>
internal class AudioAppRoutingService : IAudioAppRouting, IInitializable, IDisposable
{
    private readonly IAudioDeviceManager _deviceManager;
    private readonly IAudioMixer _audioMixer;
    private readonly IWindowWatcher _windowWatcher;
    private readonly IAudioSessionsObserverService _audioSessionsObserver;
    private readonly IAudioPolicyConfig _audioPolicyConfig;
    private readonly ILogger<AudioAppRoutingService> _log;
    private readonly ISettingsService _settingsService;
    private readonly IInstalledApplications _installedApplications;
    private readonly IBlacklistProvider _blacklistProvider;
    private readonly IAppGroupingProvider _appGroupingProvider;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ITaskWrapper _taskWrapper;
    private readonly TimeProvider _timeProvider;
    private readonly TimeSpan _maxRefreshInterval = TimeSpan.FromMinutes(1);
    private readonly Lock _sessionEventsLock = new();
    private readonly Lock _foregroundWindowEventsLock = new();
    private readonly ObservableCollection<AudioAppModel> _applications = [];
    private ConcurrentDictionary<AudioAppModel, byte> _appsQueuedForDeviceReset = [];
    private readonly ConcurrentDictionary<IVirtualAudioInputModel, PropertyChangedEventHandler> _inputAvailabilitySubscriptions = [];
    private uint? _lastForegroundProcessId;
    private DateTimeOffset? _lastRefreshTime;
    private Task? _refreshTask;
    private int _sessionEventsGeneration;
    private bool _isSessionsChangedSubscribed;
    private int _foregroundWindowEventsGeneration;
    private bool _isForegroundWindowChangedSubscribed;
    private bool _hasInitialized;

    private readonly ResumeRetryHelper _repinRetry;

    public AudioAppRoutingService(IAudioDeviceManager deviceManager,
        IAudioSessionsObserverService audioSessionObserver,
        IAudioPolicyConfig audioPolicyConfig,
        IAudioMixer audioMixer,
        IWindowWatcher windowWatcher,
        IInstalledApplications installedApplications,
        IBlacklistProvider blacklistProvider,
        IAppGroupingProvider appGroupingProvider,
        ILogger<AudioAppRoutingService> log,
        IDispatcherQueueWrapper dispatcherQueue,
        ITaskWrapper taskWrapper,
        TimeProvider timeProvider,
        ISettingsService settingsService)
    {
        _installedApplications = installedApplications;
        _blacklistProvider = blacklistProvider;
        _appGroupingProvider = appGroupingProvider;
        _dispatcherQueue = dispatcherQueue;
        _taskWrapper = taskWrapper;
        _timeProvider = timeProvider;
        _deviceManager = deviceManager;
        _audioMixer = audioMixer;
        _windowWatcher = windowWatcher;
        _audioSessionsObserver = audioSessionObserver;
        _audioPolicyConfig = audioPolicyConfig;
        _log = log;
        _settingsService = settingsService;
        // Retries the re-pin up to 5 times with a 2 second interval before giving up.
        _repinRetry = new ResumeRetryHelper(5, TimeSpan.FromSeconds(2), "app routing re-pin", log);
        Applications = new ReadOnlyObservableCollection<AudioAppModel>(_applications);
    }

    /// <summary>
    /// Gets the collection of applications tracked by the application manager.
    /// This collection contains all audio applications that have been detected on the system and occasionally filtered to show known apps.
    /// For routed application, you should use the GetAllRoutedApplications here or the IAudioMixer.
    /// </summary>
    public ReadOnlyObservableCollection<AudioAppModel> Applications { get; }

    public AudioAppModel? LastForegroundApp { get; private set; }
    public event EventHandler? LastForegroundAppChanged;

    public Task InitializeAsync(AppActivationArguments args)
    {
        return InitializeAsync(args, CancellationToken.None);
    }

    public async Task InitializeAsync(AppActivationArguments args, CancellationToken ct)
    {
        ct.ThrowIfCancellationRequested();

        LoadAppsQueuedForDeviceReset();

        _audioMixer.AudioMixChanged += OnConfigurationLoaded;
        _deviceManager.AudioDeviceStateUpdated += OnAudioDeviceStateUpdated;

        try
        {
            await LoadAllApplications();
            ct.ThrowIfCancellationRequested();
        }
        catch
        {
            _audioMixer.AudioMixChanged -= OnConfigurationLoaded;
            _deviceManager.AudioDeviceStateUpdated -= OnAudioDeviceStateUpdated;
            throw;
        }

        // Register for audio session changes (global subscription, filtering done in handler)
        if (_audioSessionsObserver.Sessions is INotifyCollectionChanged sessions)
        {
            sessions.CollectionChanged += OnAudioSessionListChanged;
        }

        // Foreground tracking starts once; later initializations after teardown rely on an
        // explicit resume.
        if (!_hasInitialized)
        {
            _hasInitialized = true;
            await ResumeForegroundAppUpdatesAsync();
        }
    }

    private void OnAudioSessionListChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // The generation is read before any filtering so the queued add can be dropped if session
        // updates were unsubscribed or resubscribed in between; each subscribe or unsubscribe
        // increments it.
        var sessionEventsGeneration = Volatile.Read(ref _sessionEventsGeneration);
        if (e.Action != NotifyCollectionChangedAction.Add)
        {
            return;
        }

        if (e.NewItems is null)
        {
            return;
        }

        var appsToAdd = new List<AudioAppModel>();
        foreach (var newItem in e.NewItems.OfType<IAudioDeviceSession>())
        {
            if (newItem is null)
            {
                continue;
            }

            // Resolve to main app instead of child process for explicit tracking
            var resolvedAppInfo = ResolveToMainApp(newItem.AppInfo);

            // Runs before the duplicate check so sessions of already tracked apps are still
            // re-pinned.
            TryReapplyRoutingForNewSession(newItem, resolvedAppInfo);

            // An app is skipped when it matches or shares a group with a tracked app or one
            // already queued in this batch, so several sessions of one app in a single event add
            // only one entry.
            if (!Applications.Any(app => app.AppInfo.Matches(resolvedAppInfo) ||
                                         _appGroupingProvider.BelongsToSameGroup(app.AppInfo, resolvedAppInfo)) &&
                !appsToAdd.Any(app => app.AppInfo.Matches(resolvedAppInfo) ||
                                      _appGroupingProvider.BelongsToSameGroup(app.AppInfo, resolvedAppInfo)))
            {
                appsToAdd.Add(new AudioAppModel(resolvedAppInfo, newItem.State));
            }
        }

        if (appsToAdd.Count <= 0)
        {
            return;
        }
        _log.LogDebug("Detected {Count} new audio app(s), keeping in memory for selection: {Apps}",
            appsToAdd.Count,
            string.Join(", ", appsToAdd.Select(a => a.AppInfo.DisplayName)));

        _dispatcherQueue.TryEnqueue(() =>
        {
            // A changed generation means the service was torn down or resubscribed after this
            // event was raised, so the stale batch is discarded instead of repopulating a cleared
            // list.
            if (sessionEventsGeneration != Volatile.Read(ref _sessionEventsGeneration))
            {
                return;
            }

            _applications.AddRange(appsToAdd);
        });
    }

    public void Dispose()
    {
        if (_audioSessionsObserver.Sessions is INotifyCollectionChanged sessions)
        {
            sessions.CollectionChanged -= OnAudioSessionListChanged;
        }
        _audioMixer.AudioMixChanged -= OnConfigurationLoaded;
        UnsubscribeFromSessionUpdates();
        UnsubscribeAllInputAvailability();
        _deviceManager.AudioDeviceStateUpdated -= OnAudioDeviceStateUpdated;
        UnsubscribeFromForegroundWindowUpdates();
        _repinRetry.Dispose();

        _dispatcherQueue.TryEnqueue(() =>
        {
            _windowWatcher.Stop();
        });
    }

    public async Task TeardownForRestartAsync()
    {
        _log.LogInformation("Tearing down AudioAppRoutingService for restart");

        if (_audioSessionsObserver.Sessions is INotifyCollectionChanged sessions)
        {
            sessions.CollectionChanged -= OnAudioSessionListChanged;
        }
        _audioMixer.AudioMixChanged -= OnConfigurationLoaded;
        UnsubscribeFromSessionUpdates();
        UnsubscribeAllInputAvailability();
        _deviceManager.AudioDeviceStateUpdated -= OnAudioDeviceStateUpdated;
        UnsubscribeFromForegroundWindowUpdates();
        _repinRetry.Dispose();
        // Awaited so no foreground update queued before teardown runs after the fields below are
        // reset.
        await StopForegroundWindowWatcherOnDispatcherAsync();
        // Saved before the clear so the pending resets survive the restart and reload in
        // InitializeAsync.
        SaveAppsQueuedForDeviceReset();
        _appsQueuedForDeviceReset.Clear();

        _dispatcherQueue.TryEnqueue(() =>
        {
            _applications.Clear();
        });

        LastForegroundApp = null;
        _lastForegroundProcessId = null;
        _lastRefreshTime = null;
        _refreshTask = null;
    }

    private void SubscribeToSessionUpdates()
    {
        using var _ = _sessionEventsLock.EnterScope();
        // Removing first keeps a repeated subscribe from attaching the handler twice, since the
        // service can be resumed after a teardown or reload.
        _audioSessionsObserver.SessionsChanged -= OnAudioSessionsChanged;
        _audioSessionsObserver.SessionsChanged += OnAudioSessionsChanged;
        _isSessionsChangedSubscribed = true;
        // Bumping the generation invalidates work queued under the previous subscription.
        Interlocked.Increment(ref _sessionEventsGeneration);
    }

    private void SubscribeToForegroundWindowUpdates()
    {
        using var _ = _foregroundWindowEventsLock.EnterScope();
        // Remove-then-add keeps at most one handler attached across repeated resumes.
        _windowWatcher.ForegroundWindowChanged -= OnForegroundWindowChanged;
        _windowWatcher.ForegroundWindowChanged += OnForegroundWindowChanged;
        _isForegroundWindowChangedSubscribed = true;
        Interlocked.Increment(ref _foregroundWindowEventsGeneration);
    }

    private void UnsubscribeFromForegroundWindowUpdates()
    {
        using var _ = _foregroundWindowEventsLock.EnterScope();
        _windowWatcher.ForegroundWindowChanged -= OnForegroundWindowChanged;
        _isForegroundWindowChangedSubscribed = false;
        Interlocked.Increment(ref _foregroundWindowEventsGeneration);
    }

    private void UnsubscribeFromSessionUpdates()
    {
        using var _ = _sessionEventsLock.EnterScope();
        _audioSessionsObserver.SessionsChanged -= OnAudioSessionsChanged;
        _isSessionsChangedSubscribed = false;
        Interlocked.Increment(ref _sessionEventsGeneration);
    }

    public async Task ResumeForegroundAppUpdatesAsync()
    {
        SubscribeToSessionUpdates();
        SubscribeToForegroundWindowUpdates();

        if (_windowWatcher.CurrentForeground is { } newForegroundWindow)
        {
            UpdateForegroundProcessSessionState(newForegroundWindow);
            return;
        }

        await _windowWatcher.FlushPendingAsync();

        if (_windowWatcher.CurrentForeground is { } newForegroundWindowAfterFlush)
        {
            UpdateForegroundProcessSessionState(newForegroundWindowAfterFlush);
        }
    }

    // waits for any remaining foreground updates to be processed before returning, then stops the watcher on the dispatcher thread
    private async Task StopForegroundWindowWatcherOnDispatcherAsync()
    {
        await _windowWatcher.FlushPendingAsync();
        _dispatcherQueue.TryEnqueue(() =>
        {
            _windowWatcher.Stop();
        });
    }

    public void OnConfigurationLoaded(object? sender, IAudioMixCollectionChangedEventArgs eventArgs)
    {
        if (eventArgs is not AudioInputCollectionChangedEventArgs inputArgs)
        {
            return;
        }

        if (inputArgs.Action == CollectionAction.Add)
        {
            foreach (var input in inputArgs.Items.OfType<IVirtualAudioInputModel>())
            {
                EnsureInputAvailabilitySubscription(input);
            }

            return;
        }

        if (inputArgs.Action != CollectionAction.Reload)
        {
            return;
        }

        // Unsubscribe from previous audio monitor session events to prevent
        // subscription leaks on repeated audio mixer reloads.
        UnsubscribeAllInputAvailability();
        var foundSessionWithUnavailableDevice = false;

        foreach (var input in _audioMixer.Inputs.OfType<IVirtualAudioInputModel>())
        {
            EnsureInputAvailabilitySubscription(input);

            // Without a resolved device the pin is skipped; the PropertyChanged subscription made
            // above re-pins once the device appears.
            var inputHasRealDevice = input.AudioDeviceModel is not null;
            if (!inputHasRealDevice)
            {
                _log.LogWarning(
                    "Skipping audio-routing pin for input '{InputId}': underlying IIOAudioDevice not resolved. Routing will be re-applied via PropertyChanged when a matching audio device becomes available.",
                    input.InputId);
            }

            foreach (var audioSession in input.AudioSessions)
            {
                // Get the current state of this specific app from all sessions
                var current = _audioSessionsObserver.GetSessionsSnapshot()
                    .Where(session => MatchesAudioSession(audioSession.AppInfo, session))
                    .ToList();

                foreach (var session in current)
                {
                    audioSession.State = session.State;

                    // Only a Rejected pin counts as a failure; NotApplicable means there is no
                    // policy entry yet and is left to later session events.
                    if (inputHasRealDevice && _audioPolicyConfig.SetPersistedDefaultAudioEndpoint(session.ProcessId, input.DeviceId) == AudioEndpointPinResult.Rejected)
                    {
                        foundSessionWithUnavailableDevice = true;
                    }
                }

                // Stays true when the input has no device, because the out value is only produced
                // by the restore path.
                var deferAllAssignedProcesses = true;
                var isApplicationActive = inputHasRealDevice
                    ? RestoreRoutingForRunningProcesses(audioSession.AppInfo, input.DeviceId, out deferAllAssignedProcesses)
                    : IsAnyProcessRunning(audioSession.AppInfo);

                if (!deferAllAssignedProcesses)
                {
                    foundSessionWithUnavailableDevice = true;
                }

                // if no sessions found but a process of the app is running, mark it as inactive
                if (current.Count == 0 && isApplicationActive)
                {
                    audioSession.State = AudioSessionState.AudioSessionStateInactive;
                }
            }
        }

        if (foundSessionWithUnavailableDevice)
        {
            SchedulePinRetry();
        }

        // Session change handling is resumed only after the reload has pinned and restored state
        // for every input.
        SubscribeToSessionUpdates();
    }

    /// <summary>
    /// Re-applies routing for a newly spawned audio session when its process is already assigned
    /// to a source that is currently mixed in the audio mixer. Without this, apps routed during a
    /// previous session only see the redirection on their next process restart.
    /// </summary>
    /// <param name="session">The newly added audio session.</param>
    /// <param name="resolvedAppInfo">The session's app info, resolved to its main application.</param>
    private void TryReapplyRoutingForNewSession(IAudioDeviceSession session, AppInfo resolvedAppInfo)
    {
        var audioInput = _audioMixer.Inputs
            .OfType<IVirtualAudioInputModel>()
            .FirstOrDefault(input => input.AudioSessions
                .Any(audioSession => MatchesAudioSession(audioSession.AppInfo, session)));

        if (audioInput is null)
        {
            return;
        }

        var processId = session.ProcessId;
        var deviceId = audioInput.DeviceId;
        var appName = resolvedAppInfo.DisplayName;

        _taskWrapper.Run(() =>
        {
            try
            {
                switch (_audioPolicyConfig.SetPersistedDefaultAudioEndpoint(processId, deviceId))
                {
                    case AudioEndpointPinResult.Applied:
                        _log.LogInformation("Re-routed new audio session for '{AppName}' (PID: {Pid}) to assigned input endpoint {DeviceId}", appName, processId, deviceId);
                        break;
                    case AudioEndpointPinResult.NotApplicable:
                        _log.LogDebug("No audio policy entry for '{AppName}' (PID: {Pid}); nothing to re-route.", appName, processId);
                        break;
                    default:
                        _log.LogWarning("Windows rejected re-routing the new audio session for '{AppName}' (PID: {Pid}) to endpoint {DeviceId}", appName, processId, deviceId);
                        break;
                }
            }
            catch (Exception e)
            {
                _log.LogWarning(e, "Failed to re-route new audio session for '{AppName}' (PID: {Pid})", appName, processId);
            }
        });
    }

    /// <summary>
    /// Best-effort: enumerate currently-running processes whose name matches the app and re-apply
    /// the given input's endpoint pin to each of them.
    /// </summary>
    /// <param name="appInfo">App to restore routing for.</param>
    /// <param name="deviceId">Device ID of the input to pin its processes to.</param>
    /// <param name="allPinned">Set to <see langword="false"/> when a pin was rejected by Windows or failed.</param>
    /// <returns><see langword="false"/> when no process name is available, the processes could not be enumerated
    /// or none are running; otherwise <see langword="true"/>.</returns>
    private bool RestoreRoutingForRunningProcesses(AppInfo appInfo, string deviceId, out bool allPinned)
    {
        allPinned = true;

        if (appInfo.ProcessName is not { Length: > 0 } processName)
        {
            _log.LogDebug("Cannot restore routing for app '{AppName}': no process name available", appInfo.DisplayName);
            return false;
        }

        Process[] processes;
        try
        {
            processes = Process.GetProcessesByName(processName);
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Failed to enumerate processes for app '{AppName}' (process: {ProcessName})", appInfo.DisplayName, processName);
            return false;
        }

        if (processes.Length == 0)
        {
            _log.LogDebug("No running processes found for app '{AppName}' (process: {ProcessName}) — routing will be applied when the app starts", appInfo.DisplayName, processName);
            return false;
        }

        var notYetPinned = 0;
        foreach (var process in processes)
        {
            using (process)
            {
                try
                {
                    switch (_audioPolicyConfig.SetPersistedDefaultAudioEndpoint((uint)process.Id, deviceId))
                    {
                        case AudioEndpointPinResult.Applied:
                            _log.LogInformation("Restored routing for process '{ProcessName}' (PID: {Pid}) to endpoint {DeviceId}", processName, process.Id, deviceId);
                            break;
                        case AudioEndpointPinResult.NotApplicable:
                            notYetPinned++;
                            break;
                        default:
                            allPinned = false;
                            _log.LogWarning("Windows rejected the routing for process '{ProcessName}' (PID: {Pid}) to endpoint {DeviceId}", processName, process.Id, deviceId);
                            break;
                    }
                }
                catch (Exception e)
                {
                    allPinned = false;
                    _log.LogWarning(e, "Failed to restore routing for process '{ProcessName}' (PID: {Pid})", processName, process.Id);
                }
            }
        }

        if (notYetPinned > 0)
        {
            _log.LogDebug("{Count} of {Total} '{ProcessName}' processes have no audio policy entry and were skipped.",
            notYetPinned, processes.Length, processName);
        }

        return true;
    }

    private void EnsureInputAvailabilitySubscription(IVirtualAudioInputModel input)
    {
        // The lambda captures the input so the handler knows which input changed; the stored
        // delegate is the one removed later.
        PropertyChangedEventHandler onInputPropertyChanged = (_, args) => OnInputPropertyChanged(input, args);
        // TryAdd makes subscription idempotent; Add and Reload may both reach the same input and
        // must not attach twice.
        if (_inputAvailabilitySubscriptions.TryAdd(input, onInputPropertyChanged))
        {
            input.PropertyChanged += onInputPropertyChanged;
        }
    }

    private void OnInputPropertyChanged(IVirtualAudioInputModel input, PropertyChangedEventArgs args)
    {
        // A null or empty property name signals that all properties changed, so it is treated like
        // a device change.
        if (args.PropertyName is not (null or "" or nameof(IVirtualAudioInputModel.AudioDeviceModel)))
        {
            return;
        }

        if (input.AudioDeviceModel is null)
        {
            return;
        }

        // Re-pin every assigned source, not only ones that have already produced sessions.
        _taskWrapper.Run(() => RepinAllAssignedSessionsForInput(input));
    }

    /// <summary>
    /// Best-effort: pin each assigned app's audio session to <paramref name="input"/>'s
    /// endpoint now that its underlying audio device has resolved.
    /// </summary>
    private void RepinAllAssignedSessionsForInput(IVirtualAudioInputModel input)
    {
        if (TryRepinAllAssignedSessionsForInput(input))
        {
            return;
        }

        // Any input that is not settled starts the shared retry, which then re-pins all inputs
        // rather than only this one.
        SchedulePinRetry();
    }

    private void SchedulePinRetry()
    {
        // The retry repeats TryRepinAllInputs up to 5 times, 2 seconds apart, until it returns
        // true, then logs the warning.
        _repinRetry.Start(
            () => Task.FromResult(TryRepinAllInputs()),
            null,
            () => _log.LogWarning(
                "Re-pinning assigned sessions kept failing; those apps stay on the Windows default output until they are restarted."));
    }

    private bool TryRepinAllInputs()
    {
        var allSettled = true;
        foreach (var input in _audioMixer.Inputs.OfType<IVirtualAudioInputModel>())
        {
            if (!TryRepinAllAssignedSessionsForInput(input))
            {
                allSettled = false;
            }
        }

        return allSettled;
    }

    private bool TryRepinAllAssignedSessionsForInput(IVirtualAudioInputModel input)
    {
        try
        {
            // An input without a device counts as settled so it never holds up the retry; its
            // PropertyChanged handler covers it later.
            if (input.AudioDeviceModel is not { } audioDevice)
            {
                return true;
            }

            var endpointId = audioDevice.EndpointId;

            // Pinning to an endpoint that is not active yet returns false so the retry tries again
            // once the device comes up.
            if (audioDevice.DeviceState != DEVICE_STATE.DEVICE_STATE_ACTIVE)
            {
                _log.LogDebug(
                    "Input '{InputId}' endpoint {DeviceId} is {DeviceState}, not active yet. Deferring the re-pin.",
                    input.InputId,
                    endpointId,
                    audioDevice.DeviceState
                );
                return false;
            }

            _log.LogInformation(
                "Input '{InputId}' IIOAudioDevice resolved (endpoint: {DeviceId}). Re-pinning all assigned audio sessions.",
                input.InputId,
                endpointId
            );

            var allPinned = true;
            // Copied to a list because the input's sessions can change while pins are being
            // applied.
            foreach (var audioSession in input.AudioSessions.ToList())
            {
                var matchingSessions = _audioSessionsObserver.GetSessionsSnapshot()
                    .Where(session => MatchesAudioSession(audioSession.AppInfo, session))
                    .ToList();

                foreach (var session in matchingSessions)
                {
                    try
                    {
                        switch (_audioPolicyConfig.SetPersistedDefaultAudioEndpoint(session.ProcessId, endpointId, true))
                        {
                            case AudioEndpointPinResult.Applied:
                                _log.LogInformation(
                                    "Deferred re-pin for '{AppName}' (PID: {Pid}) to endpoint {DeviceId} on input '{InputId}'",
                                    audioSession.AppInfo.DisplayName, session.ProcessId, endpointId, input.InputId);
                                break;
                            case AudioEndpointPinResult.NotApplicable:
                                _log.LogDebug(
                                    "No audio policy entry for '{AppName}' (PID: {Pid}); nothing to re-pin.",
                                    audioSession.AppInfo.DisplayName, session.ProcessId);
                                break;
                            default:
                                allPinned = false;
                                _log.LogWarning(
                                    "Deferred re-pin for '{AppName}' (PID: {Pid}) was rejected by Windows; will retry.",
                                    audioSession.AppInfo.DisplayName, session.ProcessId);
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        allPinned = false;
                        _log.LogWarning(e, "Failed deferred re-pin for '{AppName}' (PID: {Pid})", audioSession.AppInfo.DisplayName, session.ProcessId);
                    }
                }

                // Also pins processes that have no audio session yet, so an assigned app is routed
                // before it plays anything.
                RestoreRoutingForRunningProcesses(audioSession.AppInfo, endpointId, out var isAppFullyPinned);
                if (!isAppFullyPinned)
                {
                    allPinned = false;
                }
            }

            return allPinned;
        }
        catch (Exception e)
        {
            _log.LogError(e, "Failed to re-pin assigned sessions for input '{InputId}' after IIOAudioDevice resolved", input.InputId);
            return false;
        }
    }

    /// <summary>
    /// Checks whether any process with the same process name as the given app is currently running.
    /// Used as a fallback when no IAudioSession has been created yet for a newly assigned app.
    /// </summary>
    /// <param name="appInfo">The application to check.</param>
    private bool IsAnyProcessRunning(AppInfo appInfo)
    {
        if (appInfo.ProcessName is not { Length: > 0 } processName)
        {
            return false;
        }

        try
        {
            var processes = Process.GetProcessesByName(processName);
            try
            {
                return processes.Length > 0;
            }
            finally
            {
                foreach (var process in processes)
                {
                    process.Dispose();
                }
            }
        }
        catch (Exception e)
        {
            _log.LogWarning(e, "Failed to enumerate processes for app '{AppName}' (process: {ProcessName})", appInfo.DisplayName, processName);
            return false;
        }
    }

    private void UnsubscribeAllInputAvailability()
    {
        foreach (var (input, handler) in _inputAvailabilitySubscriptions)
        {
            input.PropertyChanged -= handler;
        }

        _inputAvailabilitySubscriptions.Clear();
    }

    private void OnAudioSessionsChanged(object? sender, EventArgs e)
    {
        // Captured on the raising thread so the background work can detect a later unsubscribe and
        // skip processing.
        var sessionEventsGeneration = Volatile.Read(ref _sessionEventsGeneration);
        _taskWrapper.Run( () =>
        {
            try
            {
                // Both checks are needed: the generation catches a resubscribe in between, the
                // flag catches a plain unsubscribe.
                if (sessionEventsGeneration != Volatile.Read(ref _sessionEventsGeneration) ||
                    !Volatile.Read(ref _isSessionsChangedSubscribed))
                {
                    return;
                }

                ProcessAudioSessionsChanged();
            }
            catch (Exception exception)
            {
                _log.LogError(exception, "Failed to process audio sessions changed");
            }
        });
    }

    private void ProcessAudioSessionsChanged()
    {
        var allSessions = _audioSessionsObserver.GetSessionsSnapshot();

        // Remove and update all new session apps
        var appSessionMatch = _appsQueuedForDeviceReset
            .SelectMany(app => allSessions,
                        (app, session) => new { App = app.Key, Session = session })
            .FirstOrDefault(pair => pair.Session is not null &&
                                    pair.App.AppInfo.Matches(pair.Session.AppInfo));

        if (appSessionMatch is not null)
        {
            // Endpoint clearing is skipped without a default output, but the app is still
            // dequeued, so its reset is not retried.
            if (_deviceManager.GetDefaultOutputDevice() is not null)
            {
                _log.LogInformation("Remove queued app from Volume Mixer: {appSessionMatch.App.AppInfo.DisplayName}", appSessionMatch.App.AppInfo.DisplayName);
                _audioPolicyConfig.ClearPersistedDefaultAudioEndpoint(appSessionMatch.Session.ProcessId);
            }
            _appsQueuedForDeviceReset.TryRemove(appSessionMatch.App, out _);
            // Persisted straight away so a restart does not re-reset an app that was already
            // cleared.
            SaveAppsQueuedForDeviceReset();
        }

        UpdateAllApplicationStates();

        var relevantInputs = _audioMixer.Inputs.OfType<IVirtualAudioInputModel>();

        foreach (var input in relevantInputs)
        {
            foreach (var audioSession in input.AudioSessions)
            {
                UpdateAudioAppState(audioSession, input);
            }
        }
    }

    /// <summary>
    /// Updates the state of all audio applications tracked by the service
    /// </summary>
    /// <remarks>
    /// This method checks all tracked applications to determine their current audio state based on
    /// all of their matching sessions. The state is set to active if any session is active, to inactive
    /// if any session is inactive, and to expired otherwise. It properly handles cases where child
    /// processes have sessions but the parent process has been assigned to the input instead.
    /// </remarks>
    private void UpdateAllApplicationStates()
    {
        var allSessions = _audioSessionsObserver.GetSessionsSnapshot();

        _dispatcherQueue.TryEnqueue(() =>
        {
            foreach (var audioApp in _applications)
            {
                // Find ALL sessions that match this app (handles child process mapping)
                var matchingSessions = allSessions
                    .Where(session => MatchesAudioSession(audioApp.AppInfo, session))
                    .ToList();

                // Determine state based on all matching sessions
                AudioSessionState newState;
                if (matchingSessions.Any(s => s.State == AudioSessionState.AudioSessionStateActive))
                {
                    newState = AudioSessionState.AudioSessionStateActive;
                }
                else if (matchingSessions.Any(s => s.State == AudioSessionState.AudioSessionStateInactive))
                {
                    newState = AudioSessionState.AudioSessionStateInactive;
                }
                else
                {
                    newState = AudioSessionState.AudioSessionStateExpired;
                }

                if (audioApp.State != newState)
                {
                    _log.LogDebug("Application state changed for {AppName}: {OldState} -> {NewState}",
                        audioApp.AppInfo.DisplayName, audioApp.State, newState);
                    audioApp.State = newState;
                }
            }
        });
    }

    private void UpdateAudioAppState(AudioAppModel audioApp, IAudioInputModel input)
    {
        // WaveCast sessions keep their state as set elsewhere; session snapshots do not drive
        // them.
        if (audioApp.IsWaveCastSession)
        {
            return; // Don't update state of wavecast sessions
        }

        // Find ALL matching sessions (handles child process mapping)
        var matchingSessions = _audioSessionsObserver.GetSessionsSnapshot()
            .Where(session => MatchesAudioSession(audioApp.AppInfo, session))
            .ToList();

        // Determine state based on observable session state
        AudioSessionState newState;

        // Unlike UpdateAllApplicationStates, inactive sessions count as expired here, so only an
        // active session keeps the app active.
        if (matchingSessions.Any(s => s.State.IsActive()))
        {
            newState = AudioSessionState.AudioSessionStateActive;
        }
        else
        {
            newState = AudioSessionState.AudioSessionStateExpired;
        }

        // Update state if changed
        var currentState = audioApp.State;
        if (currentState != newState)
        {
            _log.LogDebug("App state changed for {AppName}: {OldState} -> {NewState}",
                audioApp.AppInfo.DisplayName, audioApp.State, newState);
            audioApp.State = newState;
        }

        switch (newState)
        {
            // App is not active
            case AudioSessionState.AudioSessionStateExpired:
                // Was active before? Assume we just removed the last session.
                if (currentState.IsActive() && input.AudioDeviceModel is not null)
                {
                    RestoreRoutingForRunningProcesses(audioApp.AppInfo, input.DeviceId, out _);
                }
                break;
            // App is active but no media device model for the input exists, wait for it.
            case AudioSessionState.AudioSessionStateActive when input.AudioDeviceModel is null:
                _log.LogDebug("Skipping routing apply for '{AppName}': input '{InputId}' has no resolved IIOAudioDevice; will retry when device becomes available.",
            audioApp.AppInfo.DisplayName, input.InputId);
                break;
            // Else: app is active and has an input with a media device.
            case AudioSessionState.AudioSessionStateActive:
                foreach (var session in matchingSessions)
                {
                    // Already pinned to this input => nothing to do.
                    if (_audioPolicyConfig.GetPersistedDefaultAudioEndpoint(session.ProcessId) == input.DeviceId)
                    {
                        continue;
                    }

                    var result = _audioPolicyConfig.SetPersistedDefaultAudioEndpoint(session.ProcessId, input.DeviceId);
                    if (result != AudioEndpointPinResult.Rejected)
                    {
                        continue;
                    }

                    // A rejected pin would leave this session unpinned; retry later.
                    SchedulePinRetry();

                    // One scheduled retry re-pins everything, so the remaining sessions are left
                    // to it.
                    return;
                }
                break;
        }
    }

    public void AddAppToInput(AppInfo appInfo, IAudioInputModel audioInput)
    {
        if (audioInput is not IVirtualAudioInputModel virtualInput)
        {
            _log.LogInformation("Tried to add app into an input dedicated to an hardware device: {InputId}", audioInput.InputId);
            return;
        }

        // Resolve to main app instead of child process for explicit tracking
        appInfo = ResolveToMainApp(appInfo);

        // Capture LastForegroundApp BEFORE creating any new AudioAppModel to avoid race condition
        // where creating a new model could trigger an update to LastForegroundApp
        var foreground = LastForegroundApp;

        // If there is a currently running audio session of this app, take its state.
        var matchingSessions = _audioSessionsObserver.GetSessionsSnapshot()
            .Where(session => MatchesAudioSession(appInfo, session))
            .ToList();
        // Prefers an active session's state; otherwise the first match, so a paused app reads as
        // inactive rather than expired.
        var matchingSession = matchingSessions.FirstOrDefault(s => s.State.IsActive())
                              ?? matchingSessions.FirstOrDefault();

        // Check if the app is already in the AudioApplications collection
        var audioAppToAdd = Applications.FirstOrDefault(app => app.AppInfo.Matches(appInfo));

        if (audioAppToAdd is null)
        {
            // App not in collection
            _log.LogDebug("App not in collection, creating new entry for: {AppInfo}", appInfo);
            var initialState = matchingSession is not null
                ? matchingSession.State                                 // has session, use current state (potentially active)
                : foreground is not null && foreground.AppInfo.Matches(appInfo)
                    ? foreground.State                                  // app has focus but no session, take the foreground state
                    : AudioSessionState.AudioSessionStateExpired;       // no session and the app is not in focus

            // Create a new AudioAppModel and add it to the collection
            audioAppToAdd = new AudioAppModel(appInfo, initialState);
            // The model is added on the dispatcher but used right away below; the collection may
            // not contain it yet.
            _dispatcherQueue.TryEnqueue(() => _applications.Add(audioAppToAdd));
        }
        else
        {
            if (matchingSession is not null)
            {
                // App is in collection, adding
                _log.LogDebug("Adding app into input: {AppInfo}", appInfo);
                audioAppToAdd.State = matchingSession.State;
            }
            else if (foreground is not null && foreground.AppInfo.Matches(appInfo))
            {
                // App is in collection and in foreground (no audio session but it has focus)
                _log.LogDebug("Adding last foreground app into input: {AppInfo}", appInfo);
                audioAppToAdd.State = foreground.State;
            }
            else
            {
                // App is in collection, but has no session and no focus.
                _log.LogDebug("Adding app into input without active session (dormant app): {AppInfo}", appInfo);
                audioAppToAdd.State = AudioSessionState.AudioSessionStateExpired;
            }

            // Re-adding an app that was pending a routing reset cancels that reset, otherwise its
            // next session would be cleared.
            _appsQueuedForDeviceReset.TryRemove(audioAppToAdd, out _);
        }

        // Remove from current input (if needed)
        var currentInput = _audioMixer.Inputs
            .OfType<IVirtualAudioInputModel>()
            .FirstOrDefault(obj => obj.AudioSessions.Any(audioSession => audioSession.AppInfo.Matches(audioAppToAdd.AppInfo)));

        if (currentInput is not null)
        {
            // An app belongs to at most one input, so it is taken out of any current input before
            // being added.
            RemoveAppFromInput(audioAppToAdd.AppInfo, currentInput);
        }

        // A false result means the input did not take the app, so routing and the foreground event
        // are skipped.
        if (!virtualInput.AddAudioSession(audioAppToAdd))
        {
            return;
        }

        ApplyRoutingToMatchingSessions(audioAppToAdd.AppInfo, audioInput);

        if (LastForegroundApp is not null && LastForegroundApp.AppInfo.Matches(audioAppToAdd.AppInfo))
        {
            LastForegroundAppChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private void ApplyRoutingToMatchingSessions(AppInfo appInfo, IAudioInputModel audioInput)
    {
        // Find ALL matching sessions (handles child process mapping)
        var matchingSessions = _audioSessionsObserver.GetSessionsSnapshot()
            .Where(session => MatchesAudioSession(appInfo, session))
            .ToList();

        if (matchingSessions.Count == 0)
        {
            _log.LogDebug("No active sessions found for app {DisplayName}, routing will be applied when app starts", appInfo.DisplayName);
            return;
        }

        // Pin directly only when the input's audio device is active and every pin succeeds; otherwise retry later.
        var inputDevice = _deviceManager.GetAudioDeviceFromInputId(audioInput.DeviceId);
        // The pins run only when the device is active; short-circuiting skips them on an inactive
        // device and the retry does the work instead.
        if (inputDevice?.DeviceState == DEVICE_STATE.DEVICE_STATE_ACTIVE && MatchingSessionsAreFullyPinned())
        {
            return;
        }

        SchedulePinRetry();
        return;

        bool MatchingSessionsAreFullyPinned()
        {
            var allPinned = true;
            foreach (var session in matchingSessions)
            {
                // The third argument set to true is passed on each deferred or retried pin, unlike
                // pins on session events.
                if (_audioPolicyConfig.SetPersistedDefaultAudioEndpoint(session.ProcessId, audioInput.DeviceId, true) == AudioEndpointPinResult.Rejected)
                {
                    allPinned = false;
                }
            }
            return allPinned;
        }
    }

    public void RemoveAppFromInput(AppInfo appInfo, IAudioInputModel audioInput)
    {
        if (audioInput is not IVirtualAudioInputModel virtualInput)
        {
            _log.LogInformation("Tried to remove an app from an input dedicated to an hardware device: {InputId}", audioInput.InputId);
            return;
        }

        var matchingApp = virtualInput.AudioSessions.FirstOrDefault(obj => obj.AppInfo.Matches(appInfo));
        if (matchingApp is null)
        {
            _log.LogWarning("Tried to remove app from input but it was not found in the input's session list: {AppName} in {InputId}",
                appInfo.DisplayName, audioInput.InputId);
            return;
        }

        if (!virtualInput.RemoveAudioSession(matchingApp))
        {
            _log.LogWarning("Failed to remove app from input: {AppName} from {InputId}", appInfo.DisplayName, audioInput.InputId);
            return;
        }

        // Without a default output the endpoints are not cleared, though the app is already off
        // the input.
        if (_deviceManager.GetDefaultOutputDevice() is null)
        {
            _log.LogWarning("Failed to get default audio device while removing app from input: {AppName} from {InputId}", appInfo.DisplayName, audioInput.InputId);
            return;
        }

        var existingSessions = _audioSessionsObserver.GetSessionsSnapshot()
            .Where(session => MatchesAudioSession(appInfo, session));

        // Counted before the loop, but the query is deferred and runs again over the same snapshot
        // in the foreach.
        var countSessions = existingSessions.Count();
        // No session to clear now, so the app is queued and its pin cleared the next time a
        // matching session appears, even after restart.
        if (countSessions == 0)
        {
            _log.LogInformation("Queuing app for device reset: {AppName}", appInfo.DisplayName);
            _appsQueuedForDeviceReset.TryAdd(matchingApp, 0);
            SaveAppsQueuedForDeviceReset();
        }

        foreach (var session in existingSessions)
        {
            _audioPolicyConfig.ClearPersistedDefaultAudioEndpoint(session.ProcessId);
        }
    }

    private void UpdateForegroundProcessSessionState(Window? newForegroundWindow)
    {
        var newForegroundProcessId = newForegroundWindow?.ProcessId;
        // Repeated events for the same process are ignored, so window changes inside one process
        // raise no event.
        if (_lastForegroundProcessId == newForegroundProcessId)
        {
            return;
        }

        _lastForegroundProcessId = newForegroundProcessId;

        if (!newForegroundProcessId.HasValue || newForegroundWindow is null)
        {
            _log.LogDebug("Foreground application changed to: none");
            LastForegroundApp = null;
            LastForegroundAppChanged?.Invoke(this, EventArgs.Empty);
            return;
        }

        var appInfo = AppInfo.FromWindow(newForegroundWindow.Hwnd, newForegroundProcessId.Value);

        if (appInfo is null)
        {
            _log.LogDebug("Foreground application changed to: none");
            LastForegroundApp = null;
            LastForegroundAppChanged?.Invoke(this, EventArgs.Empty);
            return;
        }

        // Forbidden apps are not shown as foreground app
        if (_blacklistProvider.IsForbidden(appInfo))
        {
            _log.LogDebug("Foreground application changed to: none");
            LastForegroundApp = null;
            LastForegroundAppChanged?.Invoke(this, EventArgs.Empty);
            return;
        }

        // Different windows of one app resolve to the same app info, so the shown app is kept
        // rather than recreated.
        if (LastForegroundApp is not null && LastForegroundApp.AppInfo.Matches(appInfo))
        {
            // Window metadata can change within one process; keep showing the existing app.
            return;
        }

        // Try to get a session for the foreground app
        var sessionForegroundApp = _audioSessionsObserver.GetSessionsSnapshot()
            .FirstOrDefault(s => MatchesAudioSession(appInfo, s));

        var currentApplication = Applications.FirstOrDefault(app => app.AppInfo.Matches(appInfo));
        if (currentApplication is not null)
        {
            // If there is a audio session, also update its info. Otherwise, update its window info.
            if (sessionForegroundApp?.AppInfo is not null)
            {
                // Session info is preferred so the tracked app reflects the process that actually
                // produces audio.
                currentApplication.AppInfo.UpdateWin32AppInfo(sessionForegroundApp.AppInfo);
            }
            else
            {
                currentApplication.AppInfo.UpdateWin32AppInfo(appInfo);
            }

            if (LastForegroundApp == currentApplication)
            {
                return;
            }

            _log.LogDebug("Foreground application changed to: {AppName} (PID: {ProcessId})", currentApplication.AppInfo.DisplayName, newForegroundProcessId);
            LastForegroundApp = currentApplication;
            LastForegroundAppChanged?.Invoke(this, EventArgs.Empty);
        }
        else
        {
            // Create a new AudioAppModel for the foreground app
            var audioApp = new AudioAppModel(
                appInfo,
                AudioSessionState.AudioSessionStateExpired
            );

            _log.LogDebug("Foreground application changed to: {AppName} (PID: {ProcessId})", audioApp.AppInfo.DisplayName, newForegroundProcessId);
            LastForegroundApp = audioApp;
            LastForegroundAppChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private void OnForegroundWindowChanged(object? sender, ForegroundWindowChangedEventArgs e)
    {
        // Same generation scheme as session events: a queued foreground update is ignored once the
        // subscription has changed.
        var foregroundWindowEventsGeneration = Volatile.Read(ref _foregroundWindowEventsGeneration);
        _dispatcherQueue.TryEnqueue(() =>
        {
            try
            {
                if (foregroundWindowEventsGeneration != Volatile.Read(ref _foregroundWindowEventsGeneration) ||
                    !Volatile.Read(ref _isForegroundWindowChangedSubscribed))
                {
                    return;
                }

                UpdateForegroundProcessSessionState(e.NewForegroundWindow);
            }
            catch (Exception exception)
            {
                _log.LogError(exception, "Failed to update foreground process session state");
            }
        });
    }

    private void OnAudioDeviceStateUpdated(object? sender, AudioDeviceUpdate audioDeviceUpdate)
    {
        // Completely skip during post-hibernation startup recovery.
        if (_deviceManager.IsPostHibernationRecoveryInProgress)
        {
            return;
        }

        if (audioDeviceUpdate.NewDeviceState != DEVICE_STATE.DEVICE_STATE_ACTIVE)
        {
            return;
        }

        // Only re-pin when the changed device belongs to one of our managed inputs.
        if (!_audioMixer.Inputs
                .OfType<IVirtualAudioInputModel>()
                .Any(input => input.AudioDeviceModel?.EndpointId == audioDeviceUpdate.AudioDevice.EndpointId))
        {
            return;
        }

        SchedulePinRetry();
    }

    private bool MatchesAudioSession(AppInfo appInfo, IAudioDeviceSession? session)
    {
        if (session is null)
        {
            return false;
        }

        // Try direct match first
        if (appInfo.Matches(session.AppInfo))
        {
            return true;
        }

        // Check group match (handles parent app and child process sessions)
        return _appGroupingProvider.BelongsToSameGroup(appInfo, session.AppInfo);
    }

    /// <summary>
    /// Resolves an app to its main application instance.
    /// For child processes, returns the parent app. For main apps, returns themselves.
    /// </summary>
    /// <param name="appInfo">The app to resolve.</param>
    /// <returns>The main application instance, or the original app if already main or not found.</returns>
    private AppInfo ResolveToMainApp(AppInfo appInfo)
    {
        return _appGroupingProvider.GetMainApp(appInfo)
               ?? appInfo;
    }

    /// <summary>
    /// Loads all installed applications and the apps of the current audio sessions.
    /// </summary>
    private async Task LoadAllApplications()
    {
        // Load complete list of installed applications and add to applications list
        await _installedApplications.Refresh();

        var appsToAdd = _installedApplications.Applications
            .Where(app => !_blacklistProvider.IsForbidden(app))
            .Where(app => !_appGroupingProvider.IsChildProcess(app))
            .Select(app => new AudioAppModel(app, AudioSessionState.AudioSessionStateExpired))
            .ToList();
        // Filters against the live collection, so apps already tracked from an earlier initialize
        // or session event are not added twice.
        _applications.AddRange(appsToAdd
            .Where(audioAppModel => !Applications.Any(other =>
                audioAppModel.AppInfo.Matches(other.AppInfo) ||
                _appGroupingProvider.BelongsToSameGroup(audioAppModel.AppInfo, other.AppInfo))));

        // Pick up current audio sessions and add their main apps to the main list.
        var allSessions = _audioSessionsObserver.GetSessionsSnapshot();
        IList<AudioAppModel> sessionAppsToAdd = new List<AudioAppModel>();

        foreach (var session in allSessions)
        {
            if (session is null)
            {
                continue;
            }

            // Resolve session app to main app info (avoids duplicates)
            var sessionAppInfo = ResolveToMainApp(session.AppInfo);

            // Aggregate state across ALL sessions of the resolved main app
            var matchingSessions = allSessions.Where(s => MatchesAudioSession(sessionAppInfo, s)).ToList();
            // Active wins over all matches; otherwise the first match's state is used, e.g.
            // inactive then expired gives inactive.
            var aggregateState = matchingSessions.Any(s => s.State.IsActive())
                ? AudioSessionState.AudioSessionStateActive
                : matchingSessions.FirstOrDefault()?.State ?? AudioSessionState.AudioSessionStateExpired;

            // Check if this app already exists in our tracking list
            var existingApp = Applications.FirstOrDefault(app =>
                app.AppInfo.Matches(sessionAppInfo) ||
                _appGroupingProvider.BelongsToSameGroup(app.AppInfo, sessionAppInfo));

            if (existingApp is not null)
            {
                // Add session state to existing app
                existingApp.State = aggregateState;
                // The existing model is updated in place so references held by inputs keep seeing
                // the same object.
                existingApp.AppInfo.UpdateWin32AppInfo(sessionAppInfo);
            }
            else if (!sessionAppsToAdd.Any(app =>
                         app.AppInfo.Matches(sessionAppInfo) ||
                         _appGroupingProvider.BelongsToSameGroup(app.AppInfo, sessionAppInfo)))
            {
                // Create new tracking entry
                var newSessionApp = new AudioAppModel(
                    sessionAppInfo,
                    aggregateState
                );

                sessionAppsToAdd.Add(newSessionApp);
            }
        }

        // Add session-based apps to main list
        if (sessionAppsToAdd.Count <= 0)
        {
            return;
        }
        await _dispatcherQueue.EnqueueAsync(() => _applications.AddRange(sessionAppsToAdd));
    }

    public Task RefreshInstalledApplicationsAsync(bool force = false)
    {
        // Skip refresh if last refresh was less than 1 minute ago (unless forced)
        if (!force && _lastRefreshTime.HasValue &&
            (_timeProvider.GetUtcNow() - _lastRefreshTime.Value) < _maxRefreshInterval)
        {
            _log.LogDebug("Skipping refresh, last refresh was less than 1 minute ago");
            return Task.CompletedTask;
        }

        // If a refresh is already in progress, return the existing task to avoid duplicates
        if (_refreshTask is not null && !_refreshTask.IsCompleted)
        {
            _log.LogDebug("Refresh already in progress, returning existing task");
            return _refreshTask;
        }

        _refreshTask = Task.Run(RefreshInstalledApplicationsInternalAsync);
        return _refreshTask;
    }

    private async Task RefreshInstalledApplicationsInternalAsync()
    {
        _log.LogInformation("Refreshing installed applications");

        // Load fresh list of installed applications
        await _installedApplications.Refresh();
        // Set only after Refresh completes, so a failed refresh does not hold back the next
        // attempt.
        _lastRefreshTime = _timeProvider.GetUtcNow();


        // Get list of refreshed applications (only main apps, no child processes)
        var refreshedApplications = _installedApplications.Applications
            .Where(app => !_blacklistProvider.IsForbidden(app))
            .Where(app => !_appGroupingProvider.IsChildProcess(app))
            .ToList();

        // Find apps to remove (installed only, not active)
        var appsToRemove = _applications
            .Where(existing => !refreshedApplications.Any(app =>
                existing.AppInfo.Matches(app) ||
                _appGroupingProvider.BelongsToSameGroup(existing.AppInfo, app)))
            .Where(existing => !existing.WasEverActive)  // Keep session-only apps
            .ToList();

        // Find apps to add (installed but not in applications)
        var newApplications = refreshedApplications
            .Where(app => !Applications.Any(existing =>
                existing.AppInfo.Matches(app) ||
                _appGroupingProvider.BelongsToSameGroup(existing.AppInfo, app)))
            .Select(app => new AudioAppModel(app, AudioSessionState.AudioSessionStateExpired))
            .ToList();

        // Check if refresh actually found any changes
        var changesFound = appsToRemove.Count > 0 || newApplications.Count > 0;
        if (!changesFound)
        {
            _log.LogDebug("No application changes found");
            return;
        }

        _log.LogInformation("Application refresh result: adding {AddedCount}, removing {RemovedCount}",
            newApplications.Count, appsToRemove.Count);

        // Apply the changes on the dispatcher
        await _dispatcherQueue.EnqueueAsync(() =>
        {
            // Remove apps that are no longer installed
            foreach (var app in appsToRemove)
            {
                _applications.Remove(app);
            }

            // Add new apps that weren't tracked yet
            foreach (var app in newApplications)
            {
                _applications.Add(app);
            }
        });
    }

    public IEnumerable<AudioAppModel> GetAllRoutedApplications()
    {
        var routedApplications = new List<AudioAppModel>();
        var inputs = _audioMixer.Inputs;

        foreach (var appModel in Applications)
        {
            var matchesAppInput = inputs.OfType<IVirtualAudioInputModel>()
                .Any(obj => obj.AudioSessions.Any(audioSession => audioSession.AppInfo.Matches(appModel.AppInfo)
                                                                  || _appGroupingProvider.BelongsToSameGroup(audioSession.AppInfo, appModel.AppInfo)));
            if (matchesAppInput)
            {
                routedApplications.Add(appModel);
            }
        }

        return routedApplications;
    }

    public IEnumerable<AudioAppModel> GetAllUnroutedApplications()
    {
        var unroutedApplications = new List<AudioAppModel>();
        var inputs = _audioMixer.Inputs;

        foreach (var appModel in Applications)
        {
            var matchesAppInput = inputs.OfType<IVirtualAudioInputModel>()
                .Any(obj => obj.AudioSessions.Any(audioSession => audioSession.AppInfo.Matches(appModel.AppInfo)
                                                                  || _appGroupingProvider.BelongsToSameGroup(audioSession.AppInfo, appModel.AppInfo)));
            if (!matchesAppInput)
            {
                unroutedApplications.Add(appModel);
            }
        }

        return unroutedApplications;
    }

    private void LoadAppsQueuedForDeviceReset()
    {
        // The saved queue is rebuilt as fresh models in expired state; matching is by app info,
        // not by reference.
        var savedApps = _settingsService.Get<IList<AudioAppSettings>>(AppLogicSettings.AppsQueuedForDeviceReset);
        foreach (var savedApp in savedApps)
        {
            var audioApp = new AudioAppModel(AppInfo.FromData(
                    savedApp.DisplayName,
                    savedApp.Aumid,
                    savedApp.PackageInstallPath,
                    savedApp.ProcessName,
                    savedApp.InstallationLocation,
                    savedApp.FallbackIcon),
                AudioSessionState.AudioSessionStateExpired);
            _appsQueuedForDeviceReset.TryAdd(audioApp, 0);
        }
    }

    private void SaveAppsQueuedForDeviceReset()
    {
        // Save apps queued for device reset to settings for persistence of the queue.
        var appsToSave = _appsQueuedForDeviceReset.Keys
            .Select(app => app.ToAudioAppSetting())
            .ToList();
        // The whole queue is written each time, so the stored list always mirrors the in-memory
        // keys.
        _settingsService.Set(AppLogicSettings.AppsQueuedForDeviceReset, appsToSave);
    }
}
