/*
 * Drives one connected Prompter device for the UI. It works out a status from the DisplayLink
 * driver state, whether a display is present and what the USB-C port supports, then connects to
 * the device and mirrors its settings in both directions. InitializeAsync either picks a blocking
 * status or falls through to InitializeCoreAsync, which connects under a lock, pulls state with
 * SyncStateFromDeviceAsync and marks the device Initialized. Setting changes are queued on the
 * dispatcher and written to the device, while the _ignoreUpdates flag keeps values read back from
 * the device from being written again. DisplayLink property changes, settings changes and display
 * disconnect or reconnect calls move the status between these states, and Dispose unhooks the
 * handlers before releasing the device model and lock.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.EventTracking;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Models;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Services.DeviceSupport;
using Obvoto.Prompter.ViewModels.Content.Camera;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Devices;

[SuppressMessage("Maintainability", "CA1506", Justification = "MVVM pattern")]
internal partial class ObvotoPrompterViewModel : BasePrompterViewModel
{
  /// <summary>
  /// Interval handed to the brightness and contrast timers' Throttle, so each slider movement is
  /// not sent to the device on its own.
  /// </summary>
  private const int _throttleIntervalMs = 200;
  /// <summary>
  /// Together with the attempt limit below, EnsureDisplayLinkInstalledForAttachedDeviceAsync probes
  /// at most 5 times with a 1 s pause between probes, so about 4 s of waiting plus refresh time
  /// before it gives up.
  /// </summary>
  private static readonly TimeSpan _displayLinkInstallProbeInterval = TimeSpan.FromSeconds(1);
  private const int _displayLinkInstallProbeMaxAttempts = 5;
  /// <summary>
  /// Set while SyncStateFromDeviceAsync copies device values into the properties; the change
  /// handlers check it and skip writing those values back to the device.
  /// </summary>
  private bool _ignoreUpdates;
  private bool _isDisposed;
  /// <summary>
  /// The three support flags start true, so their settings stay enabled until a sync reads the real
  /// capabilities from the device.
  /// </summary>
  private bool _isPowerControlSupported = true;
  private bool _isHorizontalFlipSupported = true;
  private bool _isContrastSupported = true;
  /// <summary>
  /// Limits the initialization event to one per instance, even when the device is uninitialized and
  /// then initialized again.
  /// </summary>
  private bool _isInitializationTracked;
  /// <summary>
  /// Serializes InitializeCoreAsync so that two callers cannot connect the same device at the same
  /// time.
  /// </summary>
  private readonly AsyncMutex _initLock = new();
  private readonly IDispatcherQueueTimerWrapper _brightnessTimer;
  private readonly IDispatcherQueueTimerWrapper _contrastTimer;
  private readonly PrompterDeviceModel _deviceModel;
  private readonly DriverUpdateViewModel _displayLinkUpdates;
  private readonly IPrompterDeviceSupportService _deviceSupport;
  private readonly ISettingsService _settingsService;
  private readonly IEventTrackerService _eventTrackerService;
  private readonly ITaskWrapper _task;
  internal PrompterDeviceModel DeviceModel => _deviceModel;

  /// <summary>
  /// Applies device information resolved after construction and refreshes every property derived
  /// from it.
  /// </summary>
  internal void UpdateResolvedDeviceInformation(PrompterDeviceInformation deviceInformation)
  {
    _deviceModel.UpdateDeviceInformation(deviceInformation);

    var resolvedName = deviceInformation.GetProductName();
    // A user-chosen name stored for this serial number wins. The resolved product name replaces
    // the display name only when no custom name is stored and the two names differ.
    if (Name != resolvedName && string.IsNullOrEmpty(_settingsService.Get<string>(Settings.CustomDeviceName.WithScope(Id.SerialNumber))))
    {
      PrompterDisplay.Rename(resolvedName);
      NotifyNameChanged();
    }

    // These getters read _deviceModel.DeviceInformation or the support flags, so bindings must be
    // told to read them again.
    OnPropertyChanged(nameof(ModelName));
    OnPropertyChanged(nameof(Image));
    OnPropertyChanged(nameof(SupportsDisplayLink));
    OnPropertyChanged(nameof(IsAnyDeviceUpdateAvailable));
    OnPropertyChanged(nameof(IsHorizontalFlipSettingEnabled));
    OnPropertyChanged(nameof(IsPowerSettingEnabled));
    OnPropertyChanged(nameof(IsContrastSettingEnabled));
  }

  protected override void OnNameApplied(string name)
  {
    // Persist the custom name under the device's serial number scope.
    _settingsService.Set(Settings.CustomDeviceName.WithScope(Id.SerialNumber), name);
  }

  #region Properties

  public override string ModelName => _deviceModel.DeviceInformation.GetModelName();
  public override Uri Image => _deviceModel.DeviceInformation.PrompterDeviceType.ToImageUri();
  /// <summary>
  /// An update is offered only for devices that use DisplayLink, whatever the driver view model
  /// reports.
  /// </summary>
  public override bool IsAnyDeviceUpdateAvailable => SupportsDisplayLink && DisplayLinkUpdates.IsAnyUpdateAvailable;
  public override IList<EnumViewModel<PrompterContentMode>> ContentModes { get; } = [.. EnumViewModel<PrompterContentMode>.CreateCollection()];
  public DriverUpdateViewModel DisplayLinkUpdates => _displayLinkUpdates;
  public bool SupportsDisplayLink => _deviceModel.DeviceInformation.RequiresDisplayLink;
  public bool IsDisplayLinkInstallRequired => Status is PrompterDeviceStatus.MissingDisplayLink;
  public bool IsWaitingForDisplay => Status is PrompterDeviceStatus.WaitingForDisplay;
  public bool IsDisplayDisconnected => Status is PrompterDeviceStatus.DisplayDisconnected;
  /// <summary>
  /// Waiting and disconnected both mean there is no usable display, so the UI can show one waiting
  /// view for either.
  /// </summary>
  public bool IsAwaitingPrompterDisplay => IsWaitingForDisplay || IsDisplayDisconnected;
  public bool IsUsbCAltModeUnsupported => Status is PrompterDeviceStatus.UsbCAltModeUnsupported;
  /// <summary>
  /// True for every status other than the three blocking ones, including Initialized and
  /// InitializationFailed.
  /// </summary>
  public bool IsDeviceContentVisible => !IsDisplayLinkInstallRequired && !IsAwaitingPrompterDisplay && !IsUsbCAltModeUnsupported;

  public bool IsHorizontalFlipSettingEnabled => _isHorizontalFlipSupported;
  public bool IsPowerSettingEnabled => _isPowerControlSupported;
  public bool IsContrastSettingEnabled => _isContrastSupported;

  /// <summary>
  /// The device may drop off while a DisplayLink installer runs or a reboot is pending, so
  /// disconnects are to be ignored in those two states.
  /// </summary>
  internal bool IsIgnoringDeviceDisconnects
    => DisplayLinkUpdates.State is DriverUpdateViewState.InstallerStarted
      or DriverUpdateViewState.RebootRequired;

  /// <summary>
  /// Missing is confirmed only when the device needs DisplayLink, the driver is not installed and
  /// the update check has found a package. A check that found nothing leaves this false.
  /// </summary>
  private bool HasConfirmedMissingDisplayLink => SupportsDisplayLink
                                                 && !DisplayLinkUpdates.IsDriverInstalled
                                                 && DisplayLinkUpdates.IsAnyUpdateAvailable;

  private bool HasAttachedDisplay => PrompterDisplay.DisplayArea.IsUsableForPrompter();

  /// <summary>
  /// Backing field for the generated Status property; each NotifyPropertyChangedFor makes a status
  /// change also refresh the matching derived flag.
  /// </summary>
  [ObservableProperty]
  [NotifyPropertyChangedFor(nameof(IsDisplayLinkInstallRequired))]
  [NotifyPropertyChangedFor(nameof(IsWaitingForDisplay))]
  [NotifyPropertyChangedFor(nameof(IsDisplayDisconnected))]
  [NotifyPropertyChangedFor(nameof(IsAwaitingPrompterDisplay))]
  [NotifyPropertyChangedFor(nameof(IsUsbCAltModeUnsupported))]
  [NotifyPropertyChangedFor(nameof(IsDeviceContentVisible))]
  private PrompterDeviceStatus status;
  public ObservableCollection<EnumViewModel<PROMPTER_ROTATION_STATE>> RotationOptions { get; } = EnumViewModel<PROMPTER_ROTATION_STATE>.CreateCollection();
  
  #endregion
  #region Lifecycle + Initialization

  /// <summary>
  /// Checks the blocking statuses in order: known missing driver, then no usable display (with the
  /// USB-C Alt Mode check), then a driver still missing after probing. It connects only when none
  /// of these applies, and it does nothing when the device is already Initialized.
  /// </summary>
  public async override Task InitializeAsync()
  {
    if (Status is PrompterDeviceStatus.Initialized)
    {
      return;
    }

    // Known-missing driver — check the cached driver updates result directly and skip the
    // device-side handshake, which would fail with DeviceNotInitialized anyway.
    if (HasConfirmedMissingDisplayLink)
    {
      if (Status is not PrompterDeviceStatus.MissingDisplayLink)
      {
        Logger.LogInformation("DisplayLink driver known missing for device {DeviceName}; entering missing-driver state", Name);
      }
      Status = PrompterDeviceStatus.MissingDisplayLink;
      return;
    }

    // No usable Prompter display attached yet; defer initialization until one is.
    if (!HasAttachedDisplay)
    {
      // A port without DisplayPort Alt Mode can never show the display, so this status is final
      // rather than a wait.
      if (await IsUsbCAltModeUnsupportedByPortAsync())
      {
        Status = PrompterDeviceStatus.UsbCAltModeUnsupported;
        Logger.LogWarning("USB-C port does not support DisplayPort Alt Mode; Prompter display can never be enumerated for device {DeviceName}", Name);
        return;
      }  
      Status = PrompterDeviceStatus.WaitingForDisplay;
      Logger.LogInformation("Prompter display not ready yet (missing, disabled, or duplicated); deferring initialization for device {DeviceName}", Name);
      return;
    }

    // This point is reached only with a display attached, so slow driver detection is retried
    // before the device is called missing.
    if (SupportsDisplayLink && !await EnsureDisplayLinkInstalledForAttachedDeviceAsync())
    {
      Logger.LogInformation("DisplayLink driver not installed; deferring initialization for device {DeviceName}", Name);
      Status = PrompterDeviceStatus.MissingDisplayLink;
      return;
    }

    await InitializeCoreAsync("Failed to initialize device {DeviceName}");
  }

  /// <summary>
  /// Skips the display and driver checks of InitializeAsync and goes straight to connecting.
  /// Success is logged only when this call did the initialization.
  /// </summary>
  internal async Task InitializeAfterDriverInstallAsync()
  {
    if (Status is PrompterDeviceStatus.Initialized)
    {
      return;
    }

    if (await InitializeCoreAsync("Failed to initialize device {DeviceName} after driver install"))
    {
      Logger.LogInformation("Prompter initialized after driver install for device {DeviceName}", Name);
    }
  }

  /// <summary>
  /// Opens a short-lived connection and checks the port off the UI thread, disposing the connection
  /// there. Any failure answers false, so the caller falls back to WaitingForDisplay instead of a
  /// final state.
  /// </summary>
  private async Task<bool> IsUsbCAltModeUnsupportedByPortAsync()
  {
    try
    {
      var connection = await _deviceSupport.ConnectAsync(_deviceModel.DeviceInformation);
      return await _task.Run(() =>
      {
        using (connection)
        {
          return !connection.IsConnectedViaUsbCAltMode();
        }
      });
    }
    catch (Exception ex)
    {
      Logger.LogWarning(ex, "Failed to open probe connection to check USB-C Alt Mode support for device {DeviceName}", Name);
      return false;
    }
  }

  /// <summary>
  /// Returns true as soon as the driver is seen as installed. It returns false if the display goes
  /// away mid-probe or all attempts pass. A failing refresh is logged and still counts as an
  /// attempt.
  /// </summary>
  private async Task<bool> EnsureDisplayLinkInstalledForAttachedDeviceAsync()
  {
    if (DisplayLinkUpdates.IsDriverInstalled)
    {
      return true;
    }

    for (var attempt = 1; attempt <= _displayLinkInstallProbeMaxAttempts; attempt++)
    {
      try
      {
        await DisplayLinkUpdates.RefreshAsync();
      }
      catch (Exception ex)
      {
        Logger.LogWarning(ex,
          "Failed to refresh DisplayLink state for device {DeviceName} (attempt {Attempt}/{MaxAttempts})",
          Name,
          attempt,
          _displayLinkInstallProbeMaxAttempts);
      }

      if (DisplayLinkUpdates.IsDriverInstalled)
      {
        Logger.LogInformation("DisplayLink driver state resolved to installed for device {DeviceName} after {Attempts} attempt(s)", Name, attempt);
        return true;
      }

      if (!HasAttachedDisplay)
      {
        return false;
      }

      // There is no pause after the last attempt, so 5 attempts give 4 pauses.
      if (attempt < _displayLinkInstallProbeMaxAttempts)
      {
        await Task.Delay(_displayLinkInstallProbeInterval);
      }
    }

    return false;
  }

  /// <summary>
  /// Returns true only when this call moved the device to Initialized; the status re-check inside
  /// the lock returns false for a caller that lost the race. Only DeviceNotInitializedException
  /// becomes InitializationFailed. Other exceptions propagate, and the using releases the lock
  /// either way.
  /// </summary>
  private async Task<bool> InitializeCoreAsync(string failureLog)
  {
    using var _ = await LockGuard.LockAsync(_initLock);

    try
    {
      if (Status is PrompterDeviceStatus.Initialized)
      {
        return false;
      }
      
      var startTimestamp = Stopwatch.GetTimestamp();

      // The connection is attached off the UI thread.
      var connection = await _deviceSupport.ConnectAsync(_deviceModel.DeviceInformation);
      await _task.Run(() => _deviceModel.AttachConnection(connection));

      Logger.LogDebug("Creating hidden prompter window after initialization completed for device {DeviceName}", Name);
      // The window is created hidden before the state sync and shown only after Status becomes
      // Initialized, which CanShowPrompterWindow requires.
      CreatePrompterWindow(true);

      await SyncStateFromDeviceAsync();

      Status = PrompterDeviceStatus.Initialized;
      // Elapsed time covers the connect, window creation and state sync; for example, a timestamp
      // taken 850 ms earlier yields 850.
      TrackInitializedOnce((long)Stopwatch.GetElapsedTime(startTimestamp).TotalMilliseconds);
      ShowPrompterWindowForCurrentModeIfAllowed();

      return true;
    }
    catch (DeviceNotInitializedException e)
    {
      Logger.LogWarning(e, failureLog, Name);
      Status = PrompterDeviceStatus.InitializationFailed;
      return false;
    }
  }

  private void TrackInitializedOnce(long elapsedMs)
  {
    if (_isInitializationTracked)
    {
      return;
    }
    _isInitializationTracked = true;

    var deviceInfo = _deviceModel.DeviceInformation;
    // Both tracking objects are disposed after the event has been handed to TrackEvent.
    using var info = PrompterEventTracking.ToTrackingDeviceInfo(deviceInfo);
    using var data = EventDataFactory.PrompterDeviceInitialized(
      info,
      PrompterEventTracking.ToTrackingDisplayConnection(deviceInfo),
      elapsedMs);
    _eventTrackerService.TrackEvent(data);
  }

  /// <summary>
  /// Pulls brightness, contrast, power, flip, rotation and the three capability flags from the
  /// device into the properties. The compare-exchange sets _ignoreUpdates only if it was clear, so
  /// an overlapping sync returns at once. The finally clears the flag even when a device call
  /// throws.
  /// </summary>
  private async Task SyncStateFromDeviceAsync()
  {
    if (Interlocked.CompareExchange(ref _ignoreUpdates, true, false))
    {
      return;
    }

    try
    {
      var brightness = Brightness;
      var brightnessValue = await _deviceModel.GetBrightnessAsync();

      ApplyFiniteRangeValue(brightness, brightnessValue, nameof(Brightness));

      var contrast = Contrast;
      var contrastValue = await _deviceModel.GetContrastAsync();

      ApplyFiniteRangeValue(contrast, contrastValue, nameof(Contrast));

      IsPowerOn = await _deviceModel.IsPowerOnAsync();
      IsFlippedHorizontally = await _deviceModel.GetFlipHorizontalAsync();
      
      var rotation = await _deviceModel.GetRotationAsync();
      // A rotation not found in RotationOptions yields null, which OnSelectedRotationChanged
      // answers by reading the rotation again.
      SelectedRotation = RotationOptions.FirstOrDefault(r => r.Value == rotation);

      _isPowerControlSupported = await _deviceModel.IsPowerControlSupportedAsync();
      _isHorizontalFlipSupported = await _deviceModel.IsHorizontalFlipSupportedAsync();
      _isContrastSupported = await _deviceModel.IsContrastSupportedAsync();

      // The support flags are plain fields, so their bindings are refreshed by hand.
      OnPropertyChanged(nameof(IsPowerSettingEnabled));
      OnPropertyChanged(nameof(IsHorizontalFlipSettingEnabled));
      OnPropertyChanged(nameof(IsContrastSettingEnabled));
    }
    finally
    {
      _ignoreUpdates = false;
    }
  }

  /// <summary>
  /// Keeps the current value when the device reports NaN or infinity; for example, a brightness
  /// read of NaN leaves the slider where it was and only logs a warning.
  /// </summary>
  private void ApplyFiniteRangeValue(RangeValue<double> target, double value, string propertyName)
  {
    if (!double.IsFinite(value))
    {
      Logger.LogWarning(
        "Skipping non-finite {PropertyName} value {Value} for device {DeviceName}; keeping current value {CurrentValue}",
        propertyName,
        value,
        Name,
        target.Value);
      return;
    }

    target.Value = value;
  }

  #endregion

  #region Settings
  [ObservableProperty] public partial bool IsPowerOn { get; set; }
  /// <summary>
  /// Contrast and Brightness are RangeValue wrappers built in the constructor with
  /// OnContrastChanged and OnBrightnessChanged as their callbacks.
  /// </summary>
  public RangeValue<double> Contrast { get; set; }
  public RangeValue<double> Brightness { get; set; }
  [ObservableProperty] public partial bool IsFlippedHorizontally { get; set; }
  [ObservableProperty] public partial EnumViewModel<PROMPTER_ROTATION_STATE>? SelectedRotation { get; set; }

  /// <summary>
  /// The _ignoreUpdates check runs inside the queued work, at the moment it executes on the
  /// dispatcher. A false result from the device is only logged, and IsPowerOn keeps the new value.
  /// </summary>
  partial void OnIsPowerOnChanged(bool value)
  {
    Dispatcher.TryEnqueue(async () =>
    {
      if (_ignoreUpdates)
      {
        return;
      }

      if (!await _deviceModel.SetPowerModeAsync(value))
      {
        Logger.LogWarning("Failed to set power mode for device {DeviceName}", Name);
      }
    });
  }

  /// <summary>
  /// Returns at once during a sync. Otherwise the write goes through the contrast timer's Throttle
  /// with the 200 ms interval and then onto the dispatcher.
  /// </summary>
  private void OnContrastChanged(double value)
  {
    if (_ignoreUpdates)
    {
      return;
    }

    _contrastTimer.Throttle(() =>
    {
      Dispatcher.TryEnqueue(async () =>
      {
        if (!await _deviceModel.SetContrastAsync(value))
        {
          Logger.LogWarning("Failed to set contrast for device {DeviceName}", Name);
        }
      });
    }, TimeSpan.FromMilliseconds(_throttleIntervalMs));
  }

  /// <summary>
  /// Follows the same path as OnContrastChanged, but uses its own timer, separate from the contrast
  /// timer.
  /// </summary>
  private void OnBrightnessChanged(double value)
  {
    if (_ignoreUpdates)
    {
      return;
    }

    _brightnessTimer.Throttle(() =>
    {
      Dispatcher.TryEnqueue(async () =>
      {
        if (!await _deviceModel.SetBrightnessAsync(value))
        {
          Logger.LogWarning("Failed to set brightness for device {DeviceName}", Name);
        }
      });
    }, TimeSpan.FromMilliseconds(_throttleIntervalMs));
  }

  /// <summary>
  /// Works like the power handler: the flag check happens in the queued work, and a failed write is
  /// only logged.
  /// </summary>
  partial void OnIsFlippedHorizontallyChanged(bool value)
  {
    Dispatcher.TryEnqueue(async () =>
    {
      if (_ignoreUpdates)
      {
        return;
      }

      if (!await _deviceModel.SetFlipHorizontalAsync(value))
      {
        Logger.LogWarning("Failed to set horizontal flip for device {DeviceName}", Name);
      }
    });
  }

  /// <summary>
  /// A null selection is replaced by the device's current rotation. A first selection, where the
  /// old value is null, is only adopted and not written, so only a change between two options
  /// reaches the device.
  /// </summary>
  partial void OnSelectedRotationChanged(EnumViewModel<PROMPTER_ROTATION_STATE>? oldValue, EnumViewModel<PROMPTER_ROTATION_STATE>? newValue)
  {
    Dispatcher.TryEnqueue(async () =>
    {
      if (newValue is null)
      {
        var rotation = await _deviceModel.GetRotationAsync();
        SelectedRotation = RotationOptions.FirstOrDefault(r => r.Value == rotation);
        return;
      }

      if (_ignoreUpdates)
      {
        return;
      }

      if (oldValue is not null)
      {
        if (!await _deviceModel.SetRotationAsync(newValue.Value))
        {
          Logger.LogWarning("Failed to set rotation for device {DeviceName}", Name);
        }
      }
    });
  }

  #endregion

  #region Events
  /// <summary>
  /// An empty or null property name is the INotifyPropertyChanged signal that every property
  /// changed, so it is handled like the two named properties.
  /// </summary>
  private void OnDisplayLinkUpdatesPropertyChanged(object? sender, PropertyChangedEventArgs e)
  {
    if (string.IsNullOrEmpty(e.PropertyName)
        || e.PropertyName == nameof(DriverUpdateViewModel.IsDriverInstalled)
        || e.PropertyName == nameof(DriverUpdateViewModel.IsAnyUpdateAvailable))
    {
      // The cached check may change after a successful post-install refresh.
      OnPropertyChanged(nameof(IsAnyDeviceUpdateAvailable));
    }

    // Moves a device that is not yet initialized to MissingDisplayLink once a refresh confirms the
    // driver is missing, logging only on the first move.
    if (Status is not PrompterDeviceStatus.Initialized && HasConfirmedMissingDisplayLink && Status is not PrompterDeviceStatus.MissingDisplayLink)
    {
      Logger.LogInformation("DisplayLink refresh confirmed missing driver for device {DeviceName}; showing install-required state", Name);
      Status = PrompterDeviceStatus.MissingDisplayLink;
    }

    // Once the driver appears, InitializeAsync runs again on the dispatcher and walks its checks
    // from the start.
    if (Status is PrompterDeviceStatus.MissingDisplayLink && DisplayLinkUpdates.IsDriverInstalled)
    {
      Dispatcher.TryEnqueue(async () => await InitializeAsync());
    }
  }

  /// <summary>
  /// A release channel change can change which DisplayLink update is offered, so the check is
  /// refreshed; devices without DisplayLink ignore the change.
  /// </summary>
  private void OnSettingsChanged(object? sender, (string Key, string Scope) setting)
  {
    if (SupportsDisplayLink && CommonSettings.ReleaseChannel.Equals(setting))
    {
      Logger.LogInformation("Release channel changed, refreshing DisplayLink updates for device {DeviceName}", Name);
      Dispatcher.TryEnqueue(async () => await _displayLinkUpdates.RefreshAsync());
    }
  }

  /// <summary>
  /// Called when the Windows display tied to this device's Prompter output disappears.
  /// Hides the prompter window until the display returns.
  /// </summary>
  internal void OnDisplayDisconnected()
  {
    // Only an initialized device moves to DisplayDisconnected, which is the status
    // OnDisplayReconnected waits for.
    if (Status is not PrompterDeviceStatus.Initialized)
    {
      return;
    }

    Logger.LogWarning("Prompter display disconnected for device {DeviceName}; hiding window", Name);
    Status = PrompterDeviceStatus.DisplayDisconnected;
    PrompterWindowController.HidePrompterWindow();
  }

  /// <summary>
  /// Called when the Prompter display arrives again after a prior disconnect. Reopens the
  /// device connection, re-syncs the state from the device and shows the window again for
  /// content modes that display it.
  /// </summary>
  internal async Task OnDisplayReconnected()
  {
    if (Status is not PrompterDeviceStatus.DisplayDisconnected)
    {
      return;
    }

    Logger.LogInformation("Prompter display reconnected for device {DeviceName}; transitioning back to Initialized", Name);

    // Off-UI-thread HID handshake, mirroring the initial connect path.
    try
    {
      // ReopenConnectionAsync receives the connect method so that it can open the new handle
      // itself.
      await _task.Run(() => _deviceModel.ReopenConnectionAsync(_deviceSupport.ConnectAsync));
    }
    catch (DeviceNotInitializedException e)
    {
      Logger.LogWarning(e, "Failed to reopen prompter device handle for device {DeviceName} after display reconnect", Name);
      Status = PrompterDeviceStatus.InitializationFailed;
      return;
    }

    Status = PrompterDeviceStatus.Initialized;

    // State may have changed while the display was disconnected; re-pull before showing the window.
    await SyncStateFromDeviceAsync();

    // Only these two content modes show the prompter window; any other mode leaves it hidden after
    // reconnect.
    if (ContentMode is PrompterContentMode.ContentOnTop or PrompterContentMode.ContentBehindCamera)
    {
      PrompterWindowController.ShowPrompterWindow();
    }
  }

  #endregion

  /// <summary>
  /// Camera preview needs both the base conditions and an initialized device.
  /// </summary>
  internal override bool CanHostCameraPreview =>
    base.CanHostCameraPreview && Status is PrompterDeviceStatus.Initialized;

  protected override bool CanShowPrompterWindow()
  {
    if (Status is not PrompterDeviceStatus.Initialized)
    {
      Logger.LogWarning("Cannot show prompter window; device is not initialized (status {Status})", Status);
      return false;
    }
    return true;
  }

  internal override async Task UninitializeAsync()
  {
    try
    {
      // Only the device connection is closed here; the instance stays usable, and failures are
      // logged instead of thrown. The status returns to its initial value so a later
      // initialization connects again.
      Status = default;
      await _task.Run(DeviceModel.Dispose);
    }
    catch (Exception ex)
    {
      Logger.LogWarning(ex, "Failed to close the device connection for {DeviceName}", Name);
    }
  }

  /// <summary>
  /// Handlers are removed and timers stopped before the device model is disposed, so events and
  /// timers stop feeding work to the model before it is released. The _isDisposed flag makes a
  /// second call do nothing.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if (_isDisposed)
    {
      return;
    }

    if (disposing)
    {
      _settingsService.Changed -= OnSettingsChanged;
      _displayLinkUpdates.PropertyChanged -= OnDisplayLinkUpdatesPropertyChanged;
      _brightnessTimer.Stop();
      _contrastTimer.Stop();
      DisplayLinkUpdates.Uninitialize();
      DeviceModel.Dispose();
      _initLock.Dispose();
    }

    _isDisposed = true;
    base.Dispose(disposing);
  }

  /// <summary>
  /// Subscribes to DisplayLink and settings changes, which Dispose removes, and seeds the settings
  /// from the cached device state in DeviceInformation before any sync.
  /// </summary>
  public ObvotoPrompterViewModel(
    IPrompterDisplay prompterDisplay,
    PrompterDeviceModel deviceModel,
    DriverUpdateViewModel displayLinkUpdates,
    IPrompterDeviceSupportService deviceSupport,
    IPrompterWindowFactory prompterWindowFactory,
    IDispatcherQueueWrapper dispatcher,
    ILoggerFactory loggerFactory,
    ISettingsService settingsService,
    IAppThemeWatcher appThemeWatcher,
    IScriptModeViewModelFactory scriptModeViewModelFactory,
    IChatModeViewModelFactory chatModeViewModelFactory,
    IDisplayModeViewModelFactory displayModeViewModelFactory,
    ICameraCrosshairViewModelFactory cameraCrosshairViewModelFactory,
    ILocalizationManager localizationManager,
    IEventTrackerService eventTrackerService,
    ITaskWrapper task)
    : base(
      prompterDisplay,
      prompterWindowFactory,
      dispatcher,
      loggerFactory,
      settingsService,
      appThemeWatcher,
      scriptModeViewModelFactory,
      chatModeViewModelFactory,
      displayModeViewModelFactory,
      cameraCrosshairViewModelFactory,
      localizationManager)
  {
    _deviceModel = deviceModel;
    _displayLinkUpdates = displayLinkUpdates;
    _deviceSupport = deviceSupport;
    _settingsService = settingsService;
    _eventTrackerService = eventTrackerService;
    _task = task;

    _brightnessTimer = dispatcher.CreateTimer();
    _contrastTimer = dispatcher.CreateTimer();

    _displayLinkUpdates.PropertyChanged += OnDisplayLinkUpdatesPropertyChanged;
    _settingsService.Changed += OnSettingsChanged;

    IsPowerOn = deviceModel.DeviceInformation.PrompterState.IsTurnedOn;

    IsFlippedHorizontally = deviceModel.DeviceInformation.PrompterState.IsFlippedHorizontally;
    // The RangeValue callbacks are wired here, after the timers exist, because those callbacks use
    // the timers.
    Brightness = new RangeValue<double>(deviceModel.DeviceInformation.PrompterState.Brightness, OnBrightnessChanged);
    Contrast = new RangeValue<double>(deviceModel.DeviceInformation.PrompterState.Contrast, OnContrastChanged);
  }
}
