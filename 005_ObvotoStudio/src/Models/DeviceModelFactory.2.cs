/*
 * Keeps one model per video device (capture cards and cameras) and one per audio device, keyed by
 * device id, and builds them from descriptors published by a device registry. StartCreate
 * subscribes to the registry's events, replays the devices already known with audio first, and
 * copies the registry status; StopCreate only unsubscribes. An add or change either creates a
 * model or refreshes the connection of the model already stored, and a removal drops the model and
 * marks it disconnected. An async mutex guards both dictionaries, while audio/video pairing and
 * event raising run after it is released, on copied arrays.
 */
using System.Diagnostics.CodeAnalysis;

using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Enumeration;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Models.VideoDevice.DriverUpdate;
using Obvoto.EGAVDeviceSupport;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using Device = Obvoto.Studio.Common.Services.Device;

namespace Obvoto.Studio.Models;

/// <summary>
/// Disposable only so the shared mutex can be released.
/// </summary>
internal sealed class DeviceModelFactory : IDisposable
{
    private readonly ILogger<DeviceModelFactory>            _log;
    private readonly ITaskWrapper                           _task;
    private readonly IDeviceSupportService                  _deviceSupport;
    private readonly IAudioInterfaceFactory                 _audioInterfaceFactory;
    private readonly ILogger<VideoDeviceModel>              _videoModelLog;
    private readonly ILogger<AudioDeviceModel>              _audioModelLog;
    private readonly ISettingsService                       _settings;
    private readonly IServiceProvider                       _serviceProvider;
    private readonly IDeviceRegistry                        _deviceRegistry;
    private readonly IEventTrackerService                   _eventtrackerService;
    private readonly INotificationCenterModel               _notifications;
    private readonly IDispatcherQueueWrapper                  _dispatcherQueue;
    /// <summary>
    /// Guards _videoModels and _audioModels; every handler holds it just while reading or changing
    /// them, never while raising events.
    /// </summary>
    private readonly AsyncMutex _lock = new();

    /// <summary>
    /// Entries are added under the WinRT device id and looked up for removal by the descriptor id.
    /// </summary>
    private readonly Dictionary<string, VideoDeviceModel>   _videoModels = new();
    private readonly Dictionary<string, AudioDeviceModel>   _audioModels = new();

    public event EventHandler<VideoDeviceModel>? VideoDeviceAdded;
    public event EventHandler<VideoDeviceModel>? VideoDeviceRemoved;
    public event EventHandler<AudioDeviceModel>? AudioDeviceAdded;
    public event EventHandler<AudioDeviceModel>? AudioDeviceRemoved;
    public event EventHandler<DeviceWatcherServiceStatus>? StatusChanged;

    /// <summary>
    /// Mirrors the registry's last reported status and changes only through
    /// OnRegistryStatusChanged.
    /// </summary>
    public DeviceWatcherServiceStatus Status { get; private set; }
    // ===============================================================================================================

    public DeviceModelFactory(
            ILogger<DeviceModelFactory> log,
            IDeviceRegistry deviceRegistry,
            ITaskWrapper task,
            IDeviceSupportService deviceSupport,
            IAudioInterfaceFactory audioInterfaceFactory,
            ILogger<VideoDeviceModel> videoModelLog,
            ILogger<AudioDeviceModel> audioModelLog,
            ISettingsService settings,
            IServiceProvider serviceProvider,
            IEventTrackerService eventtrackerService,
            INotificationCenterModel notifications,
            IDispatcherQueueWrapper dispatcherQueue)
    {
        _log                    = log;
        _deviceRegistry         = deviceRegistry;
        _task                   = task;
        _deviceSupport          = deviceSupport;
        _audioInterfaceFactory  = audioInterfaceFactory;
        _videoModelLog          = videoModelLog;
        _audioModelLog          = audioModelLog;
        _settings               = settings;
        _serviceProvider        = serviceProvider;
        _eventtrackerService    = eventtrackerService;
        _dispatcherQueue        = dispatcherQueue;
        _notifications          = notifications;
    }

