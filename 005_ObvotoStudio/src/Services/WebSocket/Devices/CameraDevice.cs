/*
 * Exposes one video capture device to a WebSocket control surface as properties, actions, reset
 * categories and a status. Camera settings are found by walking the capture page's video setting
 * view models. Each leaf becomes a property keyed by its id, and the whole set is held in a frozen
 * dictionary that is swapped under a lock. Readiness moves through InitializeAsync and
 * InvalidateAsync. These run one at a time under a semaphore and are counted, so Dispose can wait
 * for work in flight before clearing settings. View-model, HUD-setting, permission and
 * IsInitialized changes are forwarded as events, with audio-level updates batched by a one-second
 * timer.
 */
using System.Collections.Frozen;
using System.Text.Json.Nodes;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Settings;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Services.WebSocket.Devices;

sealed class CameraDevice : IWebSocketDevice
{
    /// <summary>
    /// Fallback enum labels for the four preset slots, used only when no frame preset view model is
    /// available.
    /// </summary>
    private const string FramePresetALabel = "A";
    private const string FramePresetBLabel = "B";
    private const string FramePresetCLabel = "C";
    private const string FramePresetDLabel = "D";
    /// <summary>
    /// Reported as the frame preset value when there is no preset view model or it reports IsDirty.
    /// </summary>
    private const int FramePresetCustom = -1;
    /// <summary>
    /// The setter accepts only 0 to FramePresetCount - 1, so 4 or -1 are rejected with an
    /// ArgumentException.
    /// </summary>
    private const int FramePresetCount = 4;

    /// <summary>
    /// Localization keys used instead of a setting's own LocalizationKey when building labels for
    /// these property ids.
    /// </summary>
    private static readonly FrozenDictionary<string, string> SettingLabelKeyOverrides =
        new Dictionary<string, string>
        {
            ["focus"] = "Device_Property_FocusDistance",
            ["focusPreset"] = "Device_Property_FocusPreset"
        }.ToFrozenDictionary();

    /// <summary>
    /// Lets only one of InitializeAsync, InvalidateAsync or the final disposal cleanup run at a
    /// time, so settings are never rebuilt and cleared concurrently.
    /// </summary>
    private readonly SemaphoreSlim _initializeSemaphore = new(1, 1);
    /// <summary>
    /// Guards _settings, _settingGroups, _framePresetOptions and the last reported frame preset
    /// value.
    /// </summary>
    private readonly Lock _settingsLock = new();
    /// <summary>
    /// Guards _isDisposed, the readiness operation count, its drained source and _reportedStatus.
    /// </summary>
    private readonly Lock _readinessStateLock = new();
    private readonly VideoDeviceViewModel _videoDevice;
    private readonly string _deviceClass;
    private readonly MainViewModel _mainViewModel;
    private readonly IDeviceSessionRegistry _deviceSessionRegistry;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILocalizationManager _localization;
    private readonly ISettingsService _settingsService;
    /// <summary>
    /// Scoped to the device id, so each camera keeps its own HUD mode.
    /// </summary>
    private readonly Setting<CameraHudMode> _cameraHudSetting;
    private readonly IAppCapabilityMonitor _permissions;
    private readonly ILogger _log;
    /// <summary>
    /// Tracks the active controller and calls back into RaisePropertyChanged and
    /// QueueAudioLevelNotifications.
    /// </summary>
    private readonly VideoDeviceWebSocketController _controllerObserver;
    /// <summary>
    /// Recording and preview properties that exist regardless of setting discovery; they are
    /// readable even when the device is not ready.
    /// </summary>
    private readonly FrozenDictionary<string, IWebSocketProperty> _sharedProperties;
    private readonly IWebSocketProperty _framePresetProperty;
    private readonly IWebSocketProperty _hudProperty;
    /// <summary>
    /// Guards the audio notification timer and its pending flag.
    /// </summary>
    private readonly object _audioLevelNotificationLock = new();

    /// <summary>
    /// Never mutated: InitializeAsync and ClearSettings replace the whole dictionary under
    /// _settingsLock, so a reader sees a complete old or new set.
    /// </summary>
    private FrozenDictionary<string, WebSocketPropertyBinding> _settings = FrozenDictionary.ToFrozenDictionary<string, WebSocketPropertyBinding>([]);
    private IReadOnlyList<SettingItemViewModel>? _settingGroups;
    private IReadOnlyList<FramePresetOptionViewModel>? _framePresetOptions;
    private JsonNode? _lastReportedFramePresetValue;
    /// <summary>
    /// Separates "nothing reported yet" from a reported value that happens to equal the stored one.
    /// </summary>
    private bool _hasReportedFramePresetValue;
    private CameraDeviceReadiness _readiness = CameraDeviceReadiness.Initializing;
    /// <summary>
    /// Last status sent through StatusChanged. It starts as Initializing, so the first event fires
    /// only when the computed status differs.
    /// </summary>
    private DeviceStatus _reportedStatus = DeviceStatus.Initializing;
    private string? _initializationFailure;
    /// <summary>
    /// Number of InitializeAsync/InvalidateAsync calls in flight. _readinessOperationsDrained
    /// completes when it returns to zero.
    /// </summary>
    private int _readinessOperations;
    /// <summary>
    /// Starts completed, so Dispose with no work in flight can finish its cleanup right away.
    /// </summary>
    private TaskCompletionSource _readinessOperationsDrained = CreateCompletedSource();
    private bool _isDisposed;
    private Timer? _audioLevelNotificationTimer;
    /// <summary>
    /// True from the first audio update until the timer flushes, so updates in between are
    /// coalesced.
    /// </summary>
    private bool _audioLevelNotificationPending;

