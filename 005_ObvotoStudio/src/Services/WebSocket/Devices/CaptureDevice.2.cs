/*
 * Wraps one capture-mode video device as a WebSocket device that serves read-only input-signal
 * properties, the shared recording and preview properties, and snapshot and storage-folder
 * actions. The constructor builds the controller observer first, then the property and action
 * tables, whose lambdas capture that observer, then subscribes to device and permission events.
 * Changes arrive through three paths: SignalStatus changes on the view model, controller
 * refreshes, and throttled audio-level callbacks. Each path ends in RaisePropertyChanged, which
 * re-reads the value and raises PropertyChanged. Dispose detaches every handler, disposes the
 * observer and stops the throttle timer.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.Studio.Services.WebSocket.Devices;

/// <summary>
/// Exposes a capture-mode video device as a first-class WebSocket device.
/// </summary>
/// <remarks>
/// Capture device sessions are display-only, so this device exposes
/// read-only input signal metadata instead of camera controls.
/// </remarks>
internal sealed class CaptureDevice : IWebSocketDevice, IDeviceControlSurface, IDisposable
{
    /// <summary>
    /// Guards the audio-level timer, the pending flag and the dispose check made by the queue and
    /// flush methods, because the timer callback runs on a thread-pool thread.
    /// </summary>
    private readonly object _audioLevelNotificationLock = new();
    private readonly VideoDeviceViewModel _videoDevice;
    private readonly string _deviceClass;
    private readonly MainViewModel _mainViewModel;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IDeviceSessionRegistry _deviceSessionRegistry;
    private readonly ILocalizationManager _localization;
    private readonly RecordingsViewModel _recordings;
    private readonly IAppCapabilityMonitor _permissions;
    /// <summary>
    /// Tracks the session controller for this device and calls back into RaisePropertyChanged and
    /// QueueAudioLevelNotifications; both the property and action lambdas read its Controller.
    /// </summary>
    private readonly VideoDeviceWebSocketController _controllerObserver;
    private readonly FrozenDictionary<string, IWebSocketProperty> _properties;
    private readonly FrozenDictionary<string, DeviceAction> _actions;
    /// <summary>
    /// Created on the first queued notification and reused after that, so no new timer is allocated
    /// for each burst.
    /// </summary>
    private Timer? _audioLevelNotificationTimer;
    /// <summary>
    /// True from the moment a flush is scheduled until it runs; while it is set, further queue
    /// requests are ignored.
    /// </summary>
    private bool _audioLevelNotificationPending;
    private bool _isDisposed;

    /// <summary>Initializes a new <see cref="CaptureDevice"/>.</summary>
    /// <param name="videoDevice">Discovered video device.</param>
    /// <param name="deviceClass">Provider device class name.</param>
    /// <param name="mainViewModel">Application main view model.</param>
    /// <param name="dispatcher">UI dispatcher wrapper.</param>
    /// <param name="deviceSessionRegistry">Registry of active device sessions.</param>
    /// <param name="localization">Localization service.</param>
    /// <param name="recordings">Recordings view model.</param>
    public CaptureDevice(VideoDeviceViewModel videoDevice, string deviceClass, MainViewModel mainViewModel, IDispatcherQueueWrapper dispatcher, IDeviceSessionRegistry deviceSessionRegistry, ILocalizationManager localization, RecordingsViewModel recordings, IAppCapabilityMonitor permissions)
    {
        _videoDevice = videoDevice;
        _deviceClass = deviceClass;
        _mainViewModel = mainViewModel;
        _dispatcher = dispatcher;
        _deviceSessionRegistry = deviceSessionRegistry;
        _localization = localization;
        _recordings = recordings;
        _permissions = permissions;
        // Must be assigned before CreateProperties and CreateActions, since their lambdas and the
        // preview-property factory capture this observer.
        _controllerObserver = new VideoDeviceWebSocketController(_videoDevice, _deviceSessionRegistry, RaisePropertyChanged, QueueAudioLevelNotifications);
        _properties = CreateProperties();
        _actions = CreateActions();
        Categories = DeviceCategories.For(deviceClass, localization);

        _videoDevice.PropertyChanged += OnVideoDevicePropertyChanged;
        _permissions.PermissionsChanged += OnPermissionsChanged;

        // Runs last, after the event subscriptions, and hands RaiseInputProperties to the observer
        // as its callback.
        RefreshController();
    }

    /// <inheritdoc/>
    public string DeviceClass => _deviceClass;

    /// <inheritdoc/>
    public string DeviceId => _videoDevice.Id;

    /// <inheritdoc/>
    public Uri ImageUri => _videoDevice.Image;

    /// <inheritdoc/>
    public string DeviceType => WebSocketDeviceHelper.GetDeviceTypeString(_videoDevice.Model.Info.DeviceType);

    /// <inheritdoc/>
    public string Name => _videoDevice.Name;

    /// <inheritdoc/>
    public DeviceStatus Status => !_permissions.HasPermissions
        ? DeviceStatus.PermissionsNotSet
        : DeviceStatus.Enabled;

    /// <inheritdoc/>
    public event EventHandler<WebSocketPropertyChangedEventArgs>? PropertyChanged;

    /// <inheritdoc/>
    public event EventHandler? ActionsChanged;

    /// <inheritdoc/>
    public event EventHandler? StatusChanged;

    /// <inheritdoc/>
    public IReadOnlyList<DeviceControlCategory> Categories { get; }

    /// <inheritdoc/>
    public event EventHandler? SupportedPropertiesChanged;

    /// <inheritdoc/>
    public IReadOnlyList<WebSocketPropertyDescriptor> GetSupportedProperties()
    {
        // Each descriptor is copied with a record 'with' expression so the category id for this
        // device class is set without altering the descriptor the property holds.
        List<WebSocketPropertyDescriptor> result = [];
        result.AddRange(_properties.Values.Select(property => property.GetDescriptor() with
        {
            CategoryId = DeviceCategories.OfProperty(DeviceClass, property.PropertyId),
        }));
        return result;
    }

    /// <inheritdoc/>
    public IReadOnlyList<DeviceAction> GetActions()
    {
        return [.. _actions.Values];
    }

    /// <inheritdoc/>
    public Task<JsonNode?> GetPropertyAsync(string propertyId)
    {
        // Unknown ids throw NotSupportedException; RaisePropertyChanged relies on that fault to
        // drop notifications for ids this device does not expose.
        if (!_properties.TryGetValue(propertyId, out IWebSocketProperty? property))
            throw new NotSupportedException($"Property '{propertyId}' is not supported on this capture device.");

        return Task.FromResult(property.GetValue());
    }

    /// <inheritdoc/>
    public async Task SetPropertyAsync(string propertyId, JsonNode? value)
    {
        // Writes are rejected after Dispose; reads are still served.
        ObjectDisposedException.ThrowIf(_isDisposed, this);
        if (!_properties.TryGetValue(propertyId, out IWebSocketProperty? property))
            throw new NotSupportedException($"Property '{propertyId}' is not supported on this capture device.");

        await property.SetValueAsync(value);
    }

    private FrozenDictionary<string, IWebSocketProperty> CreateProperties()
    {
        // Recording properties go in first and are copied into a mutable dictionary so more
        // entries can be added; the lambda supplies a way to start a Recording-mode session on
        // demand.
        Dictionary<string, IWebSocketProperty> result = VideoDeviceWebSocketRecordingProperties.Create(_controllerObserver, _dispatcher, _localization, () => _mainViewModel.EnsureDeviceSessionInitializedAsync(_videoDevice, default, MediaCaptureMode.Recording), "Capture device")
            .ToDictionary<KeyValuePair<string, IWebSocketProperty>, string, IWebSocketProperty>(item => item.Key, item => item.Value);

        // Add throws ArgumentException if the recording properties already used this key, so
        // input-signal ids must stay distinct from them.
        result.Add("hasSignal", new WebSocketProperty<bool>(
            "hasSignal",
            _localization.Get("Device_Property_HasSignal"),
            () => _videoDevice.SignalStatus.HasSignal));

        // With no signal the size and rate getters return 0, and inputResolution returns an empty
        // string, rather than reading Format.
        result.Add("inputWidth", new WebSocketProperty<int>(
            "inputWidth",
            _localization.Get("Device_Property_InputWidth"),
            () => _videoDevice.SignalStatus.HasSignal ? (int)_videoDevice.SignalStatus.Format.Width : 0));

        result.Add("inputHeight", new WebSocketProperty<int>(
            "inputHeight",
            _localization.Get("Device_Property_InputHeight"),
            () => _videoDevice.SignalStatus.HasSignal ? (int)_videoDevice.SignalStatus.Format.Height : 0));

        result.Add("inputFramerate", new WebSocketProperty<double>(
            "inputFramerate",
            _localization.Get("Device_Property_InputFramerate"),
            () => _videoDevice.SignalStatus.HasSignal ? _videoDevice.SignalStatus.Format.Framerate.ToDouble() : 0d));

        // Unlike the other input properties, this value is read without checking HasSignal.
        result.Add("inputIsHdr", new WebSocketProperty<bool>(
            "inputIsHdr",
            _localization.Get("Device_Property_InputIsHdr"),
            () => _videoDevice.SignalStatus.IsHDR));

        result.Add("inputResolution", new WebSocketProperty<string>(
            "inputResolution",
            _localization.Get("Device_Property_InputResolution"),
            () => !_videoDevice.SignalStatus.HasSignal
                ? string.Empty
                : $"{_videoDevice.SignalStatus.Format.Width}x{_videoDevice.SignalStatus.Format.Height}"));

        // Rounded to the nearest whole number, so a framerate of 29.97 gives inputFramerate 29.97
        // and inputFps 30.
        result.Add("inputFps", new WebSocketProperty<int>(
            "inputFps",
            _localization.Get("Device_Property_InputFps"),
            () => _videoDevice.SignalStatus.HasSignal ? (int)Math.Round(_videoDevice.SignalStatus.Format.Framerate.ToDouble()) : 0));

        foreach (KeyValuePair<string, IWebSocketProperty> property in VideoDeviceWebSocketPreviewProperties.Create(
            _controllerObserver,
            _dispatcher,
            _localization,
            GetControllerOrThrow))
        {
            // The indexer is used instead of Add, so a preview property with the same id as an
            // earlier entry replaces it rather than throwing.
            result[property.Key] = property.Value;
        }

        return result.ToFrozenDictionary();
    }

    private FrozenDictionary<string, DeviceAction> CreateActions()
    {
        Dictionary<string, DeviceAction> result = new()
        {
            ["takeSnapshot"] = new DeviceAction(
                "takeSnapshot",
                _localization.Get("Capture_Action_TakeSnapshot"),
                async _ =>
                {
                    // Uses the current controller if one exists, otherwise tries to start a
                    // session, and throws if neither yields a controller.
                    AudioVideoControllerViewModel controller = _controllerObserver.Controller
                        ?? await _mainViewModel.EnsureDeviceSessionInitializedAsync(_videoDevice)
                        ?? throw new DeviceInvalidStateException("Capture device session could not be initialized for snapshot.");
                    // Checked again at call time because the enabled state reported by
                    // GetIsEnabled can be out of date by the time a client invokes the action.
                    if (!controller.IsRecordingAllowedForCurrentMediaCaptureMode)
                        throw new DeviceInvalidStateException("Snapshot capture is not allowed in the current capture state.");

                    // The snapshot is taken on the UI dispatcher; a null or empty name is treated
                    // as failure.
                    string? result = await _dispatcher.EnqueueAsync<string>(controller.CaptureSnapshotAsync);
                    if (string.IsNullOrEmpty(result))
                        throw new DeviceInvalidStateException("The snapshot could not be captured.");

                    return new JsonObject { ["snapshotName"] = result };
                })
            {
                // Reports disabled whenever no controller is active, even though invoking the
                // action would try to start a session.
                CategoryId = "recording",
                GetIsEnabled = () => _controllerObserver.Controller?.IsRecordingAllowedForCurrentMediaCaptureMode == true,
            },
            ["openStorageLocation"] = new DeviceAction(
                "openStorageLocation",
                _localization.Get("Capture_Action_OpenStorageLocation"),
                async _ =>
                {
                    await _dispatcher.EnqueueAsync(_recordings.OpenRecordingsDirectoryAsync);
                    // This action returns no payload; completion alone signals success.
                    return null;
                })
            {
                CategoryId = "recording",
            },
        };

        return result.ToFrozenDictionary();
    }

    /// <inheritdoc/>
    public Task ResetPropertyAsync(string propertyId) =>
        throw new NotSupportedException($"Property '{propertyId}' has no default on this capture device.");

    /// <inheritdoc/>
    public Task ResetCategoryAsync(string categoryId) =>
        throw new NotSupportedException($"Category '{categoryId}' has no defaults on this capture device.");

    /// <inheritdoc/>
    public async Task<JsonNode?> InvokeActionAsync(string actionId, JsonObject parameters)
    {
        // Unknown action ids throw NotSupportedException, the same as unknown property ids.
        ObjectDisposedException.ThrowIf(_isDisposed, this);
        if (!_actions.TryGetValue(actionId, out DeviceAction? action))
            throw new NotSupportedException($"Action '{actionId}' is not supported on this capture device.");

        return await action.InvokeAsync(parameters);
    }

    /// <summary>
    /// Used by the preview properties, which fail with this message instead of starting a session
    /// when no controller is active.
    /// </summary>
    private AudioVideoControllerViewModel GetControllerOrThrow() =>
        _controllerObserver.GetControllerOrThrow("Capture device controller is not active. Start recording or open the device page so a session is available.");

    /// <summary>Unsubscribes event handlers and releases resources.</summary>
    public void Dispose()
    {
        // Repeated calls do nothing after the first.
        if (_isDisposed)
            return;

        _isDisposed = true;
        _videoDevice.PropertyChanged -= OnVideoDevicePropertyChanged;
        _permissions.PermissionsChanged -= OnPermissionsChanged;
        _controllerObserver.Dispose();

        // Done under the lock so a concurrent QueueAudioLevelNotifications either sees _isDisposed
        // and returns, or finishes arming before the timer is disposed here.
        lock (_audioLevelNotificationLock)
        {
            _audioLevelNotificationTimer?.Dispose();
            _audioLevelNotificationTimer = null;
            _audioLevelNotificationPending = false;
        }
    }

    /// <summary>
    /// The argument is ignored because Status reads the permission state live; clients re-query it
    /// after this event.
    /// </summary>
    private void OnPermissionsChanged(object? sender, bool hasPermissions) => StatusChanged?.Invoke(this, EventArgs.Empty);

    internal void RefreshController() => _controllerObserver.Refresh(RaiseInputProperties);

    private void RaiseInputProperties()
    {
        RaisePropertyChanged("hasSignal");
        RaisePropertyChanged("inputWidth");
        RaisePropertyChanged("inputHeight");
        RaisePropertyChanged("inputFramerate");
        RaisePropertyChanged("inputIsHdr");
        RaisePropertyChanged("inputResolution");
        RaisePropertyChanged("inputFps");
    }

    private void OnVideoDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only SignalStatus changes matter here; all seven input properties derive from it, so all
        // are re-raised.
        if (e.PropertyName != nameof(VideoDeviceViewModel.SignalStatus))
            return;

        RaisePropertyChanged("hasSignal");
        RaisePropertyChanged("inputWidth");
        RaisePropertyChanged("inputHeight");
        RaisePropertyChanged("inputFramerate");
        RaisePropertyChanged("inputIsHdr");
        RaisePropertyChanged("inputResolution");
        RaisePropertyChanged("inputFps");
    }

    /// <summary>
    /// Throttles audio-level updates to one pair per second at most. Calls at 0 ms, 200 ms and 700
    /// ms arm the timer once, and a single flush follows at about 1000 ms.
    /// </summary>
    private void QueueAudioLevelNotifications()
    {
        lock (_audioLevelNotificationLock)
        {
            if (_isDisposed || _audioLevelNotificationPending)
                return;

            _audioLevelNotificationPending = true;
            // The timer is created disabled (infinite due time and period) and then armed by
            // Change as a one-shot.
            _audioLevelNotificationTimer ??= new Timer(_ => FlushAudioLevelNotifications(), null, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            _audioLevelNotificationTimer.Change(TimeSpan.FromSeconds(1), Timeout.InfiniteTimeSpan);
        }
    }

    private void FlushAudioLevelNotifications()
    {
        lock (_audioLevelNotificationLock)
        {
            if (_isDisposed)
            {
                _audioLevelNotificationPending = false;
                return;
            }

            // Cleared before the events are raised and outside the lock, so an update that arrives
            // during raising can schedule the next flush.
            _audioLevelNotificationPending = false;
        }

        RaisePropertyChanged("previewAudioLevelLeftPercentage");
        RaisePropertyChanged("previewAudioLevelRightPercentage");
    }

    private void RaisePropertyChanged(string propertyId)
    {
        // Action enabled state depends on whether recording is allowed, so this property change
        // also tells clients to re-read the actions.
        if (propertyId == "isRecordingAllowed")
            ActionsChanged?.Invoke(this, EventArgs.Empty);

        // The value is re-read on the thread pool, and PropertyChanged fires there too; if the
        // read faults, for example because the id is unknown or the getter throws, no event is
        // raised.
        _ = Task.Run(() => GetPropertyAsync(propertyId)).ContinueWith(t =>
        {
            if (t.IsFaulted)
                return;
            PropertyChanged?.Invoke(this, new WebSocketPropertyChangedEventArgs { PropertyId = propertyId, Value = t.Result });
        }, TaskScheduler.Default);
    }
}