    /// <summary>
    /// Handlers are attached before the replay, so a device may arrive both by event and by replay;
    /// the add handlers treat an id already stored as a reconnect rather than inserting it twice,
    /// where Dictionary.Add would throw.
    /// </summary>
    public void StartCreate()
    {
        _deviceRegistry.DeviceAdded   += OnDeviceAdded;
        _deviceRegistry.DeviceRemoved += OnDeviceRemoved;
        _deviceRegistry.DeviceChanged += OnDeviceChanged;
        _deviceRegistry.StatusChanged += OnRegistryStatusChanged;

        // Replay current registry state. Audio devices are seeded first so each new
        // video device model can be paired against the audio list when it is created.
        foreach (var descriptor in _deviceRegistry.GetDevices(DeviceCategory.Audio))
        {
            OnDeviceAdded(_deviceRegistry, descriptor);
        }

        // The unfiltered list also holds audio devices, which were replayed above, so only capture
        // cards and cameras are taken here.
        foreach (var descriptor in _deviceRegistry.GetDevices())
        {
            if (descriptor.Category is DeviceCategory.CaptureCard or DeviceCategory.Camera)
            {
                OnDeviceAdded(_deviceRegistry, descriptor);
            }
        }

        // Pushes the current status so Status and StatusChanged subscribers start in step with the
        // registry even if it never raises a status event.
        OnRegistryStatusChanged(_deviceRegistry, _deviceRegistry.Status);
    }

    /// <summary>
    /// Only detaches the handlers; models already built stay in the dictionaries and
    /// GetLastSelectedVideoDevice still finds them.
    /// </summary>
    public void StopCreate()
    {
        _deviceRegistry.DeviceAdded   -= OnDeviceAdded;
        _deviceRegistry.DeviceRemoved -= OnDeviceRemoved;
        _deviceRegistry.DeviceChanged -= OnDeviceChanged;
        _deviceRegistry.StatusChanged -= OnRegistryStatusChanged;
    }

    /// <summary>
    /// Descriptors of any other category are ignored.
    /// </summary>
    private void OnDeviceAdded(object sender, DeviceDescriptor descriptor)
    {
        switch (descriptor.Category)
        {
            case DeviceCategory.Audio:
                OnAudioDeviceAdded(descriptor);
                break;

            case DeviceCategory.CaptureCard:
            case DeviceCategory.Camera:
                OnVideoDeviceAdded(descriptor);
                break;

            default:
                break;
        }
    }

