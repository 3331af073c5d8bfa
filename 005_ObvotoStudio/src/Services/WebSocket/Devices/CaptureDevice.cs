/*
 * Presents one video device to WebSocket clients as named properties and actions. Values come from
 * three sources: recording and preview properties built by shared helpers over a
 * VideoDeviceWebSocketController, input properties read from the device's SignalStatus, and a
 * previewIsOnPrompter property listed only while the prompter state offers it. Changes leave
 * through PropertyChanged. The controller observer, SignalStatus updates and the prompter state
 * all feed RaisePropertyChanged, while audio-level updates are coalesced by a one-second timer.
 * Dispose detaches every subscription and stops that timer.
 */
using System;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.VideoDevice;
using Microsoft.UI.Dispatching;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;

namespace Obvoto.Studio.Services.WebSocket.Devices;

sealed class CaptureDevice : IWebSocketDevice, IDeviceControlSurface, IDisposable
{
    readonly VideoDeviceViewModel _videoDevice;
    readonly string _deviceClass;
    readonly MainViewModel _mainViewModel;
    readonly IDispatcherQueueWrapper _dispatcher;
    readonly IDeviceSessionRegistry _deviceSessionRegistry;
    readonly ILocalizationManager _localization;
    readonly RecordingsViewModel _recordings;
    readonly IAppCapabilityMonitor _permissions;
    /// <summary>
    /// Tracks the controller for this device. The recording and preview property helpers, the
    /// takeSnapshot action and GetControllerOrThrow all read the controller from it.
    /// </summary>
    readonly VideoDeviceWebSocketController _controllerObserver;
    readonly PreviewToPrompterStateProperty _previewIsOnPrompter;
    readonly FrozenDictionary<string, IWebSocketProperty> _properties;
    readonly FrozenDictionary<string, DeviceAction> _actions;
    /// <summary>
    /// Guards the timer, the pending flag and the disposed check together, because the timer
    /// callback runs on a thread-pool thread while queueing and disposal can happen elsewhere.
    /// </summary>
    readonly object _audioLevelNotificationLock = new();
    System.Threading.Timer _audioLevelNotificationTimer;
    bool _audioLevelNotificationPending;
    bool _isDisposed;
    public CaptureDevice(VideoDeviceViewModel videoDevice, string deviceClass, MainViewModel mainViewModel, IDispatcherQueueWrapper dispatcher, IDeviceSessionRegistry deviceSessionRegistry, ILocalizationManager localization, RecordingsViewModel recordings, IAppCapabilityMonitor permissions, IPreviewToPrompterService previewToPrompter = null)
    {
        _videoDevice = videoDevice; _deviceClass = deviceClass; _mainViewModel = mainViewModel; _dispatcher = dispatcher; _deviceSessionRegistry = deviceSessionRegistry; _localization = localization; _recordings = recordings; _permissions = permissions;
        // Must exist before CreateProperties runs, since the property helpers receive it.
        // RaisePropertyChanged and QueueAudioLevelNotifications are handed over as its change
        // callbacks.
        _controllerObserver = new VideoDeviceWebSocketController(_videoDevice, _deviceSessionRegistry, RaisePropertyChanged, QueueAudioLevelNotifications);
        // Its callbacks work against DeviceId. A change is reported with the new value through the
        // two-argument overload, so no re-read through GetPropertyAsync is needed.
        _previewIsOnPrompter = new PreviewToPrompterStateProperty("previewIsOnPrompter", _localization, _dispatcher, previewToPrompter, s => s.IsActiveFor(DeviceId), (s, v) => PreviewToPrompterControl.SetForCameraAsync(s, DeviceId, v), v => RaisePropertyChanged("previewIsOnPrompter", v));
        _properties = CreateProperties(); _actions = CreateActions();
        // RefreshController runs last, after properties, actions and subscriptions are in place,
        // so any change raised by the first controller lookup finds them ready.
        Categories = DeviceCategories.For(deviceClass, localization); _videoDevice.PropertyChanged += OnVideoDevicePropertyChanged; _permissions.PermissionsChanged += OnPermissionsChanged; RefreshController();
    }
    public string DeviceClass => _deviceClass;
    public string DeviceId => _videoDevice.Id;
    public Uri ImageUri => _videoDevice.Image;
    public string DeviceType => WebSocketDeviceHelper.GetDeviceTypeString(_videoDevice.Model.Info.DeviceType);
    public string Name => _videoDevice.Name;
    /// <summary>
    /// Status is recomputed from the current permissions on every read, which is why
    /// OnPermissionsChanged can ignore the flag it receives.
    /// </summary>
    public DeviceStatus Status => _permissions.HasPermissions ? DeviceStatus.Ready : DeviceStatus.PermissionRequired;
    public IReadOnlyList<DeviceControlCategory> Categories { get; }
    public IReadOnlyList<WebSocketPropertyDescriptor> GetSupportedProperties()
    {
        IEnumerable<IWebSocketProperty> properties = _properties.Values;
        if (_previewIsOnPrompter.IsOffered)
            properties = properties.Append(_previewIsOnPrompter.Property);
        // Each descriptor is copied with a with-expression so its CategoryId comes from
        // DeviceCategories for that property id. This leaves the descriptor returned by the
        // property untouched.
        return [.. properties.Select(property => property.GetDescriptor() with { CategoryId = DeviceCategories.OfProperty(DeviceClass, property.PropertyId) })];
    }
    /// <summary>
    /// Builds a new collection on every call, so callers cannot alter the frozen action table.
    /// </summary>
    public IReadOnlyList<DeviceAction> GetActions() => [.. _actions.Values.AsSpan().ToArray()];
    /// <summary>
    /// previewIsOnPrompter is checked before the dictionary. An unknown id throws
    /// NotSupportedException synchronously, because this method is not async and does not return a
    /// faulted task; RaisePropertyChanged therefore wraps the call.
    /// </summary>
    public Task<JsonNode> GetPropertyAsync(string propertyId) { if (propertyId == "previewIsOnPrompter" && _previewIsOnPrompter.IsOffered) return Task.FromResult(_previewIsOnPrompter.Property.GetValue()); return _properties.TryGetValue(propertyId, out var property) ? Task.FromResult(property.GetValue()) : throw new NotSupportedException($"Property '{propertyId}' is not supported on this capture device."); }
    /// <summary>
    /// Being async, the disposed check and the unsupported-id error reach the caller as a faulted
    /// task, not a synchronous throw.
    /// </summary>
    public async Task SetPropertyAsync(string propertyId, JsonNode value) { ObjectDisposedException.ThrowIf(_isDisposed, this); if (propertyId == "previewIsOnPrompter" && _previewIsOnPrompter.IsOffered) { await _previewIsOnPrompter.Property.SetValueAsync(value); return; } if (!_properties.TryGetValue(propertyId, out var property)) throw new NotSupportedException($"Property '{propertyId}' is not supported on this capture device."); await property.SetValueAsync(value); }
    FrozenDictionary<string, IWebSocketProperty> CreateProperties()
    {
        // If the recording helpers need a session, the lambda starts one in Recording capture
        // mode. ToDictionary copies the result into a mutable dictionary so the input properties
        // can be added.
        var properties = VideoDeviceWebSocketRecordingProperties.Create(_controllerObserver, _dispatcher, _localization, () => _mainViewModel.EnsureDeviceSessionInitializedAsync(_videoDevice, mediaCaptureMode: MediaCaptureMode.Recording), "Capture device")
            .ToDictionary(static x => x.Key, static x => x.Value);
        // Add throws on a duplicate key, so these input ids must not repeat any id produced by the
        // recording helper.
        properties.Add("hasSignal", new WebSocketProperty<bool>("hasSignal", _localization.Get("Device_Property_HasSignal"), () => _videoDevice.SignalStatus.HasSignal));
        // Without a signal, width and height report 0 and inputResolution reports an empty string;
        // with a 1920 by 1080 format, inputResolution reads "1920x1080".
        properties.Add("inputWidth", new WebSocketProperty<int>("inputWidth", _localization.Get("Device_Property_InputWidth"), () => _videoDevice.SignalStatus.HasSignal ? (int) _videoDevice.SignalStatus.Format.Width : 0));
        properties.Add("inputHeight", new WebSocketProperty<int>("inputHeight", _localization.Get("Device_Property_InputHeight"), () => _videoDevice.SignalStatus.HasSignal ? (int) _videoDevice.SignalStatus.Format.Height : 0));
        properties.Add("inputFramerate", new WebSocketProperty<double>("inputFramerate", _localization.Get("Device_Property_InputFramerate"), () => _videoDevice.SignalStatus.HasSignal ? _videoDevice.SignalStatus.Format.Framerate.ToDouble() : 0.0));
        // Unlike its neighbours, this reads IsHDR without first checking HasSignal.
        properties.Add("inputIsHdr", new WebSocketProperty<bool>("inputIsHdr", _localization.Get("Device_Property_InputIsHdr"), () => _videoDevice.SignalStatus.IsHDR));
        properties.Add("inputResolution", new WebSocketProperty<string>("inputResolution", _localization.Get("Device_Property_InputResolution"), () => _videoDevice.SignalStatus.HasSignal ? $"{_videoDevice.SignalStatus.Format.Width}x{_videoDevice.SignalStatus.Format.Height}" : string.Empty));
        // Rounds the framerate to a whole number, so 29.97 becomes 30 and 59.94 becomes 60;
        // inputFramerate keeps the fractional value.
        properties.Add("inputFps", new WebSocketProperty<int>("inputFps", _localization.Get("Device_Property_InputFps"), () => _videoDevice.SignalStatus.HasSignal ? (int) Math.Round(_videoDevice.SignalStatus.Format.Framerate.ToDouble()) : 0));
        // Uses the indexer, not Add, so a preview property replaces any earlier entry with the
        // same key instead of throwing.
        foreach (var preview in VideoDeviceWebSocketPreviewProperties.Create(_controllerObserver, _dispatcher, _localization, GetControllerOrThrow)) properties[preview.Key] = preview.Value;
        return properties.ToFrozenDictionary();
    }
    FrozenDictionary<string, DeviceAction> CreateActions() => new Dictionary<string, DeviceAction>
    {
        ["takeSnapshot"] = new DeviceAction("takeSnapshot", _localization.Get("Capture_Action_TakeSnapshot"), async _ => { var c = _controllerObserver.Controller ?? await _mainViewModel.EnsureDeviceSessionInitializedAsync(_videoDevice) ?? throw new DeviceInvalidStateException("Capture device session could not be initialized for snapshot."); if (!c.IsRecordingAllowedForCurrentMediaCaptureMode) throw new DeviceInvalidStateException("Snapshot capture is not allowed in the current capture state."); var name = await _dispatcher.EnqueueAsync<string>(c.CaptureSnapshotAsync); if (string.IsNullOrEmpty(name)) throw new DeviceInvalidStateException("The snapshot could not be captured."); return new JsonObject { ["snapshotName"] = name }; }) { CategoryId = "recording", GetIsEnabled = () => _controllerObserver.Controller?.IsRecordingAllowedForCurrentMediaCaptureMode ?? false },
        ["openStorageLocation"] = new DeviceAction("openStorageLocation", _localization.Get("Capture_Action_OpenStorageLocation"), async _ => { await _dispatcher.EnqueueAsync(_recordings.OpenRecordingsDirectoryAsync); return null; }) { CategoryId = "recording" }
    }.ToFrozenDictionary();
    /// <summary>
    /// No property or category on this device has a default, so both reset calls always throw.
    /// </summary>
    public Task ResetPropertyAsync(string propertyId) => throw new NotSupportedException($"Property '{propertyId}' has no default on this capture device.");
    public Task ResetCategoryAsync(string categoryId) => throw new NotSupportedException($"Category '{categoryId}' has no defaults on this capture device.");
    /// <summary>
    /// Rejects calls after Dispose, then fails for any id missing from the frozen action table.
    /// </summary>
    public async Task<JsonNode> InvokeActionAsync(string actionId, JsonObject parameters) { ObjectDisposedException.ThrowIf(_isDisposed, this); if (!_actions.TryGetValue(actionId, out var action)) throw new NotSupportedException($"Action '{actionId}' is not supported on this capture device."); return await action.InvokeAsync(parameters); }
    AudioVideoControllerViewModel GetControllerOrThrow() => _controllerObserver.GetControllerOrThrow("Capture device controller is not active. Start recording or open the device page so a session is available.");
    public event EventHandler<WebSocketPropertyChangedEventArgs> PropertyChanged;
    public event EventHandler ActionsChanged;
    public event EventHandler StatusChanged;
    public event EventHandler SupportedPropertiesChanged;
    /// <summary>
    /// Repeated calls return early. The timer is disposed under the lock, so a concurrent
    /// QueueAudioLevelNotifications cannot re-arm it, and it stays null afterwards.
    /// </summary>
    public void Dispose() { if (_isDisposed) return; _isDisposed = true; _videoDevice.PropertyChanged -= OnVideoDevicePropertyChanged; _permissions.PermissionsChanged -= OnPermissionsChanged; _controllerObserver.Dispose(); _previewIsOnPrompter.Dispose(); lock (_audioLevelNotificationLock) { _audioLevelNotificationTimer?.Dispose(); _audioLevelNotificationTimer = null; _audioLevelNotificationPending = false; } }
    void OnPermissionsChanged(object sender, bool hasPermissions) => StatusChanged?.Invoke(this, EventArgs.Empty);
    /// <summary>
    /// Passes RaiseInputProperties to the observer's Refresh so the input values can be announced
    /// again.
    /// </summary>
    internal void RefreshController() => _controllerObserver.Refresh(RaiseInputProperties);
    void RaiseInputProperties() { RaisePropertyChanged("hasSignal"); RaisePropertyChanged("inputWidth"); RaisePropertyChanged("inputHeight"); RaisePropertyChanged("inputFramerate"); RaisePropertyChanged("inputIsHdr"); RaisePropertyChanged("inputResolution"); RaisePropertyChanged("inputFps"); }
    /// <summary>
    /// Reacts only to SignalStatus and re-announces the same seven input ids as
    /// RaiseInputProperties.
    /// </summary>
    void OnVideoDevicePropertyChanged(object sender, PropertyChangedEventArgs e) { if (e.PropertyName == nameof(VideoDeviceViewModel.SignalStatus)) { RaisePropertyChanged("hasSignal"); RaisePropertyChanged("inputWidth"); RaisePropertyChanged("inputHeight"); RaisePropertyChanged("inputFramerate"); RaisePropertyChanged("inputIsHdr"); RaisePropertyChanged("inputResolution"); RaisePropertyChanged("inputFps"); } }
    /// <summary>
    /// Coalesces audio-level updates. The first call sets the pending flag and arms a one-shot
    /// timer for one second, and further calls return early until the flush clears the flag. For
    /// example, 50 calls within that second produce a single pair of notifications. The timer is
    /// created disabled and then started with Change.
    /// </summary>
    void QueueAudioLevelNotifications() { lock (_audioLevelNotificationLock) { if (_isDisposed || _audioLevelNotificationPending) return; _audioLevelNotificationPending = true; _audioLevelNotificationTimer ??= new System.Threading.Timer(_ => FlushAudioLevelNotifications(), null, System.Threading.Timeout.InfiniteTimeSpan, System.Threading.Timeout.InfiniteTimeSpan); _audioLevelNotificationTimer.Change(TimeSpan.FromSeconds(1), System.Threading.Timeout.InfiniteTimeSpan); } }
    /// <summary>
    /// The flag is cleared under the lock, but the events are raised outside it, so handlers never
    /// run while the lock is held. After disposal nothing is raised.
    /// </summary>
    void FlushAudioLevelNotifications() { lock (_audioLevelNotificationLock) { if (_isDisposed) { _audioLevelNotificationPending = false; return; } _audioLevelNotificationPending = false; } RaisePropertyChanged("previewAudioLevelLeftPercentage"); RaisePropertyChanged("previewAudioLevelRightPercentage"); }
    /// <summary>
    /// A change to isRecordingAllowed also raises ActionsChanged, since takeSnapshot's enabled
    /// state reads the recording-allowed state of the controller. The value is read through
    /// GetPropertyAsync. A synchronous throw becomes a faulted task, and faulted reads are dropped,
    /// so an unknown id raises no event.
    /// </summary>
    void RaisePropertyChanged(string propertyId) { if (propertyId == "isRecordingAllowed") ActionsChanged?.Invoke(this, EventArgs.Empty); Task<JsonNode> valueTask; try { valueTask = GetPropertyAsync(propertyId); } catch (Exception ex) { valueTask = Task.FromException<JsonNode>(ex); } _ = valueTask.ContinueWith(t => { if (!t.IsFaulted) PropertyChanged?.Invoke(this, new WebSocketPropertyChangedEventArgs { PropertyId = propertyId, Value = t.Result }); }, TaskScheduler.Default); }
    void RaisePropertyChanged(string propertyId, JsonNode value) => PropertyChanged?.Invoke(this, new WebSocketPropertyChangedEventArgs { PropertyId = propertyId, Value = value });
}
