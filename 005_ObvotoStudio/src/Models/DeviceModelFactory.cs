using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Enumeration;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Models.VideoDevice.DriverUpdate;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.Models;

/// <summary>
///   Factory that subscribes to the unified <see cref="IDeviceRegistry" /> and creates
///   <see cref="AudioDeviceModel" /> instances for every audio device the registry enumerates, and
///   <see cref="VideoDeviceModel" /> instances for device support matching services.
/// </summary>
/// <remarks>
///   Consumers attach to <see cref="AudioDeviceAdded" />, <see cref="AudioDeviceRemoved" />,
///   <see cref="VideoDeviceAdded" />, or <see cref="VideoDeviceRemoved" /> and receive a callback once per model as devices come
///   online. The factory owns the lifetime of any models it emits; consumers MUST NOT call
///   <see cref="AudioDeviceModel.Connection" />.<see cref="DeviceConnection.Update(bool, bool)" /> on a model whose state
///   the factory will update on its own hot-plug events.
/// </remarks>
internal sealed class DeviceModelFactory(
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
  IDispatcherQueueWrapper dispatcherQueue) : IDisposable
{
  /// <summary>
  /// Every read or write of both dictionaries happens while this is held. Matching and events run
  /// after release, on snapshot arrays.
  /// </summary>
  private readonly AsyncMutex                                 _lock  = new();
  /// <summary>
  /// Keyed by the WinRT device Id, so each Id gets one model and one AudioDeviceAdded.
  /// </summary>
  private readonly Dictionary<string, AudioDeviceModel>       _audioModels = [];
  /// <summary>
  /// Keyed by the current interface Id. An interface bounce re-keys the same model instead of
  /// adding a second entry.
  /// </summary>
  private readonly Dictionary<string, VideoDeviceModel>       _videoModels = [];
  /// <summary>
  /// Built by the first new video model and shared by every later one.
  /// </summary>
  private          VideoDeviceModelServices?                  _videoDeviceModelServices;

  /// <summary>
  ///   Fires when the factory emits a new <see cref="VideoDeviceModel" />.
  /// </summary>
  public event EventHandler<VideoDeviceModel>? VideoDeviceAdded;

  /// <summary>
  ///   Fires when the factory removes a <see cref="VideoDeviceModel" />.
  /// </summary>
  public event EventHandler<VideoDeviceModel>? VideoDeviceRemoved;

  /// <summary>
  ///   Fires when the factory emits a new <see cref="AudioDeviceModel" />.
  /// </summary>
  public event EventHandler<AudioDeviceModel>? AudioDeviceAdded;

  /// <summary>
  ///     Fires when the factory removes an <see cref="AudioDeviceModel" />.
  /// </summary>
  public event EventHandler<AudioDeviceModel>? AudioDeviceRemoved;

  /// <summary>
  /// Status keeps the last value raised, so late subscribers can read it without waiting for a
  /// change.
  /// </summary>
  public event EventHandler<DeviceWatcherServiceStatus>?  StatusChanged;
  public       DeviceWatcherServiceStatus                 Status  { get; private set; }

  /// <summary>
  ///   Subscribes to the registry's incremental events and walks every device it already
  ///   knows about, emitting models for both audio and video. Call once during app startup.
  /// </summary>
  public void StartCreate()
  {
    // Subscribing before the snapshot walk means a device arriving in between is not lost. One
    // seen both ways reaches the existing-model path instead of being added twice.
    deviceRegistry.DeviceAdded         += OnDeviceAdded;
    deviceRegistry.DeviceRemoved       += OnDeviceRemoved;
    deviceRegistry.DeviceChanged       += OnDeviceChanged;
    deviceRegistry.StatusChanged       += OnRegistryStatusChanged;

    // Snapshot the currently-known devices first so consumers see initial state on attach.
    foreach (DeviceDescriptor descriptor in deviceRegistry.GetDevices(DeviceCategory.Audio))
    {
      OnDeviceAdded(deviceRegistry, descriptor);
    }

    // The switch limits this pass to Device and Software, so audio from the first pass is not
    // handled again.
    foreach (DeviceDescriptor descriptor in deviceRegistry.GetDevices())
    {
      switch (descriptor.Category)
      {
        case DeviceCategory.Capture:
        case DeviceCategory.Camera:
          OnDeviceAdded(deviceRegistry, descriptor);
          break;
      }
    }

    // Pushes the current status once, so Status and subscribers start in step with the registry.
    OnRegistryStatusChanged(deviceRegistry, deviceRegistry.Status);
  }

  /// <summary>
  /// Only detaches. Models stay in the dictionaries and no removal events are raised.
  /// </summary>
  public void StopCreate()
  {
    deviceRegistry.DeviceAdded         -= OnDeviceAdded;
    deviceRegistry.DeviceRemoved       -= OnDeviceRemoved;
    deviceRegistry.DeviceChanged       -= OnDeviceChanged;
    deviceRegistry.StatusChanged       -= OnRegistryStatusChanged;
  }

  private void OnDeviceAdded(object? sender, DeviceDescriptor descriptor)
  {
    // Categories other than these three are ignored.
    switch (descriptor.Category)
    {
      case DeviceCategory.Audio:
        {
          OnAudioDeviceAdded(descriptor);
          break;
        }
      case DeviceCategory.Capture:
      case DeviceCategory.Camera:
        {
          OnVideoDeviceAdded(descriptor);
          break;
        }
    }
  }

  private void OnDeviceRemoved(object? sender, DeviceDescriptor descriptor)
  {
    switch (descriptor.Category)
    {
      case DeviceCategory.Audio:
        {
          OnAudioDeviceRemoved(descriptor);
          break;
        }
      case DeviceCategory.Capture:
      case DeviceCategory.Camera:
        {
          OnVideoDeviceRemoved(descriptor);
          break;
        }
    }
  }

  /// <summary>
  /// A change replays the add path. A model already keyed by the Id is reused and its connection
  /// refreshed, with no second added event.
  /// </summary>
  private void OnDeviceChanged(object? sender, DeviceDescriptor descriptor)
  {
    OnDeviceAdded(sender, descriptor);
  }

  private void OnRegistryStatusChanged(object? sender, DeviceWatcherServiceStatus e)
  {
    Status = e;
    StatusChanged?.Invoke(this, e);
  }

  /// <summary>
  /// After this the mutex cannot be taken, so registry events must already be detached through
  /// StopCreate.
  /// </summary>
  public void Dispose()
  {
    _lock.Dispose();
  }

  /// <summary>
  /// A true result hands deviceInfo to the caller to dispose. In demo mode it is true with
  /// deviceInfo null.
  /// </summary>
  private bool TryGetSupportedVideoDeviceInfo(
    DeviceDescriptor descriptor,
    out EGAVDS_DEVICE_INFO? deviceInfo)
  {
    deviceInfo = null;

    // Demo mode bypasses device support checks
    if (settings.Get<bool>(Settings.IsDemoModeEnabled))
    {
      return true;
    }
    string? id = descriptor.DevicePath;
    // Without a device path the support library cannot be queried.
    if (id is null)
    {
      return false;
    }

    if (!deviceSupport.IsDeviceAtPathSupported(id))
    {
      log.LogDebug("Device {Name} is not supported by library", descriptor.Name);
      return false;
    }

    // Each rejection after GetDeviceInfo disposes the info here, because only a true result passes
    // it on.
    if (deviceSupport.GetDeviceInfo(id, out EGAVDS_DEVICE_INFO? info) != EGAVDSResult.EGAVDS_OK)
    {
      info.Dispose();
      log.LogDebug("Failed to get device info for device {Id}", id);
      return false;
    }

    // Being recognised at the path is not enough; the reported device type must also be supported.
    if (!info.deviceType.IsSupported())
    {
      info.Dispose();
      return false;
    }

    deviceInfo = info;
    return true;
  }

  private void OnVideoDeviceAdded(DeviceDescriptor descriptor)
  {
    Device? device = descriptor.WinRtDevice;
    if (device is null)
    {
      // Shouldn't happen for registry-resolved descriptors, but avoid NRE if it ever does.
      log.LogWarning(
        "Video device descriptor {Id} has no resolved WinRT device info; skipping", descriptor.Id);
      // A replacement that cannot be used still ends the model under its previous Id, which no
      // longer exists.
      RemoveReplacedVideoModel(descriptor);
      return;
    }

    if (!TryGetSupportedVideoDeviceInfo(descriptor, out EGAVDS_DEVICE_INFO? deviceInfo))
    {
      RemoveReplacedVideoModel(descriptor);
      return;
    }

    // Disposed when this method ends, after the model has been created or updated from it.
    using (deviceInfo)
    {
      // Filled under the lock; matching and events below run with the lock released.
      bool                         existing;
      bool                         identityChanged = false;
      AudioDeviceModel[]           availableAudioModels;
      VideoDeviceModel             videoDeviceModel;
      using (LockGuard _ = LockGuard.Lock(_lock))
      {
        // An interface ID bounce (firmware update/replug) keeps the same physical device:
        // match it by device path and re-key the live model instead of creating a new one.
        if (TryFindExistingModel(
              device,
              descriptor.PreviousId,
              deviceInfo,
              out VideoDeviceModel? matchedModel,
              out string canonicalId,
              out bool hasSameId))
        {
          videoDeviceModel = matchedModel;
          // A match under the previous Id is an identity change, surfaced as a reconnect rather
          // than a plain update.
          identityChanged  = !hasSameId;
          log.LogInformation(
            "Found existing device model during device add: {DeviceType} with serial {SerialNumber} [{ExistingId} -> {NewId}]",
            matchedModel.Info.DeviceType,
            matchedModel.Info.SerialNumber,
            canonicalId,
            device.Id);

          existing = true;
        }
        else
        {
          IDriverUpdateModel driverUpdateModel = serviceProvider.GetRequiredService<IDriverUpdateModel>();
          IFirmwareUpdateModel firmwareUpdateModel = serviceProvider.GetRequiredService<IFirmwareUpdateModel>();
          // Created on first use only; later models get the same instance.
          VideoDeviceModelServices managerResult = _videoDeviceModelServices
            ??= new VideoDeviceModelServices(
                                             task,
                                             deviceSupport,
                                             serviceProvider.GetRequiredService<IDeviceUpdateManager>(),
                                             serviceProvider.GetRequiredService<IFactory<ILogger<DefaultDriverUpdateDefinition>>>(),
                                             serviceProvider.GetRequiredService<ITrustedInstallerExecutorFactory>(),
                                             serviceProvider.GetRequiredService<IAssetService>(),
                                             settings,
                                             videoModelLog,
                                             serviceProvider.GetRequiredService<ILogger<VideoDeviceDriverUpdateOperation>>(),
                                             eventtrackerService,
                                             notifications,
                                             dispatcherQueue
                                            );

          // migrate settings to new device ID from old one if needed
          DeviceSettingsMigration.Migrate(settings, VideoDeviceInfo.Create(device, deviceInfo), log);

          videoDeviceModel = new VideoDeviceModel(device, deviceInfo, driverUpdateModel, firmwareUpdateModel, managerResult);
          // Cameras get the camera event dispatcher, everything else the capture dispatcher. Each
          // model gets exactly one.
          if(videoDeviceModel.IsCameraDevice)
          {
            videoDeviceModel.SetCameraEventDispatcher(serviceProvider.GetRequiredService<ICameraEventDispatcher>());
          }
          if(!videoDeviceModel.IsCameraDevice)
          {
            videoDeviceModel.SetCaptureEventDispatcher(serviceProvider.GetRequiredService<ICaptureEventDispatcher>());
          }
          // Add would throw on a duplicate Id; TryFindExistingModel has just ruled that out under
          // the same lock.
          _videoModels.Add(device.Id, videoDeviceModel);
          existing = false;
        }

        availableAudioModels = _audioModels.Values.ToArray();
      }

      // Runs for reused models as well as new ones, against every audio model present at snapshot
      // time.
      foreach (AudioDeviceModel audioDeviceModel in availableAudioModels)
      {
        videoDeviceModel.TrySetMatchingAudioDevice(audioDeviceModel);
      }

      // A reused model raises no VideoDeviceAdded; consumers already hold it and see only its
      // connection change.
      if (existing)
      {
        UpdateVideoModelConnection(videoDeviceModel, identityChanged);
      }
      else
      {
        VideoDeviceAdded?.Invoke(this, videoDeviceModel);
      }
    }
  }

  private void OnAudioDeviceAdded(DeviceDescriptor descriptor)
  {
    Device? device = descriptor.WinRtDevice;
    if (device is null)
    {
      log.LogWarning(
        "Audio device descriptor {Id} has no resolved WinRT device info; skipping", descriptor.Id);
      // Unlike video, nothing under a previous Id is removed here.
      return;
    }

    bool                              existing;
    VideoDeviceModel[] availableVideoModels;
    AudioDeviceModel audioDeviceModel;
    using (LockGuard _ = LockGuard.Lock(_lock))
    {
      if (_audioModels.TryGetValue(device.Id, out AudioDeviceModel? existingModel))
      {
        audioDeviceModel = existingModel;
        existing         = true;
      }
      else
      {
        audioDeviceModel = new AudioDeviceModel(
          device, task, audioInterfaceFactory, audioModelLog);
        _audioModels.Add(device.Id, audioDeviceModel);
        existing                = false;
      }

      availableVideoModels = _videoModels.Values.ToArray();
    }

    // Each video model decides for itself whether this audio device belongs to it.
    foreach (VideoDeviceModel videoDeviceModel in availableVideoModels)
    {
      videoDeviceModel.TrySetMatchingAudioDevice(audioDeviceModel);
    }

    if (existing)
    {
      // Already-known device: re-bind immediately and assume it's still connected.
      audioDeviceModel.Connection.Update(true);
      return;
    }

    AudioDeviceAdded?.Invoke(this, audioDeviceModel);
  }

  /// <summary>
  /// A new Id calls MarkReconnected instead of Update(true), never both.
  /// </summary>
  private static void UpdateVideoModelConnection(VideoDeviceModel model, bool hasNewId)
  {
    // The identity change is surfaced as a reconnected highlight.
    if (hasNewId)
    {
      model.Connection.MarkReconnected();
      return;
    }

    model.Connection.Update(true);
  }

  /// <summary>
  /// Looks for an existing model for <paramref name="device"/>: first by canonical interface ID, then
  /// (when the update reported <paramref name="previousId"/>) by the old interface ID. A match on the
  /// old ID is an interface bounce (firmware update/replug) of the same physical device; the model is
  /// re-keyed under the new ID.
  /// </summary>
  private bool TryFindExistingModel(
    Device device,
    string? previousId,
    EGAVDS_DEVICE_INFO deviceInfo,
    [MaybeNullWhen(false)] out VideoDeviceModel matchedModel,
    out string canonicalId,
    out bool hasSameId)
  {
    matchedModel = null;
    canonicalId  = string.Empty;
    hasSameId    = false;

    // The current Id wins; a hit needs no re-key.
    if (_videoModels.TryGetValue(device.Id, out matchedModel))
    {
      canonicalId = device.Id;
      hasSameId   = true;
      return true;
    }

    // Removing and re-inserting under device.Id keeps one entry per physical device. canonicalId
    // reports the old Id for the log.
    if (previousId is not null && _videoModels.Remove(previousId, out matchedModel))
    {
      // Refreshed with the new device and info before being stored under the new key.
      matchedModel.UpdateDevice(device, deviceInfo);
      _videoModels[device.Id] = matchedModel;
      canonicalId             = previousId;
      return true;
    }

    return false;
  }

  /// <summary>
  /// Does nothing unless the descriptor names a previous Id.
  /// </summary>
  private void RemoveReplacedVideoModel(DeviceDescriptor descriptor)
  {
    string? previousId = descriptor.PreviousId;
    if (previousId is null)
    {
      return;
    }

    log.LogInformation(
      "Replacement {NewId} of {PreviousId} is not usable; removing the old model", descriptor.Id, previousId);

    RemoveVideoModel(previousId);
  }

  private void OnVideoDeviceRemoved(DeviceDescriptor descriptor)
  {
    RemoveVideoModel(descriptor.Id);
  }

  private void RemoveVideoModel(string id)
  {
    VideoDeviceModel model;
    using (LockGuard _ = LockGuard.Lock(_lock))
    {
      // The entry leaves the dictionary under the lock. A repeated removal returns here and raises
      // no second event.
      if (!_videoModels.Remove(id, out VideoDeviceModel? existing))
      {
        return;
      }

      model = existing;
    }

    // Let consumers release any references before announcing removal.
    model.Connection.Update(false);
    VideoDeviceRemoved?.Invoke(this, model);
  }

  private void OnAudioDeviceRemoved(DeviceDescriptor descriptor)
  {
    AudioDeviceModel audioDeviceModel;
    VideoDeviceModel[] videoDeviceModels;

    using (LockGuard _ = LockGuard.Lock(_lock))
    {
      // An unknown Id returns before any video model is touched.
      if (!_audioModels.Remove(descriptor.Id, out AudioDeviceModel? existing))
      {
        return;
      }

      audioDeviceModel = existing;
      videoDeviceModels = _videoModels.Values.ToArray();
    }

    // Unlinks this audio from every video model, outside the lock.
    foreach (VideoDeviceModel videoDeviceModel in videoDeviceModels)
    {
      videoDeviceModel.ClearMatchingAudioDevice(audioDeviceModel);
    }

    // Let consumers release any references before announcing removal.
    audioDeviceModel.Connection.Update(false);
    AudioDeviceRemoved?.Invoke(this, audioDeviceModel);
  }
}