    public CameraDevice(
        VideoDeviceViewModel videoDevice,
        string deviceClass,
        MainViewModel mainViewModel,
        IDeviceSessionRegistry deviceSessionRegistry,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization,
        ISettingsService settingsService,
        IAppCapabilityMonitor permissions,
        ILogger log)
    {
        _videoDevice = videoDevice;
        _deviceClass = deviceClass;
        _mainViewModel = mainViewModel;
        _deviceSessionRegistry = deviceSessionRegistry;
        _dispatcher = dispatcher;
        _localization = localization;
        _settingsService = settingsService;
        _cameraHudSetting = Settings.CameraHud.WithScope(videoDevice.Id);
        _permissions = permissions;
        _log = log;
        // Must be created before CreateSharedProperties, which passes the observer to the
        // recording and preview property factories.
        _controllerObserver = new VideoDeviceWebSocketController(
            _videoDevice,
            _deviceSessionRegistry,
            RaisePropertyChanged,
            QueueAudioLevelNotifications);
        // Needs _controllerObserver, _dispatcher and _localization, so it must come after those
        // assignments.
        _sharedProperties = CreateSharedProperties();
        _framePresetProperty = CreateFramePresetProperty();
        _hudProperty = CreateHudProperty();
        // Fixed for the device's lifetime; ResetCategoryAsync checks requests against this list.
        Categories = DeviceCategories.For(deviceClass, localization);
        // These three subscriptions are removed again in Dispose.
        _videoDevice.PropertyChanged += OnVideoDevicePropertyChanged;
        _settingsService.Changed += OnSettingsServiceChanged;
        _permissions.PermissionsChanged += OnPermissionsChanged;

        // Construction never opens a camera session. Settings are picked up only if the device is
        // already initialized and its capture page already exists. Otherwise the device stays
        // Initializing until EnsureReadyAsync runs or IsInitialized changes.
        _ = InitializeAsync(allowSessionInitialization: false);
    }

    public string DeviceClass => _deviceClass;
    public string DeviceId => _videoDevice.Id;
    public Uri ImageUri => _videoDevice.Image;
    /// <summary>
    /// Converted from the model's device type through WebSocketDeviceHelper.
    /// </summary>
    public string DeviceType => WebSocketDeviceHelper.GetDeviceTypeString(_videoDevice.Model.Info.DeviceType);
    public string Name => _videoDevice.Name;
    internal CameraDeviceReadiness Readiness => _readiness;
    /// <summary>
    /// Both conditions are needed because IsInitialized can turn false before InvalidateAsync has
    /// reset _readiness.
    /// </summary>
    internal bool IsReady => _readiness == CameraDeviceReadiness.Ready && _videoDevice.IsInitialized;
    /// <summary>
    /// Permissions take precedence over readiness. A Ready camera still reports PermissionRequired
    /// when the app lacks permissions.
    /// </summary>
    public DeviceStatus Status => !_permissions.HasPermissions
        ? DeviceStatus.PermissionRequired
        : _readiness == CameraDeviceReadiness.Ready && _videoDevice.IsInitialized
            ? DeviceStatus.Ready
            : _readiness == CameraDeviceReadiness.Failed
                ? DeviceStatus.Error
                : DeviceStatus.Initializing;
    /// <summary>
    /// Computed once from the device class in the constructor.
    /// </summary>
    public IReadOnlyList<DeviceControlCategory> Categories { get; }

    /// <summary>
    /// Builds the list in order: shared properties, the HUD mode, the frame preset (only when a
    /// frame group with presets exists), then the discovered settings. It stamps each descriptor
    /// with a category at the end. While not ready, _settings is empty, so only the first two kinds
    /// appear.
    /// </summary>
    public IReadOnlyList<WebSocketPropertyDescriptor> GetSupportedProperties()
    {
        List<WebSocketPropertyDescriptor> properties = [.. _sharedProperties.Values.Select(static property => property.GetDescriptor())];
        properties.Add(_hudProperty.GetDescriptor());
        if (GetFrameSettingGroup()?.FramePresetsVm is not null)
        {
            properties.Add(_framePresetProperty.GetDescriptor());
        }

        using (_settingsLock.EnterScope())
        {
            // CanReset is true only for CameraSettingViewModel instances with CanRestoreDefaults;
            // this matches what ResetPropertyAsync accepts.
            properties.AddRange(_settings.Values.Select(static setting => setting.Property.GetDescriptor() with
            {
                CanReset = setting.ViewModel is CameraSettingViewModel { CanRestoreDefaults: true }
            }));
        }

        // Categories are assigned last, so shared, HUD, preset and setting descriptors are all
        // mapped the same way through DeviceCategories.
        return [.. properties.Select(property => property with
        {
            CategoryId = DeviceCategories.OfProperty(DeviceClass, property.PropertyId)
        })];
    }

    /// <summary>
    /// The list is rebuilt on each call, so triggerAutofocus appears or disappears as the current
    /// settings change.
    /// </summary>
    public IReadOnlyList<DeviceAction> GetActions()
    {
        List<DeviceAction> actions =
        [
            new(
                ActionId: "takeSnapshot",
                DisplayName: _localization.Get("Camera_Action_TakeSnapshot"),
                ExecuteAsync: async _ =>
                {
                    // Prefers the observed controller. Otherwise it asks MainViewModel to open a
                    // session, and throws if none is returned.
                    AudioVideoControllerViewModel controller = _controllerObserver.Controller ?? await _mainViewModel.EnsureDeviceSessionInitializedAsync(_videoDevice)
                        ?? throw new DeviceInvalidStateException("Camera session could not be initialized for snapshot.");

                    // A snapshot is refused unless the controller allows recording in its current
                    // capture mode.
                    if (!controller.IsRecordingAllowedForCurrentMediaCaptureMode)
                    {
                        throw new DeviceInvalidStateException("Snapshot capture is not allowed in the current capture state.");
                    }

                    // The capture runs on the dispatcher. An empty or null name is treated as a
                    // failed capture.
                    string snapshotName = await _dispatcher.EnqueueAsync(controller.CaptureSnapshotAsync);
                    if (string.IsNullOrEmpty(snapshotName))
                    {
                        throw new DeviceInvalidStateException("The snapshot could not be captured.");
                    }

                    return new JsonObject { ["snapshotName"] = snapshotName };
                })
            {
                CategoryId = "recording",
                GetIsEnabled = () => _controllerObserver.Controller?.IsRecordingAllowedForCurrentMediaCaptureMode == true
            },
            new(
                ActionId: "openStorageLocation",
                DisplayName: _localization.Get("Capture_Action_OpenStorageLocation"),
                ExecuteAsync: async _ =>
                {
                    await _dispatcher.EnqueueAsync(_mainViewModel.Recordings.OpenRecordingsDirectoryAsync);
                    return null;
                })
            {
                CategoryId = "recording"
            }
        ];

        // Read once here and captured by the lambda, so the action always uses the setting that
        // existed when the list was built.
        AutoFocusSettingViewModel? autoFocusSetting = GetAutoFocusSetting();
        if (autoFocusSetting is { SupportsOneTimeAutoFocus: true })
        {
            actions.Add(new(
                ActionId: "triggerAutofocus",
                DisplayName: _localization.Get("Camera_Action_TriggerAutofocus"),
                ExecuteAsync: async _ =>
                {
                    await _dispatcher.EnqueueAsync(
                        () => autoFocusSetting.TriggerOneTimeAutoFocusCommand.ExecuteAsync(null));
                    return null;
                })
            {
                CategoryId = "focus"
            });
        }

        return actions;
    }

