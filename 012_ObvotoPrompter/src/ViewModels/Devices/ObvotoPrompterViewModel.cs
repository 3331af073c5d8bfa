using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.EventTracking;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Exceptions;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Models;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Services.DeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>The view model for a single prompter device.</summary>
/// <param name="prompterDisplay">The prompter display.</param>
/// <param name="deviceModel">The prompter model that handles communication with the accessory.</param>
/// <param name="displayLinkUpdates">The DisplayLink updates view model used to detect and perform driver updates.</param>
/// <param name="deviceSupport">Provides device support services.</param>
/// <param name="task">Utility wrapper for Task based operations.</param>
/// <param name="services">The app's shared services.</param>
/// <param name="displayLinkModel">The DisplayLink driver update model, or <see langword="null"/> when the device doesn't require DisplayLink or DisplayLink models are unavailable.</param>
internal partial class ObvotoPrompterViewModel : BasePrompterViewModel
{
    private const int _throttleIntervalMs = 200;
    private static readonly TimeSpan _displayLinkInstallProbeInterval = TimeSpan.FromSeconds(1);
    private const int _displayLinkInstallProbeMaxAttempts = 5;

    private readonly AsyncMutex _initLock = new();
    private readonly IDispatcherQueueTimerWrapper _brightnessTimer;
    private readonly IDispatcherQueueTimerWrapper _contrastTimer;
    private readonly PrompterDeviceModel _deviceModel;
    private readonly DriverUpdateViewModel _displayLinkUpdates;
    private readonly IPrompterDeviceSupportService _deviceSupport;
    private readonly ILocalizationManager _localizationManager;
    private readonly ISettingsService _settingsService;
    private readonly IEventTrackerService _eventTrackerService;
    private readonly ITaskWrapper _task;
    private readonly Task _displayLinkUpdatesReady;