    private void OnDeviceRemoved(object sender, DeviceDescriptor descriptor)
    {
        switch (descriptor.Category)
        {
            case DeviceCategory.Audio:
                OnAudioDeviceRemoved(descriptor);
                break;

            case DeviceCategory.CaptureCard:
            case DeviceCategory.Camera:
                OnVideoDeviceRemoved(descriptor);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// A change is handled as an add: a known id gets its connection refreshed and audio pairing
    /// retried, and an unknown id, for example one that failed the support check before, can now
    /// create a model.
    /// </summary>
    private void OnDeviceChanged(object sender, DeviceDescriptor descriptor)
    {
        OnDeviceAdded(sender, descriptor);
    }

    private void OnRegistryStatusChanged(object sender, DeviceWatcherServiceStatus e)
    {
        // Set before raising the event so handlers that read Status see the new value.
        Status = e;
        StatusChanged?.Invoke(this, e);
    }

    /// <summary>
    /// Returns null when no id is stored or when the stored id has no model now, for example after
    /// the device was removed.
    /// </summary>
    public VideoDeviceModel? GetLastSelectedVideoDevice()
    {
        var lastSelectedDeviceId = _settings.Get(Settings.LastSelectedVideoDeviceId);

        using var _ = LockGuard.Lock(_lock, default);

        return lastSelectedDeviceId is not null && _videoModels.TryGetValue(lastSelectedDeviceId, out var model) ? model : null;
    }

    /// <summary>
    /// A null model leaves the stored id unchanged.
    /// </summary>
    public void SetLastSelectedVideoDevice(IVideoDeviceModel videoDeviceModel)
    {
        if (videoDeviceModel is not null)
        {
            _settings.Set(Settings.LastSelectedVideoDeviceId, videoDeviceModel.Info.Id);
        }
    }

    #region Disposable

    /// <summary>
    /// Only the mutex is disposed; registry handlers stay attached unless StopCreate was called
    /// first.
    /// </summary>
    public void Dispose()
    {
        _lock.Dispose();
    }

    #endregion

    #region From Descriptor -> Models

    /// <summary>
    /// Returns <c>true</c> when the video device descriptor is supported by the SDK
    /// (or demo mode is on) and provides the resolved <see cref="EGAVDS_DEVICE_INFO"/>
    /// the model needs at construction. In demo mode <paramref name="deviceInfo"/>
    /// is <c>null</c>.
    /// </summary>
    private bool TryGetSupportedVideoDeviceInfo(DeviceDescriptor descriptor, out EGAVDS_DEVICE_INFO? deviceInfo)
    {
        // Cleared first so every false return, and the demo-mode return, hand back null.
        deviceInfo = null;

        // Demo mode skips the library checks entirely and accepts every capture card and camera
        // that reaches here.
        if (_settings.Get(Settings.IsDemoModeEnabled))
        {
            return true;
        }

        // The device path is the key the support library is queried with; a descriptor without one
        // is rejected.
        var softwareKey = descriptor.DevicePath;
        if (softwareKey is null)
        {
            return false;
        }

        if (!_deviceSupport.IsDeviceAtPathSupported(softwareKey))
        {
            _log.LogDebug("Device {Name} is not supported by library", descriptor.Name);
            return false;
        }

        // Every rejection after GetDeviceInfo disposes the info itself, because only a true return
        // hands it to the caller.
        if (_deviceSupport.GetDeviceInfo(softwareKey, out var deviceInfoSupport) is not EGAVDSResult.EGAVDS_OK)
        {
            deviceInfoSupport.Dispose();
            _log.LogDebug("Failed to get device info for device {Id}", softwareKey);
            return false;
        }

        if (!deviceInfoSupport.deviceType.IsSupported())
        {
            deviceInfoSupport.Dispose();
            return false;
        }

        deviceInfo = deviceInfoSupport;
        return true;
    }

    /// <summary>
    /// Skips descriptors without a WinRT device or failing the support check; otherwise creates or
    /// reuses the model, offers it every audio model, then raises VideoDeviceAdded for a new model
    /// or refreshes the connection of an existing one.
    /// </summary>
    private void OnVideoDeviceAdded(DeviceDescriptor descriptor)
    {
        if (descriptor.WinRtDevice is not { } winrtDevice)
        {
            _log.LogWarning("Video device descriptor {Id} has no resolved WinRT device info; skipping", descriptor.Id);
            return;
        }

        if (!TryGetSupportedVideoDeviceInfo(descriptor, out var deviceInfo))
        {
            return;
        }

        // The caller now owns the info and disposes it when this method returns, after model
        // construction and pairing; in demo mode it is null, which using accepts.
        using var _ = deviceInfo;

        var wasAlreadyInList = false;
        var hasNewId         = false;
        AudioDeviceModel[]     matchingAudioDevices;
        VideoDeviceModel model;

        // Lookup, creation and insertion share one lock so two adds for the same id cannot both
        // insert.
        using (var lockGuard = LockGuard.Lock(_lock, default))
        {
            if (TryFindExistingModel(winrtDevice, deviceInfo!, out var existingModel, out var oldKnownId, out var hasSameId))
            {
                model = existingModel;
                // With TryFindExistingModel as written a match always has the same id, so hasNewId
                // stays false and the connection is refreshed via Update(true).
                hasNewId = !hasSameId;
                _log.LogInformation("Found existing device model during device add: {DeviceType} with serial {SerialNumber} [{ExistingId} -> {NewId}]",
                    existingModel.Info!.DeviceType, existingModel.Info.SerialNumber, oldKnownId, winrtDevice.Id);
                wasAlreadyInList = true;
            }
            else
            {
                // These services are resolved from the container for each new model and passed to
                // its constructor.
                var driverUpdate          = _serviceProvider.GetRequiredService<IDriverUpdateModel>();
                var firmwareUpdate        = _serviceProvider.GetRequiredService<IFirmwareUpdateModel>();
                var deviceUpdate          = _serviceProvider.GetRequiredService<IDeviceUpdateManager>();
                var driverLoggerFac       = _serviceProvider.GetRequiredService<IFactory<ILogger<DefaultDriverUpdateDefinition>>>();
                var elevatedServices      = _serviceProvider.GetRequiredService<ITrustedInstallerExecutorFactory>();
                var assetService      = _serviceProvider.GetRequiredService<IAssetService>();
                var driverUpdateLog       = _serviceProvider.GetRequiredService<ILogger<VideoDeviceDriverUpdateOperation>>();

                model = new VideoDeviceModel(winrtDevice, deviceInfo, _task, _deviceSupport, driverUpdate, firmwareUpdate, deviceUpdate, driverLoggerFac,
                    elevatedServices, assetService, _settings,
                    _videoModelLog, driverUpdateLog, _eventtrackerService, _notifications, _dispatcherQueue);

                // The two checks are exact opposites, so each model receives exactly one
                // dispatcher: cameras the camera dispatcher, everything else the capture
                // dispatcher.
                if (model.IsCameraDevice)
                {
                    model.SetCameraEventDispatcher(_serviceProvider.GetRequiredService<ICameraEventDispatcher>());
                }

                if (!model.IsCameraDevice)
                {
                    model.SetCaptureEventDispatcher(_serviceProvider.GetRequiredService<ICaptureEventDispatcher>());
                }

                _videoModels.Add(winrtDevice.Id, model);
            }

            // Copied under the lock; the pairing loop below runs on this copy after the lock is
            // released, and every audio model is offered to TrySetMatchingAudioDevice.
            matchingAudioDevices = _audioModels.Values.ToArray();
        }

        foreach (var audioDevice in matchingAudioDevices)
        {
            model.TrySetMatchingAudioDevice(audioDevice);
        }

        // A reused model raises no VideoDeviceAdded, so listeners see each model added once until
        // it is removed.
        if (wasAlreadyInList)
        {
            UpdateVideoModelConnection(model, hasNewId);
        }
        else
        {
            VideoDeviceAdded?.Invoke(this, model);
        }
    }

    /// <summary>
    /// Unlike video, audio devices need no support check: any descriptor with a WinRT device gets a
    /// model.
    /// </summary>
    private void OnAudioDeviceAdded(DeviceDescriptor descriptor)
    {
        if (descriptor.WinRtDevice is not { } winrtDevice)
        {
            _log.LogWarning("Audio device descriptor {Id} has no resolved WinRT device info; skipping", descriptor.Id);
            return;
        }

        bool                      wasAlreadyInList;
        VideoDeviceModel[]        matchingVideoDevices;
        AudioDeviceModel audioDevice;

        using (var lockGuard = LockGuard.Lock(_lock, default))
        {
            if (_audioModels.TryGetValue(winrtDevice.Id, out var existing))
            {
                audioDevice      = existing;
                wasAlreadyInList = true;
            }
            else
            {
                audioDevice = new AudioDeviceModel(winrtDevice, _task, _audioInterfaceFactory, _audioModelLog);
                _audioModels.Add(winrtDevice.Id, audioDevice);
                wasAlreadyInList = false;
            }

            // Every video model is offered this audio device, whether new or reused, so a video
            // model created before its audio device still gets paired.
            matchingVideoDevices = _videoModels.Values.ToArray();
        }

        foreach (var videoDevice in matchingVideoDevices)
        {
            videoDevice.TrySetMatchingAudioDevice(audioDevice);
        }

        if (wasAlreadyInList)
        {
            // A reused audio model is marked connected again instead of raising AudioDeviceAdded.
            audioDevice.Connection.Update(true);
        }
        else
        {
            AudioDeviceAdded?.Invoke(this, audioDevice);
        }
    }
    /// <summary>
    /// hasNewId selects MarkReconnected for a device that came back under another id; otherwise the
    /// connection is simply set to connected.
    /// </summary>
    private static void UpdateVideoModelConnection(VideoDeviceModel model, bool hasNewId)
    {
        if (hasNewId)
        {
            model.Connection.MarkReconnected();
        }
        else
        {
            model.Connection.Update(true);
        }
    }

    /// <summary>
    /// Finds an existing model that represents the same physical device as the supplied
    /// <see cref="Device"/>.
    /// </summary>
    /// <param name="device">The WinRT device descriptor.</param>
    /// <param name="deviceInfo">SDK device info for the device (already resolved by the caller).</param>
    /// <param name="matchedModel">The matched <see cref="VideoDeviceModel"/>, or <c>null</c>.</param>
    /// <param name="canonicalId">Id of the matched model when one is found.</param>
    /// <param name="hasSameId">True when the existing match has the same id as the new device.</param>
    /// <returns>True when an existing match was found.</returns>
    private bool TryFindExistingModel(Device device, EGAVDS_DEVICE_INFO deviceInfo, [MaybeNullWhen(false)] out VideoDeviceModel matchedModel, out string canonicalId, out bool hasSameId)
    {
        // The SDK info is not used for matching; a model is found by exact device id only.
        _ = deviceInfo;

        matchedModel = null;
        canonicalId = string.Empty;
        hasSameId = false;
        // On a miss TryGetValue leaves matchedModel null, which matches the MaybeNullWhen(false)
        // contract.
        if (_videoModels.TryGetValue(device.Id, out matchedModel))
        {
            canonicalId = device.Id;
            hasSameId   = true;
            return true;
        }

        return false;
    }

    /// <summary>
    /// An unknown id returns silently, so a repeated removal or a removal of an unsupported device
    /// does nothing.
    /// </summary>
    private void OnVideoDeviceRemoved(DeviceDescriptor descriptor)
    {
        VideoDeviceModel model;

        using (var lockGuard = LockGuard.Lock(_lock, default))
        {
            if (!_videoModels.TryGetValue(descriptor.Id, out var existing))
            {
                return;
            }

            model = existing;
            _videoModels.Remove(descriptor.Id);
        }

        // The connection is updated and the event raised outside the lock, after the model has
        // left the dictionary.
        model.Connection.Update(false);

        VideoDeviceRemoved?.Invoke(this, model);
    }

    /// <summary>
    /// Each video model drops this audio device before the audio model is marked disconnected and
    /// AudioDeviceRemoved is raised.
    /// </summary>
    private void OnAudioDeviceRemoved(DeviceDescriptor descriptor)
    {
        AudioDeviceModel audioDevice;
        VideoDeviceModel[] videoDevices;

        using (var lockGuard = LockGuard.Lock(_lock, default))
        {
            // Remove with out takes the entry and returns it in one step; an unknown id returns
            // without any change.
            if (!_audioModels.Remove(descriptor.Id, out var existing))
            {
                return;
            }

            audioDevice  = existing;
            videoDevices = _videoModels.Values.ToArray();
        }

        foreach (var videoDevice in videoDevices)
        {
            videoDevice.ClearMatchingAudioDevice(audioDevice);
        }

        audioDevice.Connection.Update(false);

        AudioDeviceRemoved?.Invoke(this, audioDevice);
    }

    #endregion From Descriptor -> Models
}