    /// <summary>
    /// Opens a session if needed. InitializeAsync does not throw for failure; it records the result
    /// in _readiness and _initializationFailure. The state is therefore checked again afterwards to
    /// turn a failure into an exception.
    /// </summary>
    public async Task EnsureReadyAsync()
    {
        if (_isDisposed)
        {
            throw new ObjectDisposedException(nameof(CameraDevice));
        }

        if (_readiness != CameraDeviceReadiness.Ready || !_videoDevice.IsInitialized)
        {
            await InitializeAsync(allowSessionInitialization: true);
        }

        if (_readiness != CameraDeviceReadiness.Ready || !_videoDevice.IsInitialized)
        {
            // Uses the recorded failure message when there is one; otherwise a generic not-ready
            // message.
            throw new DeviceInvalidStateException(_initializationFailure ?? "Camera settings are not ready.");
        }

        // Lets the observer pick up a controller that may have just been created by
        // InitializeAsync.
        RefreshController();
    }

    /// <summary>
    /// Read-only access never starts a session. Shared and HUD values are served at any time, and
    /// everything else requires IsReady.
    /// </summary>
    public async Task<JsonNode?> GetPropertyAsync(string propertyId)
    {
        if (_sharedProperties.TryGetValue(propertyId, out IWebSocketProperty? sharedProperty))
        {
            return sharedProperty.GetValue();
        }

        if (propertyId == "hudMode")
        {
            return _hudProperty.GetValue();
        }

        if (!IsReady)
        {
            throw new DeviceInvalidStateException(_initializationFailure ?? "Camera settings are not ready.");
        }

        RefreshController();

        if (propertyId == "framePreset")
        {
            if (GetFrameSettingGroup()?.FramePresetsVm is null)
            {
                throw new NotSupportedException($"Property '{propertyId}' is not supported on this camera device.");
            }

            // Recomputes the preset match first, so the value reflects the current zoom, pan and
            // tilt. This also updates the last reported value without raising an event.
            await RefreshFramePresetIndexAsync();
            return _framePresetProperty.GetValue();
        }

        using (_settingsLock.EnterScope())
        {
            if (!_settings.TryGetValue(propertyId, out WebSocketPropertyBinding? setting))
            {
                throw new NotSupportedException($"Property '{propertyId}' is not supported on this camera device.");
            }

            return setting.Property.GetValue();
        }
    }

    /// <summary>
    /// HUD mode is handled before EnsureReadyAsync, so it can be changed without opening a camera
    /// session. Every other write first makes the device ready.
    /// </summary>
    public async Task SetPropertyAsync(string propertyId, JsonNode? value)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        if (propertyId == "hudMode")
        {
            await _dispatcher.EnqueueAsync(() => _hudProperty.SetValueAsync(value));
            return;
        }

        await EnsureReadyAsync();

        // Unlike reads, writes to shared properties require the device to be ready.
        if (_sharedProperties.TryGetValue(propertyId, out IWebSocketProperty? sharedProperty))
        {
            await sharedProperty.SetValueAsync(value);
            return;
        }

        if (propertyId == "framePreset")
        {
            if (GetFrameSettingGroup()?.FramePresetsVm is null)
            {
                throw new NotSupportedException($"Property '{propertyId}' is not supported on this camera device.");
            }

            await RefreshFramePresetIndexAsync();
            await _framePresetProperty.SetValueAsync(value);
            return;
        }

        WebSocketPropertyBinding? setting;

        using (_settingsLock.EnterScope())
        {
            if (!_settings.TryGetValue(propertyId, out setting))
            {
                throw new NotSupportedException($"Property '{propertyId}' is not supported on this camera device.");
            }
        }

        // The binding is used after the lock is released; a disabled setting is rejected as an
        // invalid state rather than as unsupported.
        if (!setting.ViewModel.IsEnabled)
        {
            throw new DeviceInvalidStateException($"Property '{propertyId}' is unavailable in the camera's current mode and cannot be changed right now.");
        }