    private bool _ignoreUpdates;
    private bool _isDisposed;
    /// <summary>
    /// Power, flip and contrast start as supported and idle timeout as unsupported until the device
    /// reports otherwise.
    /// </summary>
    private bool _isPowerControlSupported = true;
    private bool _isHorizontalFlipSupported = true;
    private bool _isContrastSupported = true;
    private bool _isIdleTimeoutSupported;
    private bool _isInitializationTracked;
    private bool _hasExtendDisplayFailed;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsDisplayLinkInstallRequired))]
    [NotifyPropertyChangedFor(nameof(IsConnecting))]
    [NotifyPropertyChangedFor(nameof(IsDisplayNotFound))]
    [NotifyPropertyChangedFor(nameof(IsDisplayTurnedOff))]
    [NotifyPropertyChangedFor(nameof(IsDisplayDuplicated))]
    [NotifyPropertyChangedFor(nameof(IsConnectionFailed))]
    [NotifyPropertyChangedFor(nameof(IsUsbCAltModeUnsupported))]
    [NotifyPropertyChangedFor(nameof(IsDeviceContentVisible))]
    public partial PrompterDeviceStatus Status { get; set; }

    /// <inheritdoc />
    public ObvotoPrompterViewModel(
        IPrompterDisplay prompterDisplay, PrompterDeviceModel deviceModel,
        DriverUpdateViewModel displayLinkUpdates, IPrompterDeviceSupportService deviceSupport,
        ITaskWrapper task, PrompterViewModelServices services,
        Task<IDriverUpdateModel>? displayLinkModel = null)
        : base(prompterDisplay, services)
    {
        ContentModes = [.. EnumViewModel<PrompterContentMode>.CreateCollection()];
        RotationOptions = EnumViewModel<PROMPTER_ROTATION_STATE>.CreateCollection();
        IdleTimeoutOptions = [];

        _deviceModel = deviceModel;
        _displayLinkUpdates = displayLinkUpdates;

        // Without a DisplayLink model this task is already complete, so InitializeAsync does not
        // wait on it.
        _displayLinkUpdatesReady = displayLinkModel is null
            ? Task.CompletedTask
            : InitializeDisplayLinkUpdatesAsync(displayLinkModel);

        _deviceSupport = deviceSupport;
        _localizationManager = services.LocalizationManager;
        _settingsService = services.SettingsService;
        _eventTrackerService = services.EventTracker;
        _task = task;

        _brightnessTimer = services.Dispatcher.CreateTimer();
        _contrastTimer = services.Dispatcher.CreateTimer();
        _displayLinkUpdates.PropertyChanged += OnDisplayLinkUpdatesPropertyChanged;
        _settingsService.Changed += OnSettingsChanged;

        // These start from the cached device information. SyncStateFromDeviceAsync replaces them
        // once connected.
        IsPoweredOn = deviceModel.DeviceInformation.PrompterState.IsTurnedOn;
        IsFlippedHorizontally = deviceModel.DeviceInformation.PrompterState.IsFlippedHorizontally;
        Brightness = new RangeValue<double>(deviceModel.DeviceInformation.PrompterState.Brightness, OnBrightnessChanged);
        Contrast = new RangeValue<double>(deviceModel.DeviceInformation.PrompterState.Contrast, OnContrastChanged);

        foreach (TimeSpan duration in IdleTimeoutDurations.Presets)
        {
            IdleTimeoutOptions.Add(CreateIdleTimeoutOption(duration));
        }
    }

    /// <summary>The prompter device model that handles communication with the accessory.</summary>
    internal PrompterDeviceModel DeviceModel => _deviceModel;

    /// <summary>
    /// Identity and type-keys used to attribute telemetry to the device this view model controls.
    /// Captured fresh on each access off the latest device information.
    /// </summary>
    internal StatisticsDevice StatisticsDevice
    {
        get
        {
            // The information is read once so the key and the product name come from the same
            // snapshot.
            PrompterDeviceInformation info = _deviceModel.DeviceInformation;
            return new StatisticsDevice(
                new DeviceModelKey((int)info.PrompterDeviceId.VendorId, (int)info.PrompterDeviceId.ProductId),
                StatisticsDeviceKind.ObvotoPrompter,
                info.GetProductName());
        }
    }

    private async Task InitializeDisplayLinkUpdatesAsync(Task<IDriverUpdateModel> displayLinkModel)
    {
        IDriverUpdateModel? model = await displayLinkModel;
        // The model task can finish after Dispose has already uninitialized DisplayLinkUpdates, so
        // it is not initialized again in that case.
        if (model is not null && !_isDisposed)
        {
            _displayLinkUpdates.Initialize(model);
        }
    }

    /// <summary>Applies newly resolved device information and refreshes the properties that depend on it.</summary>
    internal void UpdateResolvedDeviceInformation(PrompterDeviceInformation deviceInformation)
    {
        // A new display state clears the extend failure, so the turned-off or duplicated screen
        // can show again for that state.
        if (deviceInformation.DisplayState != DisplayState)
        {
            _hasExtendDisplayFailed = false;
        }

        _deviceModel.UpdateDeviceInformation(deviceInformation);

        string productName = deviceInformation.GetProductName();
        // Renaming is skipped whenever a custom name is stored for this serial number, so a
        // user-chosen name always wins over the product name.
        if (Name != productName
            && string.IsNullOrEmpty(_settingsService.Get<string>(Obvoto.Prompter.Configuration.Settings.CustomDeviceName.WithScope(Id.SerialNumber))))
        {
            PrompterDisplay.Rename(productName);
            NotifyNameChanged();
        }

        OnPropertyChanged(nameof(ModelName));
        OnPropertyChanged(nameof(Image));
        OnPropertyChanged(nameof(SupportsDisplayLink));
        OnPropertyChanged(nameof(IsAnyDeviceUpdateAvailable));
        OnPropertyChanged(nameof(IsHorizontalFlipSettingEnabled));
        OnPropertyChanged(nameof(IsPowerSettingEnabled));
        OnPropertyChanged(nameof(IsContrastSettingEnabled));
        OnPropertyChanged(nameof(IsIdleTimeoutSettingEnabled));
        NotifyDisplayScreensChanged();
    }

    // MARK: - Properties

    /// <summary>Gets or sets the display contrast.</summary>
    public RangeValue<double> Contrast { get; set; }

    /// <summary>Gets or sets the display brightness.</summary>
    public RangeValue<double> Brightness { get; set; }

    /// <summary>Gets or sets a value indicating whether the display is flipped horizontally (mirrored) or not.</summary>
    [ObservableProperty]
    public partial bool IsFlippedHorizontally { get; set; }

    /// <inheritdoc />
    public override string ModelName => _deviceModel.DeviceInformation.GetModelName();

    /// <inheritdoc />
    public override Uri Image => _deviceModel.DeviceInformation.PrompterDeviceType.ToImageUri();

    /// <inheritdoc />
    public override bool IsAnyDeviceUpdateAvailable => SupportsDisplayLink
        && DisplayLinkUpdates.IsAnyUpdateAvailable;

    /// <inheritdoc />
    public override IList<EnumViewModel<PrompterContentMode>> ContentModes { get; }

    /// <summary>Gets the DisplayLink driver updates view model.</summary>
    public DriverUpdateViewModel DisplayLinkUpdates => _displayLinkUpdates;

    /// <summary>Gets a value indicating whether this device requires the DisplayLink driver.</summary>
    public bool SupportsDisplayLink => _deviceModel.DeviceInformation.RequiresDisplayLink;

    /// <summary>Gets a value indicating whether the DisplayLink driver needs to be installed to use this device.</summary>
    public bool IsDisplayLinkInstallRequired => Status == PrompterDeviceStatus.MissingDisplayLink;

    /// <summary>Gets a value indicating whether the device is still being connected and the display is being waited on.</summary>
    public bool IsConnecting => Status is PrompterDeviceStatus.Uninitialized
        || (IsAwaitingDisplay && IsDisplayExpected);

    /// <summary>Gets a value indicating whether no prompter display is available and none was expected.</summary>
    public bool IsDisplayNotFound => IsAwaitingDisplay
        && !IsDisplayExpected
        && !IsDisplayTurnedOff
        && !IsDisplayDuplicated;

    /// <summary>Gets a value indicating whether the prompter display is attached but turned off in Windows display settings.</summary>
    public bool IsDisplayTurnedOff => IsAwaitingDisplay
        && !_hasExtendDisplayFailed
        && DisplayState == PROMPTER_DISPLAY_STATE.PROMPTER_DISPLAY_STATE_OFF;

    /// <summary>Gets a value indicating whether the prompter display is duplicating the main monitor in Windows display settings.</summary>
    public bool IsDisplayDuplicated => IsAwaitingDisplay
        && !_hasExtendDisplayFailed
        && DisplayState == PROMPTER_DISPLAY_STATE.PROMPTER_DISPLAY_STATE_DUPLICATED;

    /// <summary>Gets a value indicating whether the device could not be initialized.</summary>
    public bool IsConnectionFailed => Status == PrompterDeviceStatus.InitializationFailed;

    /// <summary>Gets a value indicating whether the device does not support the required USB-C alt mode.</summary>
    public bool IsUsbCAltModeUnsupported => Status == PrompterDeviceStatus.UsbCAltModeUnsupported;

    /// <summary>Gets a value indicating whether the device content can be edited.</summary>
    public bool IsDeviceContentVisible => Status == PrompterDeviceStatus.Initialized;

    /// <summary>Gets a value indicating whether it is possible to change horizontal flip setting.</summary>
    public bool IsHorizontalFlipSettingEnabled => _isHorizontalFlipSupported;

    /// <summary>Gets a value indicating whether it is possible to change power setting.</summary>
    public bool IsPowerSettingEnabled => _isPowerControlSupported;

    /// <summary>Gets a value indicating whether it is possible to change contrast setting.</summary>
    public bool IsContrastSettingEnabled => _isContrastSupported;

    /// <summary>Gets a value indicating whether it is possible to change idle timeout setting.</summary>
    public bool IsIdleTimeoutSettingEnabled => _isIdleTimeoutSupported;

    /// <summary>Gets a value indicating whether a DisplayLink driver download or install is running.</summary>
    internal bool IsDisplayLinkUpdateRunning => DisplayLinkUpdates.State is DriverUpdateViewState.Downloading
        or DriverUpdateViewState.Installing;

    /// <summary>Gets the rotation setting.</summary>
    public ObservableCollection<EnumViewModel<PROMPTER_ROTATION_STATE>> RotationOptions { get; }

    /// <summary>Gets the selectable idle timeout options.</summary>
    public ObservableCollection<IdleTimeoutOption> IdleTimeoutOptions { get; }

    /// <summary>Gets or sets the rotation setting.</summary>
    [ObservableProperty]
    public partial EnumViewModel<PROMPTER_ROTATION_STATE>? SelectedRotation { get; set; }

    /// <summary>Gets or sets the idle timeout setting.</summary>
    [ObservableProperty]
    public partial IdleTimeoutOption? SelectedIdleTimeout { get; set; }

    /// <summary>Gets a value indicating whether the device is currently initialized and its power state can be toggled.</summary>
    public override bool CanTogglePower => Status == PrompterDeviceStatus.Initialized && IsPowerSettingEnabled;

    /// <summary>Extends the prompter's own display area and moves the prompter window onto it.</summary>
    [RelayCommand]
    private async Task ExtendDisplayAsync()
    {
        bool isSuccess = await _deviceSupport.ExtendDisplayAsync(_deviceModel.DeviceInformation.PrompterDeviceId);
        if (isSuccess)
        {
            return;
        }

        // While this is set, IsDisplayTurnedOff and IsDisplayDuplicated are false. If no display
        // is expected, IsDisplayNotFound is shown instead.
        _hasExtendDisplayFailed = true;
        NotifyDisplayScreensChanged();
    }

    /// <summary>Raised when this device's connection should be closed and re-opened from scratch.</summary>
    internal event Func<ObvotoPrompterViewModel, Task>? ReconnectRequested;

    [RelayCommand]
    private async Task ReconnectAsync()
    {
        // Without a subscriber nothing happens.
        if (ReconnectRequested is { } reconnect)
        {
            await reconnect(this);
        }
    }

    /// <summary>
    /// This is stored under the serial number, the same key UpdateResolvedDeviceInformation checks
    /// before renaming.
    /// </summary>
    protected override void OnNameApplied(string name)
        => _settingsService.Set(Obvoto.Prompter.Configuration.Settings.CustomDeviceName.WithScope(Id.SerialNumber), name);

    /// <summary>Waits until actual device-specific services are ready to be used.</summary>
    /// <returns>Returns a <see cref="Task" />.</returns>
    public override async Task InitializeAsync()
    {
        if (Status == PrompterDeviceStatus.Initialized)
        {
            return;
        }

        // Wait for the DisplayLink updates to be set up before actually initializing the device.
        await _displayLinkUpdatesReady;

        // Another caller may have completed initialization while this one awaited the DisplayLink
        // setup.
        if (Status == PrompterDeviceStatus.Initialized)
        {
            return;
        }

        // A driver confirmed missing takes precedence over a missing display. The missing-driver
        // state is entered even when no display is attached.
        if (HasConfirmedMissingDisplayLink)
        {
            if (Status != PrompterDeviceStatus.MissingDisplayLink)
            {
                Logger.LogInformation("DisplayLink driver known missing for device {DeviceName}; entering missing-driver state", Name);
            }
            Status = PrompterDeviceStatus.MissingDisplayLink;
            return;
        }

        // Don't open the device until its display is attached.
        if (!HasAttachedDisplay)
        {
            Status = PrompterDeviceStatus.WaitingForDisplay;
            Logger.LogInformation("Prompter display not ready yet ({DisplayState}); deferring initialization for device {DeviceName}", DisplayState, Name);
            return;
        }

        // The install probe only runs once the display is attached, because an absent display can
        // make the driver look uninstalled.
        if (SupportsDisplayLink && !await EnsureDisplayLinkInstalledForAttachedDeviceAsync())
        {
            Logger.LogInformation("DisplayLink driver not installed; deferring initialization for device {DeviceName}", Name);
            Status = PrompterDeviceStatus.MissingDisplayLink;
            return;
        }

        await InitializeCoreAsync("Failed to initialize device {DeviceName}");
    }

    /// <summary>Re-runs initialization after the DisplayLink driver has been installed for this device.</summary>
    internal async Task InitializeAfterDriverInstallAsync()
    {
        if (Status == PrompterDeviceStatus.Initialized)
        {
            return;
        }

        if (await InitializeCoreAsync("Failed to initialize device {DeviceName} after driver install"))
        {
            Logger.LogInformation("Prompter initialized after driver install for device {DeviceName}", Name);
        }
    }

    /// <summary>
    /// Confirms the DisplayLink driver is installed now that the stand is attached, re-probing a few
    /// times before giving up. Runs only once a display is present.
    /// </summary>
    private async Task<bool> EnsureDisplayLinkInstalledForAttachedDeviceAsync()
    {
        if (DisplayLinkUpdates.IsDriverInstalled)
        {
            return true;
        }

        // At most 5 probes 1 second apart, with no delay after the last one. That is about 4
        // seconds of waiting plus the refresh time.
        for (int attempt = 1; attempt <= _displayLinkInstallProbeMaxAttempts; attempt++)
        {
            // Keep retrying if a probe fails; the attempts bound still ends the loop.
            try
            {
                await DisplayLinkUpdates.RefreshAsync();
            }
            catch (Exception exception)
            {
                Logger.LogWarning(exception, "Failed to refresh DisplayLink state for device {DeviceName} (attempt {Attempt}/{MaxAttempts})", Name, attempt, _displayLinkInstallProbeMaxAttempts);
            }

            if (DisplayLinkUpdates.IsDriverInstalled)
            {
                Logger.LogInformation("DisplayLink driver state resolved to installed for device {DeviceName} after {Attempts} attempt(s)", Name, attempt);
                return true;
            }

            // Probing stops early if the display goes away mid-loop. The caller then reports the
            // driver as missing.
            if (!HasAttachedDisplay)
            {
                return false;
            }

            if (attempt < _displayLinkInstallProbeMaxAttempts)
            {
                await Task.Delay(_displayLinkInstallProbeInterval);
            }
        }

        return false;
    }

    private async Task<bool> InitializeCoreAsync(string failureLog)
    {
        // This serializes every path into connecting: InitializeAsync,
        // InitializeAfterDriverInstallAsync and the re-entry queued when the driver becomes
        // installed. Only one connection is opened at a time.
        using (await _initLock.LockAsync())
        {
            try
            {
                // This is re-checked inside the lock because a caller that queued behind another
                // may find the device already initialized. It returns false, so
                // InitializeAfterDriverInstallAsync does not log success a second time.
                if (Status == PrompterDeviceStatus.Initialized)
                {
                    return false;
                }

                long startTimestamp = Stopwatch.GetTimestamp();
                IPrompterConnection connection = await _deviceSupport.ConnectAsync(_deviceModel.DeviceInformation);
                try
                {
                    // The view model may have been disposed while we were awaiting the connection.
                    // Attaching the connection to the disposed view model would leak it, so discard
                    // the freshly-opened connection instead.
                    ObjectDisposedException.ThrowIf(_isDisposed, this);

                    await _task.Run(() => _deviceModel.AttachConnection(connection));
                }
                catch (ObjectDisposedException)
                {
                    // The connection never reached the device model, so it is closed here.
                    // Returning false skips window creation and the status change.
                    await _task.Run(connection.Dispose);
                    return false;
                }

                // Create the prompter window only after the connection succeeded.
                Logger.LogDebug("Creating hidden prompter window after initialization completed for device {DeviceName}", Name);
                // The window is created hidden here and is only shown after Status becomes
                // Initialized, because CanShowPrompterWindow refuses any other status.
                CreatePrompterWindow(true, false);

                await SyncStateFromDeviceAsync();
                // This is set only after the device values have been read, so
                // IsDeviceContentVisible turns on with real values rather than the cached ones
                // from the constructor.
                Status = PrompterDeviceStatus.Initialized;
                // The elapsed time covers connecting, attaching, creating the window and syncing
                // state.
                TrackInitializedOnce((long)Stopwatch.GetElapsedTime(startTimestamp).TotalMilliseconds);

                ShowPrompterWindowForCurrentModeIfAllowed();
                return true;
            }
            catch (DeviceNotInitializedException exception)
            {
                // Only DeviceNotInitializedException becomes InitializationFailed. Any other
                // exception propagates and leaves Status unchanged, though the using block still
                // releases the lock.
                Logger.LogWarning(exception, failureLog, Name);
                Status = PrompterDeviceStatus.InitializationFailed;
                return false;
            }
        }
    }

    // MARK: - Helpers

    private void TrackInitializedOnce(long elapsedMs)
    {
        if (_isInitializationTracked)
        {
            return;
        }

        _isInitializationTracked = true;

        PrompterDeviceInformation info = _deviceModel.DeviceInformation;
        using DeviceInfo deviceInfo = info.ToTrackingDeviceInfo();
        using TrackingData eventData = EventDataFactory.PrompterDeviceInitialized(
            deviceInfo,
            info.ToTrackingDisplayConnection(),
            elapsedMs);
        _eventTrackerService.TrackEvent(eventData);
    }

    private async Task SyncStateFromDeviceAsync()
    {
        TimeSpan idleTimeout = default;

        // This sets _ignoreUpdates to true and returns its previous value in one step. A true
        // result means another sync is already running, so this call returns without reading
        // anything.
        if (Interlocked.CompareExchange(ref _ignoreUpdates, true, false))
        {
            return;
        }

        try
        {
            if (await _deviceModel.GetBrightnessAsync() is { } brightness)
            {
                ApplyFiniteRangeValue(Brightness, brightness, nameof(Brightness));
            }
            if (await _deviceModel.GetContrastAsync() is { } contrast)
            {
                ApplyFiniteRangeValue(Contrast, contrast, nameof(Contrast));
            }
            if (await _deviceModel.IsPowerOnAsync() is { } isOn)
            {
                IsPoweredOn = isOn;
            }
            if (await _deviceModel.GetFlipHorizontalAsync() is { } flipHorizontal)
            {
                IsFlippedHorizontally = flipHorizontal;
            }
            if (await _deviceModel.GetRotationAsync() is { } rotation)
            {
                SelectedRotation = RotationOptions.FirstOrDefault(r => r.Value == rotation);
            }

            // Each capability flag is replaced only when the device answers. Otherwise the field
            // defaults stand: power, flip and contrast enabled, idle timeout disabled.
            if (await _deviceModel.IsPowerControlSupportedAsync() is { } isPowerControlSupported)
            {
                _isPowerControlSupported = isPowerControlSupported;
            }

            if (await _deviceModel.IsHorizontalFlipSupportedAsync() is { } isHorizontalFlipSupported)
            {
                _isHorizontalFlipSupported = isHorizontalFlipSupported;
            }

            if (await _deviceModel.IsContrastSupportedAsync() is { } isContrastSupported)
            {
                _isContrastSupported = isContrastSupported;
            }

            if (await _deviceModel.IsIdleTimeoutSupportedAsync() is { } isIdleTimeoutSupported)
            {
                _isIdleTimeoutSupported = isIdleTimeoutSupported;
            }

            // Idle timeout is only read once support is known, so the support query must come
            // first.
            if (_isIdleTimeoutSupported && await _deviceModel.GetIdleTimeoutAsync() is { } deviceIdleTimeout)
            {
                idleTimeout = deviceIdleTimeout;
                SelectedIdleTimeout = SelectIdleTimeoutOption(idleTimeout);
            }

            // The capability flags are plain fields, so their dependent properties are notified by
            // hand.
            OnPropertyChanged(nameof(IsPowerSettingEnabled));
            OnPropertyChanged(nameof(IsHorizontalFlipSettingEnabled));
            OnPropertyChanged(nameof(IsContrastSettingEnabled));
            OnPropertyChanged(nameof(IsIdleTimeoutSettingEnabled));
            NotifyCanTogglePowerChanged();
        }
        finally
        {
            // Runs even when a device read throws, so later user edits are written to the device
            // again.
            _ignoreUpdates = false;
        }
    }

    /// <summary>
    /// Minutes are truncated, not rounded. For example, 90 seconds gives 1.5 minutes and displays
    /// as 1.
    /// </summary>
    private IdleTimeoutOption CreateIdleTimeoutOption(TimeSpan duration)
        => new(duration, _localizationManager.GetFormatted("PrompterSettings_IdleTimeoutMinutesFormat", (int)duration.TotalMinutes));

    /// <summary>
    /// Selects the option for <paramref name="idleTimeout"/>, synthesizing a localized option and placing it in
    /// ascending order when the device reports an off-preset timeout.
    /// </summary>
    private IdleTimeoutOption SelectIdleTimeoutOption(TimeSpan idleTimeout)
    {
        // The device value is clamped into the preset range before it is matched or inserted.
        TimeSpan durationToSelect = IdleTimeoutDurations.Clamp(idleTimeout);

        // Remove previous synthetic selections so changing away from an off-preset value does not leak old options.
        for (int index = IdleTimeoutOptions.Count - 1; index >= 0; index--)
        {
            if (IdleTimeoutOptions[index].Duration != durationToSelect
                && !IdleTimeoutDurations.IsPreset(IdleTimeoutOptions[index].Duration))
            {
                IdleTimeoutOptions.RemoveAt(index);
            }
        }

        List<TimeSpan> durations = [.. IdleTimeoutOptions.Select(option => option.Duration)];
        // A negative index means the duration is already listed, so the existing option is reused
        // rather than duplicated.
        int insertionIndex = IdleTimeoutDurations.IndexToInsert(durations, durationToSelect);
        if (insertionIndex < 0)
        {
            return IdleTimeoutOptions[durations.IndexOf(durationToSelect)];
        }

        IdleTimeoutOption option = CreateIdleTimeoutOption(durationToSelect);
        IdleTimeoutOptions.Insert(insertionIndex, option);
        return option;
    }

    private void ApplyFiniteRangeValue(RangeValue<double> target, double value, string propertyName)
    {
        // NaN and infinities from the device are dropped so the range value keeps its last good
        // value.
        if (!double.IsFinite(value))
        {
            Logger.LogWarning("Skipping non-finite {PropertyName} value {Value} for device {DeviceName}; keeping current value {CurrentValue}",
                propertyName, value, Name, target.Value);
            return;
        }

        target.Value = value;
    }

    /// <summary>
    /// CanTogglePower depends on Status.
    /// </summary>
    partial void OnStatusChanged(PrompterDeviceStatus value) => NotifyCanTogglePowerChanged();

    protected override void OnPoweredOnChanged(bool isOn)
    {
        Dispatcher.TryEnqueue(async () =>
        {
            if (!_ignoreUpdates)
            {
                if (!await _deviceModel.SetPowerModeAsync(isOn))
                {
                    Logger.LogWarning("Failed to set power mode for device {DeviceName}", Name);
                }
            }
        });
    }

    partial void OnIsFlippedHorizontallyChanged(bool value)
    {
        Dispatcher.TryEnqueue(async () =>
        {
            if (!_ignoreUpdates)
            {
                if (!await _deviceModel.SetFlipHorizontalAsync(value))
                {
                    Logger.LogWarning("Failed to set horizontal flip for device {DeviceName}", Name);
                }
            }
        });
    }

    partial void OnSelectedRotationChanged(EnumViewModel<PROMPTER_ROTATION_STATE>? oldValue, EnumViewModel<PROMPTER_ROTATION_STATE>? newValue)
    {
        Dispatcher.TryEnqueue(async () =>
        {
            // A cleared selection is never written. The control is refilled with the rotation the
            // device reports.
            if (newValue is null)
            {
                // Restore the device's actual rotation in the control when the selection is cleared.
                if (await _deviceModel.GetRotationAsync() is { } rotation)
                {
                    SelectedRotation = RotationOptions.FirstOrDefault(r => r.Value == rotation);
                }
                return;
            }

            if (!_ignoreUpdates)
            {
                // A null old value marks the first selection after construction, so it is not
                // written to the device.
                if (oldValue is not null && !await _deviceModel.SetRotationAsync(newValue.Value))
                {
                    Logger.LogWarning("Failed to set rotation for device {DeviceName}", Name);
                }
            }
        });
    }

    partial void OnSelectedIdleTimeoutChanged(IdleTimeoutOption? oldValue, IdleTimeoutOption? newValue)
    {
        // The flag is captured now, not read inside the queued callback, because
        // SyncStateFromDeviceAsync resets it in its finally block before the callback runs.
        // Reading it later would see false and write the value just read from the device straight
        // back to it.
        bool isFromDevice = _ignoreUpdates;
        Dispatcher.TryEnqueue(async () =>
        {
            // A cleared selection is never written. The control is refilled from the device, and
            // only when idle timeout is supported.
            if (newValue is null)
            {
                TimeSpan idleTimeout = default;
                if (_isIdleTimeoutSupported && await _deviceModel.GetIdleTimeoutAsync() is { } deviceIdleTimeout)
                {
                    idleTimeout = deviceIdleTimeout;
                    SelectedIdleTimeout = SelectIdleTimeoutOption(idleTimeout);
                }
                return;
            }

            // A null old value means this is the first selection after construction, not a user
            // choice, so nothing is written.
            if (isFromDevice || oldValue is null)
            {
                return;
            }

            if (!await _deviceModel.SetIdleTimeoutAsync(newValue.Duration))
            {
                Logger.LogWarning("Failed to set idle timeout for device {DeviceName}", Name);
            }
        });
    }

    private void OnContrastChanged(double value)
    {
        if (!_ignoreUpdates)
        {
            // Rapid slider changes are throttled over a 200 ms interval before each device write
            // is queued.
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
    }

    private void OnBrightnessChanged(double value)
    {
        if (!_ignoreUpdates)
        {
            // Rapid slider changes are throttled over a 200 ms interval before each device write
            // is queued.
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
    }

    private void OnDisplayLinkUpdatesPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Surface DisplayLink driver state changes as a single "any device update available" flag
        // instead of forwarding the model's raw property names.
        if (string.IsNullOrEmpty(e.PropertyName)
            || e.PropertyName is nameof(DriverUpdateViewModel.IsDriverInstalled)
            or nameof(DriverUpdateViewModel.IsAnyUpdateAvailable))
        {
            OnPropertyChanged(nameof(IsAnyDeviceUpdateAvailable));
        }

        // An initialized device is never pushed back into the missing-driver state.
        if (Status != PrompterDeviceStatus.Initialized && HasConfirmedMissingDisplayLink)
        {
            if (Status != PrompterDeviceStatus.MissingDisplayLink)
            {
                Logger.LogInformation("DisplayLink refresh confirmed missing driver for device {DeviceName}; showing install-required state", Name);
            }
            Status = PrompterDeviceStatus.MissingDisplayLink;
            return;
        }

        // The driver became installed while this device was waiting on it, so initialization is
        // retried on the dispatcher.
        if (Status == PrompterDeviceStatus.MissingDisplayLink
            && DisplayLinkUpdates.IsDriverInstalled)
        {
            Dispatcher.TryEnqueue(async () => await InitializeAsync());
        }
    }

    /// <summary>Called when any app setting changes.</summary>
    private void OnSettingsChanged(object? sender, (string ScopedKey, string ValueJson) setting)
    {
        // Refresh DisplayLink download info after release channel setting changes.
        if (!SupportsDisplayLink || !CommonSettings.ReleaseChannel.Equals(setting))
        {
            return;
        }

        Logger.LogInformation("Release channel changed, refreshing DisplayLink updates for device {DeviceName}", Name);
        Dispatcher.TryEnqueue(async () => await _displayLinkUpdates.RefreshAsync());
    }

    /// <summary>Called when the prompter display is lost while the device is initialized.</summary>
    internal void OnDisplayDisconnected()
    {
        // Only an initialized device transitions to disconnected. Repeated calls do nothing.
        if (Status != PrompterDeviceStatus.Initialized)
        {
            return;
        }

        string reason = DisplayState switch
        {
            PROMPTER_DISPLAY_STATE.PROMPTER_DISPLAY_STATE_OFF => "turned off in Windows",
            PROMPTER_DISPLAY_STATE.PROMPTER_DISPLAY_STATE_DUPLICATED => "duplicated",
            PROMPTER_DISPLAY_STATE.PROMPTER_DISPLAY_STATE_DETACHED_EXTERNAL => "attached, but the connection was lost",
            _ => "not found",
        };
        Logger.LogWarning("Prompter display {Reason} for device {DeviceName}; hiding window", reason, Name);

        // Status changes before the window is hidden, so CanShowPrompterWindow rejects any show
        // request from here on.
        Status = PrompterDeviceStatus.DisplayDisconnected;

        // Hide the prompter window until the display returns.
        PrompterWindowController.HidePrompterWindow();
    }

    /// <summary>Called when the Prompter display reconnects after being unplugged.</summary>
    internal async Task OnDisplayReconnected()
    {
        if (Status != PrompterDeviceStatus.DisplayDisconnected)
        {
            return;
        }

        Logger.LogInformation("Prompter display reconnected for device {DeviceName}; transitioning back to Initialized", Name);

        // Reopen the HiDAPI device before signalling Initialized so any write that arrives
        // right after the transition routes through a fresh handle.
        try
        {
            await _task.Run(() => _deviceModel.ReopenConnectionAsync(_deviceSupport.ConnectAsync));
        }
        catch (DeviceNotInitializedException exception)
        {
            Logger.LogWarning(exception, "Failed to reopen prompter device handle for device {DeviceName} after display reconnect", Name);
            // The device stays failed; ReconnectAsync opens it again from scratch.
            Status = PrompterDeviceStatus.InitializationFailed;
            return;
        }

        Status = PrompterDeviceStatus.Initialized;

        await SyncStateFromDeviceAsync();

        // Can't query whether the prompter window is visible, so use the current mode setting instead.
        PrompterContentMode mode = ContentMode;
        // Only Chat and Script modes show the window. Other modes leave it hidden.
        if (mode == PrompterContentMode.Chat || mode == PrompterContentMode.Script)
        {
            PrompterWindowController.ShowPrompterWindow();
        }
    }

    /// <summary>
    /// Gate for the camera preview host. Preview only makes sense for devices that are fully
    /// initialized, so stand-by / disconnected states always fade it out.
    /// </summary>
    internal override bool CanHostCameraPreview => base.CanHostCameraPreview
        && Status == PrompterDeviceStatus.Initialized;

    protected override bool CanShowPrompterWindow()
    {
        if (Status != PrompterDeviceStatus.Initialized)
        {
            Logger.LogWarning("Cannot show prompter window; device is not initialized (status {Status})", Status);
            return false;
        }

        return true;
    }

    /// <inheritdoc />
    /// <remarks>Also closes this device's hardware connection.</remarks>
    internal override async Task UninitializeAsync()
    {
        await base.UninitializeAsync();

        try
        {
            // Closing runs off the calling thread, and any failure is logged, not rethrown.
            await _task.Run(DeviceModel.Dispose);
        }
        catch (Exception exception)
        {
            Logger.LogWarning(exception, "Failed to close the device connection for {DeviceName}", Name);
        }
    }

    /// <summary>Called when the view model is disposed.</summary>
    protected override void Dispose(bool disposing)
    {
        // Dispose is idempotent; a second call returns here.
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

        // Set after unsubscribing. InitializeDisplayLinkUpdatesAsync and InitializeCoreAsync check
        // it to drop late results.
        _isDisposed = true;

        base.Dispose(disposing);
    }

    private void NotifyDisplayScreensChanged()
    {
        OnPropertyChanged(nameof(IsConnecting));
        OnPropertyChanged(nameof(IsDisplayNotFound));
        OnPropertyChanged(nameof(IsDisplayTurnedOff));
        OnPropertyChanged(nameof(IsDisplayDuplicated));
    }

    private bool HasConfirmedMissingDisplayLink =>
        // Once DisplayLink is installed we never want to route the app back through the missing-driver state.
        SupportsDisplayLink && !DisplayLinkUpdates.IsDriverInstalled && DisplayLinkUpdates.IsAnyUpdateAvailable;

    private PROMPTER_DISPLAY_STATE DisplayState => _deviceModel.DeviceInformation.DisplayState;

    /// <summary>
    /// Both the first wait for a display and a lost display count as waiting.
    /// </summary>
    private bool IsAwaitingDisplay => Status is PrompterDeviceStatus.WaitingForDisplay
        or PrompterDeviceStatus.DisplayDisconnected;

    /// <summary>
    /// In these states a display is on its way or present, so the connecting screen is shown
    /// instead of not-found.
    /// </summary>
    private bool IsDisplayExpected => DisplayState is PROMPTER_DISPLAY_STATE.PROMPTER_DISPLAY_STATE_EXPECTED
        or PROMPTER_DISPLAY_STATE.PROMPTER_DISPLAY_STATE_DETACHED_EXTERNAL;

    /// <summary>
    /// Whether the stand's display is present and identified — the gate for opening the device
    /// and for the DisplayLink install probe.
    /// </summary>
    private bool HasAttachedDisplay => DisplayState == PROMPTER_DISPLAY_STATE.PROMPTER_DISPLAY_STATE_DETACHED_EXTERNAL
        && PrompterDisplay.DisplayArea.HasIdentity();
}