        // The setting's setter runs on the dispatcher.
        await _dispatcher.EnqueueAsync(() => setting.Property.SetValueAsync(value));
    }

    /// <summary>
    /// Only settings whose view model is a CameraSettingViewModel with CanRestoreDefaults can be
    /// reset. An unknown id and a non-resettable one give the same NotSupportedException.
    /// </summary>
    public async Task ResetPropertyAsync(string propertyId)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        await EnsureReadyAsync();

        WebSocketPropertyBinding? setting;
        using (_settingsLock.EnterScope())
        {
            _settings.TryGetValue(propertyId, out setting);
        }

        if (setting?.ViewModel is not CameraSettingViewModel { CanRestoreDefaults: true } cameraSetting)
        {
            throw new NotSupportedException($"Property '{propertyId}' has no default on this camera device.");
        }

        if (!cameraSetting.IsEnabled)
        {
            throw new DeviceInvalidStateException($"Property '{propertyId}' is unavailable in the camera's current mode and cannot be reset right now.");
        }

        await _dispatcher.EnqueueAsync(cameraSetting.RestoreDefaultsAsync);
    }

    /// <summary>
    /// First checks that the category is declared resettable. It then selects every group with at
    /// least one leaf setting mapped to that category and restores each one in turn on the
    /// dispatcher. A group with settings in several categories is restored as a whole.
    /// </summary>
    public async Task ResetCategoryAsync(string categoryId)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        await EnsureReadyAsync();

        if (!Categories.Any(category => category.CategoryId == categoryId && category.CanReset))
        {
            throw new NotSupportedException($"Category '{categoryId}' has no defaults on this camera device.");
        }

        List<SettingItemViewModel> groups;
        using (_settingsLock.EnterScope())
        {
            // The snapshot of _settingGroups is filtered under the lock, and the restores run
            // outside it.
            groups = [.. (_settingGroups ?? Array.Empty<SettingItemViewModel>()).Where(group =>
                EnumerateLeafSettings(group)
                .OfType<IWebSocketSetting>()
                .Any(setting => DeviceCategories.OfProperty(DeviceClass, setting.PropertyId) == categoryId))];
        }

        if (groups.Count == 0)
        {
            throw new NotSupportedException($"Category '{categoryId}' is not supported on this camera device.");
        }

        foreach (SettingItemViewModel group in groups)
        {
            await _dispatcher.EnqueueAsync(() => RestoreGroupDefaultsAsync(group));
        }
    }

    /// <summary>
    /// If the group's restore command is already running, this returns its task instead of starting
    /// a second run, so overlapping requests share one execution.
    /// </summary>
    internal static Task RestoreGroupDefaultsAsync(SettingItemViewModel group)
    {
        IAsyncRelayCommand command = group.RestoreDefaultsCommand;
        return command.IsRunning && command.ExecutionTask is { } execution
            ? execution
            : command.ExecuteAsync(null);
    }

    /// <summary>
    /// Ensures readiness first, so GetActions sees the current autofocus setting when resolving the
    /// action id.
    /// </summary>
    public async Task<JsonNode?> InvokeActionAsync(string actionId, JsonObject parameters)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        await EnsureReadyAsync();

        DeviceAction action = GetActions().FirstOrDefault(candidate => candidate.ActionId == actionId)
            ?? throw new NotSupportedException($"Action '{actionId}' is not supported on this camera device.");

        return await action.InvokeAsync(parameters);
    }

    /// <summary>
    /// These events can be raised off the dispatcher, for example from the thread-pool continuation
    /// in RaisePropertyChanged or from the audio timer callback.
    /// </summary>
    public event EventHandler<WebSocketPropertyChangedEventArgs>? PropertyChanged;
    public event EventHandler? SupportedPropertiesChanged;
    public event EventHandler? ActionsChanged;
    public event EventHandler? StatusChanged;

    /// <summary>
    /// Setting _isDisposed under the readiness lock stops new readiness operations from starting.
    /// Settings are cleared later, once operations already running have finished.
    /// </summary>
    public void Dispose()
    {
        Task readinessOperationsDrained;
        using (_readinessStateLock.EnterScope())
        {
            if (_isDisposed)
            {
                return;
            }

            _isDisposed = true;
            // Captured under the same lock as the flag. Because no new operation can start
            // afterwards, this task completes when the last current operation exits.
            readinessOperationsDrained = _readinessOperationsDrained.Task;
        }

        _videoDevice.PropertyChanged -= OnVideoDevicePropertyChanged;
        _settingsService.Changed -= OnSettingsServiceChanged;
        _permissions.PermissionsChanged -= OnPermissionsChanged;
        _controllerObserver.Dispose();
        lock (_audioLevelNotificationLock)
        {
            _audioLevelNotificationTimer?.Dispose();
            _audioLevelNotificationTimer = null;
            _audioLevelNotificationPending = false;
        }

        // Not awaited, so Dispose returns before the settings are cleared.
        _ = DisposeWhenReadinessOperationsDrainedAsync(readinessOperationsDrained);
    }

    /// <summary>
    /// Waits for in-flight readiness operations, then takes the semaphore so ClearSettings cannot
    /// overlap a rebuild, and finally disposes the semaphore. Failures are logged, not rethrown.
    /// </summary>
    private async Task DisposeWhenReadinessOperationsDrainedAsync(Task readinessOperationsDrained)
    {
        try
        {
            await readinessOperationsDrained;
            await _initializeSemaphore.WaitAsync();
            try
            {
                ClearSettings();
            }
            finally
            {
                _initializeSemaphore.Release();
            }

            // No new readiness operation can reach WaitAsync afterwards, because
            // TryEnterReadinessOperation refuses once _isDisposed is set.
            _initializeSemaphore.Dispose();
        }
        catch (Exception ex)
        {
            _log.LogWarning(ex, "Failed to complete camera device disposal after readiness drain.");
        }
    }

    /// <summary>
    /// Rebuilds the settings from the capture page. With allowSessionInitialization false, it
    /// neither opens a session nor creates a page; it only uses an existing initialized device and
    /// an existing page. Every exit path ends in the finally block, which reports the status.
    /// </summary>
    private async Task InitializeAsync(bool allowSessionInitialization)
    {
        if (!TryEnterReadinessOperation(out IDisposable? readinessOperation))
        {
            return;
        }

        using (readinessOperation)
        {
            await _initializeSemaphore.WaitAsync();
            try
            {
                // Checked inside the semaphore because Dispose may have run while this call was
                // waiting.
                if (_isDisposed)
                {
                    return;
                }

                // A caller that queued behind a successful initialization returns here without
                // rebuilding.
                if (IsReady)
                {
                    return;
                }

                // This intermediate state is reported only if the method ends in it, because the
                // status is compared once in the finally block.
                _readiness = CameraDeviceReadiness.Initializing;
                _initializationFailure = null;

                if (!_videoDevice.IsInitialized)
                {
                    if (!allowSessionInitialization)
                    {
                        // In passive mode, an uninitialized device simply keeps no settings and
                        // stays Initializing.
                        ClearSettings();
                        return;
                    }

                    // The session is opened with MediaCaptureMode.None. Failure is recorded as
                    // Failed, which Status reports as Error.
                    AudioVideoControllerViewModel? controller = await _mainViewModel.EnsureDeviceSessionInitializedAsync(_videoDevice, mediaCaptureMode: MediaCaptureMode.None);
                    if (controller is null || !_videoDevice.IsInitialized)
                    {
                        _readiness = CameraDeviceReadiness.Failed;
                        _initializationFailure = "The camera session could not be initialized.";
                        return;
                    }
                }

                IReadOnlyList<SettingItemViewModel>? groups = await GetVideoSettingsAsync(allowSessionInitialization);
                // Null means there is no existing page in passive mode, or the device lost
                // initialization while loading. Both count as still initializing, not as a
                // failure.
                if (groups is null || !_videoDevice.IsInitialized)
                {
                    ClearSettings();
                    _readiness = CameraDeviceReadiness.Initializing;
                    return;
                }

                Dictionary<string, WebSocketPropertyBinding> settings = [];
                foreach (SettingItemViewModel leaf in groups.SelectMany(EnumerateLeafSettings))
                {
                    // Non-WebSocket leaves are skipped. If two leaves share a PropertyId, the
                    // first one enumerated wins.
                    if (leaf is not IWebSocketSetting setting || settings.ContainsKey(setting.PropertyId))
                    {
                        continue;
                    }

                    // Uses the override key when the property id has one; otherwise the setting's
                    // own LocalizationKey.
                    string label = _localization.Get(SettingLabelKeyOverrides.GetValueOrDefault(setting.PropertyId)
                        ?? setting.LocalizationKey);
                    IWebSocketProperty property = setting.CreateWebSocketProperty(label);
                    settings[setting.PropertyId] = new WebSocketPropertyBinding(
                        property,
                        leaf,
                        setting.ValuePropertyName);
                }

                IReadOnlyList<FramePresetOptionViewModel>? newFramePresetOptions =
                    FindFramePresetOptions(groups);

                List<SettingItemViewModel> oldSettings;
                IReadOnlyList<FramePresetOptionViewModel>? oldFramePresetOptions;
                // All three fields are swapped together under the lock, so readers never see
                // settings from one rebuild with groups from another.
                using (_settingsLock.EnterScope())
                {
                    oldSettings = [.. _settings.Values.Select(static v => v.ViewModel)];
                    oldFramePresetOptions = _framePresetOptions;
                    _settingGroups = groups;
                    _settings = settings.ToFrozenDictionary();
                    _framePresetOptions = newFramePresetOptions;
                }

                // Event wiring is changed outside the lock. A view model present in both the old
                // and new sets ends up with one subscription. OnSettingPropertyChanged also
                // ignores view models that are no longer in _settings.
                foreach (SettingItemViewModel old in oldSettings)
                {
                    old.PropertyChanged -= OnSettingPropertyChanged;
                }

                foreach (SettingItemViewModel group in settings.Values.Select(static binding => binding.ViewModel))
                {
                    group.PropertyChanged += OnSettingPropertyChanged;
                }

                UnsubscribeFramePresetOptions(oldFramePresetOptions);
                SubscribeFramePresetOptions(newFramePresetOptions);

                _readiness = CameraDeviceReadiness.Ready;
            }
            catch (Exception ex)
            {
                // Any exception marks the device Failed. Its message becomes the error text that
                // EnsureReadyAsync throws.
                _readiness = CameraDeviceReadiness.Failed;
                _initializationFailure = ex.Message;
            }
            finally
            {
                // Runs on every exit, including the early returns, and before the semaphore is
                // released.
                NotifyStatusChangedIfNeeded();
                _initializeSemaphore.Release();
            }
        }
    }

    /// <summary>
    /// Runs on the dispatcher. When a session may be opened, it creates the capture page; otherwise
    /// it uses only an existing page and returns null if there is none.
    /// </summary>
    private Task<IReadOnlyList<SettingItemViewModel>?> GetVideoSettingsAsync(bool allowSessionInitialization)
    {
        return _dispatcher.EnqueueAsync<IReadOnlyList<SettingItemViewModel>?>(async () =>
        {
            CaptureDevicePageViewModel? pageViewModel;
            if (allowSessionInitialization)
            {
                pageViewModel = _mainViewModel.CreateCaptureDevicePageViewModel(_videoDevice);
            }
            else if (!_mainViewModel.TryGetCaptureDevicePageViewModel(_videoDevice, out pageViewModel))
            {
                return null;
            }

            return await pageViewModel.GetVideoSettingsAsync();
        });
    }

    /// <summary>
    /// Passive rebuild: it picks up settings only if the device and its page already exist.
    /// </summary>
    internal void RefreshSettings()
    {
        _ = InitializeAsync(allowSessionInitialization: false);
    }

    /// <summary>
    /// Unsubscribes from and drops every setting and preset option. It leaves _readiness to the
    /// caller, and the last reported frame preset value is kept.
    /// </summary>
    private void ClearSettings()
    {
        IReadOnlyList<FramePresetOptionViewModel>? oldFramePresetOptions;
        using (_settingsLock.EnterScope())
        {
            foreach (WebSocketPropertyBinding setting in _settings.Values)
            {
                setting.ViewModel.PropertyChanged -= OnSettingPropertyChanged;
            }

            oldFramePresetOptions = _framePresetOptions;
            _settings = FrozenDictionary.ToFrozenDictionary<string, WebSocketPropertyBinding>([]);
            _settingGroups = null;
            _framePresetOptions = null;
        }

        UnsubscribeFramePresetOptions(oldFramePresetOptions);
    }

    /// <summary>
    /// Called when IsInitialized turns false. The flag is checked again inside the semaphore: if
    /// the device re-initialized while this call was waiting, it returns without clearing and
    /// leaves the work to InitializeAsync.
    /// </summary>
    private async Task InvalidateAsync()
    {
        if (!TryEnterReadinessOperation(out IDisposable? readinessOperation))
        {
            return;
        }

        using (readinessOperation)
        {
            await _initializeSemaphore.WaitAsync();
            try
            {
                if (_isDisposed || _videoDevice.IsInitialized)
                {
                    return;
                }

                _readiness = CameraDeviceReadiness.Initializing;
                _initializationFailure = null;
                ClearSettings();
                NotifyStatusChangedIfNeeded();
            }
            finally
            {
                _initializeSemaphore.Release();
            }
        }
    }

    /// <summary>
    /// Status is computed from the permission monitor, so re-evaluating it is all that is needed.
    /// </summary>
    private void OnPermissionsChanged(object? sender, bool hasPermissions)
    {
        NotifyStatusChangedIfNeeded();
    }

    /// <summary>
    /// Status is computed outside the lock, compared and stored under it, and the event is raised
    /// outside it. For example, losing permissions while Ready changes the status to
    /// PermissionRequired and raises one event; calling again with the same status raises nothing.
    /// </summary>
    private void NotifyStatusChangedIfNeeded()
    {
        DeviceStatus newStatus = Status;
        using (_readinessStateLock.EnterScope())
        {
            if (_isDisposed || newStatus == _reportedStatus)
            {
                return;
            }

            _reportedStatus = newStatus;
        }

        StatusChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// A move from 0 to 1 operations installs a fresh, incomplete drained source; 1 to 2 reuses it.
    /// The returned handle decrements the count when disposed. Refuses once disposed.
    /// </summary>
    private bool TryEnterReadinessOperation(out IDisposable? readinessOperation)
    {
        using (_readinessStateLock.EnterScope())
        {
            if (_isDisposed)
            {
                readinessOperation = null;
                return false;
            }

            if (_readinessOperations == 0)
            {
                // RunContinuationsAsynchronously keeps the disposal continuation from running
                // inline under the lock when ExitReadinessOperation completes the source.
                _readinessOperationsDrained = new(TaskCreationOptions.RunContinuationsAsynchronously);
            }

            _readinessOperations++;
            readinessOperation = new ReadinessOperation(this);
            return true;
        }
    }

    /// <summary>
    /// Completes the drained source when the count drops back to zero, releasing any pending
    /// disposal cleanup.
    /// </summary>
    private void ExitReadinessOperation()
    {
        using (_readinessStateLock.EnterScope())
        {
            _readinessOperations--;
            if (_readinessOperations == 0)
            {
                _readinessOperationsDrained.TrySetResult();
            }
        }
    }

    private static TaskCompletionSource CreateCompletedSource()
    {
        TaskCompletionSource source = new(TaskCreationOptions.RunContinuationsAsynchronously);
        source.SetResult();
        return source;
    }

    /// <summary>
    /// Only IsInitialized matters: becoming initialized triggers a passive rebuild, and losing
    /// initialization clears the settings.
    /// </summary>
    private void OnVideoDevicePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(VideoDeviceViewModel.IsInitialized))
        {
            return;
        }

        if (_videoDevice.IsInitialized)
        {
            _ = InitializeAsync(allowSessionInitialization: false);
            return;
        }

        _ = InvalidateAsync();
    }

    /// <summary>
    /// Finds the binding whose view model is the sender, by reference, in the current snapshot.
    /// Senders that are no longer bound are ignored.
    /// </summary>
    private void OnSettingPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (sender is not SettingItemViewModel vm)
        {
            return;
        }

        WebSocketPropertyBinding setting;
        using (_settingsLock.EnterScope())
        {
            WebSocketPropertyBinding? value = _settings.Values.FirstOrDefault(v => ReferenceEquals(v.ViewModel, vm));
            if (value is null)
            {
                return;
            }

            setting = value;
        }

        // A change to the bound value property is forwarded with the property's freshly read
        // value.
        if (e.PropertyName == setting.ValuePropertyName)
        {
            PropertyChanged?.Invoke(this, new WebSocketPropertyChangedEventArgs
            {
                PropertyId = setting.Property.PropertyId,
                Value = setting.Property.GetValue()
            });

            // Zoom, pan and tilt can change which preset matches. The preset value is recomputed
            // and reported only if it differs from the last reported one.
            if (setting.Property.PropertyId is "zoom" or "pan" or "tilt")
            {
                _ = RefreshFramePresetIndexAsync(notify: true);
            }

            return;
        }

        // Availability or visibility changes raise SupportedPropertiesChanged so clients re-query
        // the property list.
        if (e.PropertyName is nameof(SettingItemViewModel.IsEnabled) or nameof(SettingItemViewModel.IsShown) or nameof(CameraSettingViewModel.IsEnabledByDevice))
        {
            SupportedPropertiesChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Recording properties get a factory that opens a session in Recording mode. Preview
    /// properties instead require an existing controller through GetControllerOrThrow. If an id
    /// exists in both, the preview property replaces the recording one.
    /// </summary>
    private FrozenDictionary<string, IWebSocketProperty> CreateSharedProperties()
    {
        Dictionary<string, IWebSocketProperty> properties = VideoDeviceWebSocketRecordingProperties.Create(
            _controllerObserver,
            _dispatcher,
            _localization,
            () => _mainViewModel.EnsureDeviceSessionInitializedAsync(_videoDevice, mediaCaptureMode: MediaCaptureMode.Recording),
            "Camera device").ToDictionary(static property => property.Key, static property => property.Value);

        foreach ((string propertyId, IWebSocketProperty property) in
                 VideoDeviceWebSocketPreviewProperties.Create(
                     _controllerObserver,
                     _dispatcher,
                     _localization,
                     GetControllerOrThrow))
        {
            properties[propertyId] = property;
        }

        return properties.ToFrozenDictionary();
    }

    /// <summary>
    /// The getter returns FramePresetCustom (-1) when presets are missing or dirty, otherwise
    /// SelectedIndex. The setter runs on the dispatcher, validates the index, applies it and
    /// reports the new value.
    /// </summary>
    private IWebSocketProperty CreateFramePresetProperty()
    {
        return new WebSocketProperty<int>(
            propertyId: "framePreset",
            name: _localization.Get("Device_Property_FramePreset"),
            getValue: () =>
            {
                FramePresetsViewModel? framePresets = GetFrameSettingGroup()?.FramePresetsVm;
                return framePresets is null || framePresets.IsDirty ? FramePresetCustom : framePresets.SelectedIndex;
            },
            setValue: value => _dispatcher.EnqueueAsync(async () =>
            {
                FramePresetsViewModel? framePresets = GetFrameSettingGroup()?.FramePresetsVm;
                if (framePresets is null)
                {
                    throw new DeviceInvalidStateException("Frame presets are not supported by this camera.");
                }

                if (value is < 0 or >= FramePresetCount)
                {
                    throw new ArgumentException($"'{value}' is not a supported camera frame preset.", nameof(value));
                }

                // Selecting the already selected, clean preset does nothing and raises no event.
                // For example, with index 2 selected and not dirty, setting 2 returns early;
                // setting 2 while dirty applies it again.
                if (value == framePresets.SelectedIndex && !framePresets.IsDirty)
                {
                    return;
                }

                bool applied = await framePresets.SelectPresetAsync(value);
                if (!applied)
                {
                    throw new DeviceInvalidStateException("The camera frame preset could not be applied.");
                }

                RaisePropertyChanged(_framePresetProperty.PropertyId, _framePresetProperty.GetValue());
            }),
            shortcutNames: new PropertyShortcutNames
            {
                Next = _localization.Get("Camera_Action_ChangeFramePreset")
            },
            getValueInfo: () => WebSocketValueInfo.EnumValues(GetFramePresetEnumValues()));
    }

    /// <summary>
    /// Uses the real preset display names by index when presets exist, and otherwise the four fixed
    /// letter labels.
    /// </summary>
    private WebSocketEnumValue[] GetFramePresetEnumValues()
    {
        FramePresetsViewModel? framePresets = GetFrameSettingGroup()?.FramePresetsVm;
        if (framePresets is null)
        {
            return
            [
                new WebSocketEnumValue(0, FramePresetALabel),
                new WebSocketEnumValue(1, FramePresetBLabel),
                new WebSocketEnumValue(2, FramePresetCLabel),
                new WebSocketEnumValue(3, FramePresetDLabel)
            ];
        }

        return [.. framePresets.Presets.Select((FramePresetOptionViewModel preset, int index) => new WebSocketEnumValue(index, preset.DisplayName))];
    }

    /// <summary>
    /// Returns the preset list of the first frame group that has presets, or null when there is
    /// none.
    /// </summary>
    private static IReadOnlyList<FramePresetOptionViewModel>? FindFramePresetOptions(
        IReadOnlyList<SettingItemViewModel>? groups)
    {
        return groups?.OfType<FrameSettingGroupViewModel>()
            .FirstOrDefault(group => group.FramePresetsVm is not null)
            ?.FramePresetsVm?.Presets;
    }

    /// <summary>
    /// Option subscriptions let display-name changes reach clients; UnsubscribeFramePresetOptions
    /// removes them when settings are rebuilt or cleared.
    /// </summary>
    private void SubscribeFramePresetOptions(IReadOnlyList<FramePresetOptionViewModel>? options)
    {
        if (options is null)
        {
            return;
        }

        foreach (FramePresetOptionViewModel option in options)
        {
            option.PropertyChanged += OnFramePresetOptionPropertyChanged;
        }
    }

    private void UnsubscribeFramePresetOptions(IReadOnlyList<FramePresetOptionViewModel>? options)
    {
        if (options is null)
        {
            return;
        }

        foreach (FramePresetOptionViewModel option in options)
        {
            option.PropertyChanged -= OnFramePresetOptionPropertyChanged;
        }
    }

    /// <summary>
    /// Preset display names appear in the enum value info, so a rename raises
    /// SupportedPropertiesChanged.
    /// </summary>
    private void OnFramePresetOptionPropertyChanged(
        object? sender,
        System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(FramePresetOptionViewModel.DisplayName))
        {
            return;
        }

        SupportedPropertiesChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Runs the preset match on the dispatcher, then compares the new value with the last reported
    /// one using JsonNode.DeepEquals. The first call always counts as a change. The stored value is
    /// updated even when notify is false, so a later notifying call does not repeat it. Example:
    /// last reported 1, a pan change yields -1, one event; a further pan change still yielding -1
    /// raises none.
    /// </summary>
    private async Task RefreshFramePresetIndexAsync(bool notify = false)
    {
        FrameSettingGroupViewModel? groupVm = GetFrameSettingGroup();
        if (groupVm?.FramePresetsVm is null)
        {
            return;
        }

        await _dispatcher.EnqueueAsync(groupVm.RefreshPresetMatchAsync);

        JsonNode? currentValue = _framePresetProperty.GetValue();
        bool changed;
        using (_settingsLock.EnterScope())
        {
            changed = !_hasReportedFramePresetValue ||
                      !JsonNode.DeepEquals(_lastReportedFramePresetValue, currentValue);
            _lastReportedFramePresetValue = currentValue;
            _hasReportedFramePresetValue = true;
        }

        if (notify && changed)
        {
            RaisePropertyChanged(_framePresetProperty.PropertyId, currentValue);
        }
    }

    /// <summary>
    /// Returns the first non-null autofocus setting among the focus groups, or null when settings
    /// are not loaded.
    /// </summary>
    private AutoFocusSettingViewModel? GetAutoFocusSetting()
    {
        using (_settingsLock.EnterScope())
        {
            return _settingGroups?
                .OfType<FocusSettingGroupViewModel>()
                .Select(group => group.AutoFocusSettingVm)
                .FirstOrDefault(setting => setting is not null);
        }
    }

    /// <summary>
    /// Returns the first frame group that has presets. GetSupportedProperties, GetPropertyAsync and
    /// SetPropertyAsync all use it to decide whether framePreset exists.
    /// </summary>
    private FrameSettingGroupViewModel? GetFrameSettingGroup()
    {
        using (_settingsLock.EnterScope())
        {
            return _settingGroups?
                .OfType<FrameSettingGroupViewModel>()
                .FirstOrDefault(group => group.FramePresetsVm is not null);
        }
    }

    /// <summary>
    /// Not awaited; the observer updates in the background.
    /// </summary>
    internal void RefreshController()
    {
        _ = _controllerObserver.Refresh();
    }

    /// <summary>
    /// Coalesces audio-level updates: the first one arms a one-shot one-second timer, and later
    /// ones return while it is pending. For example, thirty updates within a second produce one
    /// pair of events. The timer is created lazily and reused.
    /// </summary>
    private void QueueAudioLevelNotifications()
    {
        lock (_audioLevelNotificationLock)
        {
            if (_isDisposed || _audioLevelNotificationPending)
            {
                return;
            }

            _audioLevelNotificationPending = true;
            _audioLevelNotificationTimer ??= new Timer(_ => FlushAudioLevelNotifications());
            _audioLevelNotificationTimer.Change(TimeSpan.FromSeconds(1), Timeout.InfiniteTimeSpan);
        }
    }

    /// <summary>
    /// The pending flag is cleared under the lock, so an update arriving during the flush arms a
    /// new timer. The events are raised outside the lock.
    /// </summary>
    private void FlushAudioLevelNotifications()
    {
        lock (_audioLevelNotificationLock)
        {
            if (_isDisposed)
            {
                _audioLevelNotificationPending = false;
                return;
            }

            _audioLevelNotificationPending = false;
        }

        RaisePropertyChanged("previewAudioLevelLeftPercentage");
        RaisePropertyChanged("previewAudioLevelRightPercentage");
    }

    /// <summary>
    /// Preview properties use this, so they fail with this message instead of opening a session.
    /// </summary>
    private AudioVideoControllerViewModel GetControllerOrThrow() =>
        _controllerObserver.GetControllerOrThrow(
            "Camera device controller is not active. Start recording or open the device page so a session is available.");

    /// <summary>
    /// Reads the current value through GetPropertyAsync and raises the event from a thread-pool
    /// continuation. If the read fails, for example for a setting while not ready, no event is
    /// raised.
    /// </summary>
    private void RaisePropertyChanged(string propertyId)
    {
        // The snapshot action's enabled state depends on this value, so the action list is
        // announced as changed too.
        if (propertyId == "isRecordingAllowed")
        {
            ActionsChanged?.Invoke(this, EventArgs.Empty);
        }

        _ = GetPropertyAsync(propertyId).ContinueWith(
            t =>
            {
                if (!t.IsFaulted)
                {
                    PropertyChanged?.Invoke(this, new WebSocketPropertyChangedEventArgs
                    {
                        PropertyId = propertyId,
                        Value = t.Result
                    });
                }
            },
            TaskScheduler.Default);
    }

    /// <summary>
    /// Raises the event synchronously with a value the caller has already read.
    /// </summary>
    private void RaisePropertyChanged(string propertyId, JsonNode? value)
    {
        PropertyChanged?.Invoke(this, new WebSocketPropertyChangedEventArgs
        {
            PropertyId = propertyId,
            Value = value
        });
    }

    /// <summary>
    /// Only Off and Default are offered. The setter validates against this list and writes the
    /// scoped setting synchronously; it raises no event itself, because HUD notifications come from
    /// OnSettingsServiceChanged.
    /// </summary>
    private IWebSocketProperty CreateHudProperty()
    {
        WebSocketEnumValue[] hudModes =
        [
            new((int)CameraHudMode.Off, _localization.Get("Device_PropertyValue_HudMode_Off")),
            new((int)CameraHudMode.Default, _localization.Get("Device_PropertyValue_HudMode_Default"))
        ];

        return new WebSocketProperty<int>(
            propertyId: "hudMode",
            name: _localization.Get("Device_Property_HudMode"),
            getValue: () => (int)_settingsService.Get(_cameraHudSetting),
            setValue: value =>
            {
                if (!hudModes.Any(mode => mode.Value == value))
                {
                    throw new ArgumentException($"'{value}' is not a supported camera HUD mode.", nameof(value));
                }

                _settingsService.Set(_cameraHudSetting, (CameraHudMode)value);
                return Task.CompletedTask;
            },
            shortcutNames: new PropertyShortcutNames
            {
                Next = _localization.Get("Camera_Action_ToggleOverlay")
            },
            getValueInfo: () => WebSocketValueInfo.EnumValues(hudModes));
    }

    /// <summary>
    /// Only changes that _cameraHudSetting.Equals matches against the event's key and scope are
    /// forwarded, with the value read back from the settings service.
    /// </summary>
    private void OnSettingsServiceChanged(object? sender, (string Key, string Scope) e)
    {
        if (_cameraHudSetting.Equals(e))
        {
            RaisePropertyChanged(_hudProperty.PropertyId, _hudProperty.GetValue());
        }
    }

    /// <summary>
    /// Flattens a setting view model into its leaf settings.
    /// </summary>
    private static IEnumerable<SettingItemViewModel> EnumerateLeafSettings(SettingItemViewModel? root)
    {
        if (root is null)
        {
            yield break;
        }

        // A node that is itself a WebSocket setting is a leaf, so its own child settings are not
        // explored.
        if (root is IWebSocketSetting)
        {
            yield return root;
            yield break;
        }

        // Walks public properties whose type derives from SettingItemViewModel, recursively.
        // Reflection does not guarantee property order, and that order decides which duplicate
        // PropertyId InitializeAsync keeps.
        foreach (System.Reflection.PropertyInfo property in root.GetType().GetProperties())
        {
            if (!typeof(SettingItemViewModel).IsAssignableFrom(property.PropertyType))
            {
                continue;
            }

            // Properties with a null value are skipped.
            if (property.GetValue(root) is SettingItemViewModel child)
            {
                foreach (SettingItemViewModel leaf in EnumerateLeafSettings(child))
                {
                    yield return leaf;
                }
            }
        }
    }

    /// <summary>
    /// ValuePropertyName is the PropertyChanged name that signals a value change for this setting;
    /// other names are treated as availability changes or ignored.
    /// </summary>
    private sealed record WebSocketPropertyBinding(
        IWebSocketProperty Property,
        SettingItemViewModel ViewModel,
        string ValuePropertyName);

    /// <summary>
    /// Handle returned by TryEnterReadinessOperation; disposing it ends the operation and may
    /// complete the drained source.
    /// </summary>
    private sealed class ReadinessOperation(CameraDevice owner) : IDisposable
    {
        public void Dispose()
        {
            owner.ExitReadinessOperation();
        }
    }
}
