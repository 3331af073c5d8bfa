/*
 * Drives one capture-device page. It tracks the chosen video device and its matching audio device,
 * the permission screen shown when audio/video access is missing, the notification that applies to
 * this device, and an ordered list of setting categories with one selected entry. The constructor
 * subscribes to device, recording-model, notification and permission events, and it builds the
 * categories that need no hardware. ActivateAsync then opens the device session, resumes preview,
 * syncs HDR tonemapping and fills the device settings, while DeactivateAsync suspends preview and
 * the camera HUD. Settings refreshes are serialized by one async lock; UninitializeAsync marks the
 * object disposed and waits on that lock before Dispose unsubscribes and releases everything.
 */
using Obvoto.Studio.Common.Services.Statistics;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;
using UI = Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Obvoto.Studio.Common.ViewModels.AudioDevice;
using Obvoto.Studio.ViewModels.Hud;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Services.Tracking;
using Obvoto.Studio.ViewModels.Settings;
using Obvoto.Studio.ViewModels.Settings.Audio;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Obvoto.Studio.ViewModels.Settings.DeviceInfo;
using Obvoto.Studio.ViewModels.Settings.Format;
using Obvoto.Studio.ViewModels.Settings.Recording;
using Obvoto.Studio.ViewModels.VideoDevice;
using Obvoto.Studio.ViewModels.InfoScreens;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using System.ComponentModel;

namespace Obvoto.Studio.ViewModels.Navigation;

internal sealed partial class CaptureDevicePageViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Options for the resolution picker, built from the Resolution enum by the shared helper.
    /// </summary>
    public ObservableCollection<UI.EnumViewModel<Resolution>> Resolutions { get; } = UI.EnumViewModel<Resolution>.CreateCollection();
    /// <summary>
    /// Order is kept by the Ensure* methods. Cameras get device, then format, then recording. Other
    /// devices get recording at index 0 and device at index 1.
    /// </summary>
    public ObservableCollection<CaptureSettingCategoryViewModel> CaptureSettings { get; } = new();

    private readonly MainViewModel _mainViewModel;
    private readonly IRecordingsModel _recordingsModel;
    private readonly IObvotoLinkService _obvotoLinkService;
    private readonly IAppCapabilityWrapperFactory _capabilityWrapperFactory;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IAppCapabilityMonitor _permissionMonitor;
    private readonly ISettingsService _settings;
    private readonly ILocalizationManager _localization;
    private readonly IYearlyStatisticsRecorder _yearlyStatistics;
    private readonly IInfoScreenViewTracker? _infoScreenViews;
    /// <summary>
    /// Serializes RefreshCaptureSettingsAsync runs; UninitializeAsync also takes it to wait out a
    /// refresh that is still running.
    /// </summary>
    private readonly AsyncMutex _refreshSettingsLock = new();
    /// <summary>
    /// Returned by every UninitializeAsync call after the first, so all callers wait on the same
    /// task.
    /// </summary>
    private Task _uninitializeTask = Task.CompletedTask;
    /// <summary>
    /// _isDisposed is set by UninitializeAsync and makes async work stop after its next await.
    /// _resourcesDisposed only guards Dispose, so the two teardown stages are tracked apart.
    /// </summary>
    private bool _isDisposed;
    private bool _resourcesDisposed;
    /// <summary>
    /// True between ActivateAsync and DeactivateAsync. Async steps recheck it after each await
    /// because the page may be left meanwhile.
    /// </summary>
    private bool _isActive;
    /// <summary>
    /// Lets activation, deactivation and Dispose add or remove the AudioDevices handler at most
    /// once each.
    /// </summary>
    private bool _isSubscribedToAudioDevices;
    /// <summary>
    /// The audio input setting whose SelectedAudioInput changes are currently followed; it is
    /// swapped only through AttachAudioInputSetting.
    /// </summary>
    private AudioInputSettingViewModel? _audioInputSettingViewModel;
    /// <summary>
    /// Last IsInitialized value seen, so change events that do not flip it cause no refresh.
    /// </summary>
    private bool _lastIsSelectedVideoDeviceInitialized;
    /// <summary>
    /// Set when a full device-settings load finishes, so a later refresh can reuse the loaded
    /// categories instead of rebuilding them.
    /// </summary>
    private bool _hasLoadedDeviceCategories;
    /// <summary>
    /// Raised while values are loaded from the recordings model, so the change handlers do not
    /// write them straight back.
    /// </summary>
    private bool _isRefreshingScopedRecordingSettings;

    /// <summary>
    /// Builds the page state synchronously. The device session is not opened here; that waits for
    /// activation.
    /// </summary>
    public CaptureDevicePageViewModel(
        MainViewModel mainViewModel,
        VideoDeviceViewModel selectedVideoDevice,
        AudioDeviceViewModel? selectedAudioDevice,
        AudioVideoControllerViewModel audioVideoController,
        IObvotoLinkService obvotoLinkService,
        IPackageManagerWrapper packageManager,
        IAppCapabilityWrapperFactory capabilityWrapperFactory,
        IDispatcherQueueWrapper dispatcher,
        IAppCapabilityMonitor permissionMonitor,
        ISettingsService settings,
        ILocalizationManager localization,
        IYearlyStatisticsRecorder yearlyStatistics,
        ILogger<CameraHudUpdater> cameraHudUpdaterLog,
        IPreviewToPrompterService? previewToPrompter = null,
        IInfoScreenViewTracker? infoScreenViews = null)
    {
        _mainViewModel = mainViewModel;
        // Cached so the recording-format event is removed from the same model in Dispose.
        _recordingsModel = mainViewModel.Recordings.Model;
        _obvotoLinkService = obvotoLinkService;
        _capabilityWrapperFactory = capabilityWrapperFactory;
        _dispatcher = dispatcher;
        _permissionMonitor = permissionMonitor;
        _settings = settings;
        _localization = localization;
        _yearlyStatistics = yearlyStatistics;
        SelectedVideoDevice = selectedVideoDevice;
        SelectedAudioDevice = selectedAudioDevice;
        AudioVideoController = audioVideoController;
        AudioSourceSelection = new AudioSourceSelectionViewModel(mainViewModel, settings, localization, obvotoLinkService, packageManager, dispatcher);
        PreviewToPrompter = previewToPrompter;
        _infoScreenViews = infoScreenViews;
        // The starting IsInitialized value is captured right after subscribing, so the first real
        // flip is detected against it.
        SelectedVideoDevice.PropertyChanged += OnSelectedVideoDevicePropertyChanged;
        _lastIsSelectedVideoDeviceInitialized = SelectedVideoDevice.IsInitialized;
        _recordingsModel.RecordingFormatSettingChanged += OnRecordingFormatSettingChanged;

        // Only camera devices get a HUD, and IsSelectedVideoDeviceCamera reports exactly that. The
        // controller's HUD flags are followed only in this case.
        if (SelectedVideoDevice.Model.IsCameraDevice)
        {
            CameraHud = new CameraHudViewModel(
                SelectedVideoDevice.Model,
                SelectedVideoDevice.Dispatcher,
                localization,
                cameraHudUpdaterLog);
            AudioVideoController.PropertyChanged += OnAudioVideoControllerPropertyChanged;
        }

        // Copies the shared pane state; its change hook writes the same value back to the main
        // view model.
        IsDeviceSettingsPaneOpen = _mainViewModel.IsDeviceSettingsPaneOpen;

        // Cameras get the device and format categories up front, so the order is already device,
        // format, recording. The device category is created without audio support here, and a
        // refresh replaces it if the device supports audio input selection.
        if (SelectedVideoDevice.Model.IsCameraDevice)
        {
            EnsureDeviceCategory(false);
            EnsureFormatCategory();
        }
        // Forces the default selection: the device category for cameras, otherwise the recording
        // category.
        EnsureRecordingCategorySelected(forceSelect: true);

        // Loads this device's stored resolution and HDR choice. The tonemapping sync it starts
        // returns at once because the page is not active yet.
        RefreshScopedRecordingSettingsFromModel();

        RefreshSelectedAudioDevice();
        AudioSourceSelection.RefreshForDevice(SelectedVideoDevice, AudioVideoController);

        // A change to the notification list, or to the center's current notification, re-picks the
        // notification shown for this device.
        NotificationCenter.Notifications.CollectionChanged += OnNotificationsChanged;
        NotificationCenter.PropertyChanged += OnNotificationCenterPropertyChanged;
        RefreshCurrentNotification();

        // The permission screen is created before activation when access is missing, so the page
        // can show it from the start.
        if (!_permissionMonitor.HasPermissions)
        {
            PermissionScreenViewModel = CreatePermissionScreenViewModel();
        }

        _permissionMonitor.PermissionsChanged += OnPermissionsChanged;
    }

    private void OnNotificationsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        RefreshCurrentNotification();
    }

    private void OnNotificationCenterPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(NotificationCenter.CurrentNotification))
        {
            RefreshCurrentNotification();
        }
    }

    /// <summary>
    /// Takes the first notification in list order whose sources include this device; null when none
    /// match.
    /// </summary>
    private void RefreshCurrentNotification()
    {
        CurrentNotification = NotificationCenter.Notifications.FirstOrDefault(IsNotificationVisibleOnThisPage);
    }

    private bool IsNotificationVisibleOnThisPage(NotificationViewModel notification)
    {
        return notification.Sources.IsVisibleForDevice(SelectedVideoDevice.Id);
    }

    /// <summary>
    /// Non-null while the page shows the permission screen. Because it hides the camera HUD, both
    /// HUD properties are notified when it changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCameraHudAvailable))]
    [NotifyPropertyChangedFor(nameof(IsCameraHudVisible))]
    private NoAudioVideoPermissionsScreenViewModel? _permissionScreenViewModel;

    [ObservableProperty]
    private AudioDeviceViewModel? _selectedAudioDevice;

    /// <summary>
    /// Starts as HDMI and falls back to HDMI whenever no audio input setting is attached or the
    /// setting has no selection.
    /// </summary>
    [ObservableProperty]
    private EGAVDS_AUDIO_INPUT _selectedAudioInput = EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_HDMI;

    [ObservableProperty]
    private CaptureSettingCategoryViewModel? _selectedCaptureSettingCategory;

    /// <summary>
    /// Index into CaptureSettings, where -1 means no selection.
    /// EnsureSelectedCaptureSettingCategory corrects any index that is out of range.
    /// </summary>
    [ObservableProperty]
    private int _selectedCaptureSettingCategoryIndex = -1;

    [ObservableProperty]
    private bool _isCaptureSettingsLoading;

    [ObservableProperty]
    private bool _isDeviceSettingsPaneOpen;

    [ObservableProperty]
    public partial NotificationViewModel? CurrentNotification { get; private set; }

    [ObservableProperty]
    public partial CameraDeviceInfoSettingGroupViewModel? CameraDeviceInfoSettingGroupVm { get; private set; }

    /// <summary>
    /// Initial values only; RefreshScopedRecordingSettingsFromModel overwrites both from the
    /// recordings model in the constructor.
    /// </summary>
    [ObservableProperty]
    private UI.EnumViewModel<Resolution> _selectedResolution = Resolution.UHD2160;

    [ObservableProperty]
    private bool _isHdrEnabled;

    public VideoDeviceViewModel SelectedVideoDevice { get; }

    public AudioVideoControllerViewModel AudioVideoController { get; }

    public IPreviewToPrompterService? PreviewToPrompter { get; }

    public CameraHudViewModel? CameraHud { get; }

    public bool IsSelectedVideoDeviceCamera => CameraHud is not null;

    /// <summary>
    /// False while the permission screen is up, whatever the controller reports.
    /// </summary>
    public bool IsCameraHudAvailable => AudioVideoController.IsCameraHudAvailable && PermissionScreenViewModel is null;

    /// <summary>
    /// Needs all three conditions: a HUD exists, the controller shows it, and it is available.
    /// </summary>
    public bool IsCameraHudVisible => CameraHud is not null && AudioVideoController.IsCameraHudShown && IsCameraHudAvailable;

    public AudioSourceSelectionViewModel AudioSourceSelection { get; }

    public NotificationCenterViewModel NotificationCenter => _mainViewModel.NotificationCenter;

    public RecordingsViewModel Recordings => _mainViewModel.Recordings;

    public bool IsSelectedVideoDeviceInitialized => SelectedVideoDevice.IsInitialized;

    /// <summary>
    /// A second call while already active is ignored. Without permissions, only the permission
    /// screen is shown and reported, and the rest of activation waits for OnPermissionsChanged.
    /// </summary>
    public async Task ActivateAsync()
    {
        if (_isDisposed || _isActive)
        {
            return;
        }

        _isActive = true;

        if (!_permissionMonitor.HasPermissions)
        {
            PermissionScreenViewModel ??= CreatePermissionScreenViewModel();
            ReportPermissionScreen();
            return;
        }

        // Clears any stale permission screen before reporting, so the tracker learns that none is
        // shown.
        PermissionScreenViewModel = null;
        ReportPermissionScreen();
        await CompleteActivationAsync();
    }

    /// <summary>
    /// The part of activation that needs permissions; it runs again when permissions are granted
    /// while the page is active.
    /// </summary>
    private async Task CompleteActivationAsync()
    {
        // Guarded because this method runs again when permissions arrive during an activation.
        if (!_isSubscribedToAudioDevices)
        {
            _mainViewModel.AudioDevices.CollectionChanged += OnMainAudioDevicesCollectionChanged;
            _isSubscribedToAudioDevices = true;
        }

        RefreshSelectedAudioDevice();
        // Each await is followed by an active/disposed check. Deactivation or uninitialization
        // partway through therefore stops the preview, tonemapping and settings work.
        await EnsureSelectedDeviceSessionAsync();
        if (!_isActive || _isDisposed)
        {
            return;
        }

        AudioVideoController.ResumePreview();
        // Pushes the stored HDR choice to the hardware now that the device session exists.
        await SyncHardwareTonemappingForHdrRecordingAsync(IsHdrEnabled);
        if (!_isActive || _isDisposed)
        {
            return;
        }

        await RefreshCaptureSettingsAsync();
        UpdateCameraHudReading();
    }

    /// <summary>
    /// Synchronous despite returning a Task. It stops the HUD, drops the audio-device subscription
    /// and suppresses preview; loaded categories stay in place for the next activation.
    /// </summary>
    public Task DeactivateAsync()
    {
        if (!_isActive)
        {
            return Task.CompletedTask;
        }

        _isActive = false;
        CameraHud?.Stop();

        if (_isSubscribedToAudioDevices)
        {
            _mainViewModel.AudioDevices.CollectionChanged -= OnMainAudioDevicesCollectionChanged;
            _isSubscribedToAudioDevices = false;
        }

        AudioVideoController.SuppressPreview();
        return Task.CompletedTask;
    }

    /// <summary>
    /// No session is opened while the permission screen is up. IsLoading is cleared in finally even
    /// when a step throws, unless the object was uninitialized meanwhile.
    /// </summary>
    private async Task EnsureSelectedDeviceSessionAsync()
    {
        if (PermissionScreenViewModel is not null)
        {
            return;
        }

        AudioVideoController.IsLoading = true;

        try
        {
            await _mainViewModel.EnsureDeviceSessionInitializedAsync(SelectedVideoDevice);
            if (!_isActive || _isDisposed)
            {
                return;
            }

            // The audio device is matched again after session setup. It is passed to the
            // controller only when it is null or already initialized.
            var selectedAudioDevice = _mainViewModel.GetMatchingAudioDeviceViewModel(SelectedVideoDevice);
            SelectedAudioDevice = selectedAudioDevice;
            if (selectedAudioDevice is null || selectedAudioDevice.IsInitialized)
            {
                AudioVideoController.UpdateAudioDevice(selectedAudioDevice);
            }

            await AudioVideoController.RebindPreviewSourcesForRetainedSessionAsync();
        }
        finally
        {
            if (!_isDisposed)
            {
                AudioVideoController.IsLoading = false;
            }
        }
    }

    /// <summary>
    /// Relays the controller's HUD flags as this page's derived properties, then starts or stops
    /// HUD readings to match.
    /// </summary>
    private void OnAudioVideoControllerPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AudioVideoControllerViewModel.IsCameraHudAvailable))
        {
            OnPropertyChanged(nameof(IsCameraHudAvailable));
            OnPropertyChanged(nameof(IsCameraHudVisible));
            UpdateCameraHudReading();
        }
        else if (e.PropertyName == nameof(AudioVideoControllerViewModel.IsCameraHudShown))
        {
            OnPropertyChanged(nameof(IsCameraHudVisible));
            UpdateCameraHudReading();
        }
    }

    /// <summary>
    /// Readings run only while the page is active and the HUD is visible; every other state stops
    /// them.
    /// </summary>
    private void UpdateCameraHudReading()
    {
        if (CameraHud is null || _isDisposed)
        {
            return;
        }

        if (_isActive && IsCameraHudVisible)
        {
            CameraHud.Start();
        }
        else
        {
            CameraHud.Stop();
        }
    }

    /// <summary>
    /// On grant, the permission screen is dropped and, if the page is active, the rest of
    /// activation runs. On loss, a screen is created unless one already exists.
    /// </summary>
    private void OnPermissionsChanged(object? sender, bool hasPermissions)
    {
        if (_isDisposed)
        {
            return;
        }

        if (hasPermissions)
        {
            PermissionScreenViewModel = null;

            if (_isActive)
            {
                // Not awaited; the session, preview and settings are set up in the background while
                // the permission screen goes away.
                _ = CompleteActivationAsync();
            }
        }
        else
        {
            PermissionScreenViewModel ??= CreatePermissionScreenViewModel();
        }
    }

    /// <summary>
    /// Moves the PropertyChanged hook from the old screen to the new one, so only the current
    /// screen can signal a grant. A new screen that already reports every permission granted is
    /// handled at once, since no change event would follow.
    /// </summary>
    partial void OnPermissionScreenViewModelChanged(NoAudioVideoPermissionsScreenViewModel? oldValue, NoAudioVideoPermissionsScreenViewModel? newValue)
    {
        if (oldValue is not null)
        {
            oldValue.PropertyChanged -= OnPermissionScreenPropertyChanged;
        }

        if (newValue is not null)
        {
            newValue.PropertyChanged += OnPermissionScreenPropertyChanged;
        }

        if (newValue?.AreAllPermissionsGranted == true)
        {
            OnPermissionScreenPermissionsGranted();
        }

        ReportPermissionScreen();
        UpdateCameraHudReading();
    }

    /// <summary>
    /// Tells the optional view tracker which permission screen, if any, is now shown for this
    /// controller.
    /// </summary>
    private void ReportPermissionScreen()
    {
        _infoScreenViews?.SetPermissionScreen(AudioVideoController, PermissionScreenViewModel.GetInfoScreen());
    }

    private void OnPermissionScreenPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(NoAudioVideoPermissionsScreenViewModel.AreAllPermissionsGranted) &&
            PermissionScreenViewModel?.AreAllPermissionsGranted == true)
        {
            OnPermissionScreenPermissionsGranted();
        }
    }

    /// <summary>
    /// Runs when the screen reports that every permission is granted. The screen is removed only if
    /// the monitor also reports permissions; otherwise it stays until OnPermissionsChanged fires.
    /// </summary>
    private void OnPermissionScreenPermissionsGranted()
    {
        if (_isDisposed || PermissionScreenViewModel is null)
        {
            return;
        }

        if (_isActive)
        {
            AudioVideoController.IsLoading = true;
        }

        OnPropertyChanged(nameof(PermissionScreenViewModel));
        ReportPermissionScreen();

        if (_permissionMonitor.HasPermissions)
        {
            RestoreAfterPermissionGrant();
        }
    }

    /// <summary>
    /// Setting the property to null unhooks the screen through its change hook. If the page is
    /// active, the session is then opened in the background, and that method clears IsLoading when
    /// done.
    /// </summary>
    private void RestoreAfterPermissionGrant()
    {
        if (_isDisposed || PermissionScreenViewModel is null)
        {
            return;
        }

        if (_isActive)
        {
            AudioVideoController.IsLoading = true;
        }

        PermissionScreenViewModel = null;

        if (_isActive)
        {
            _ = EnsureSelectedDeviceSessionAsync();
        }
    }

    private NoAudioVideoPermissionsScreenViewModel CreatePermissionScreenViewModel()
    {
        return new NoAudioVideoPermissionsScreenViewModel(_dispatcher, _obvotoLinkService, _capabilityWrapperFactory);
    }

    /// <summary>
    /// Rematches the audio device whenever the main list changes; the controller is updated only
    /// while the page is active.
    /// </summary>
    private void OnMainAudioDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        RefreshSelectedAudioDevice();
        if (_isActive)
        {
            AudioVideoController.UpdateAudioDevice(SelectedAudioDevice);
        }
    }

    private void RefreshSelectedAudioDevice()
    {
        SelectedAudioDevice = _mainViewModel.GetMatchingAudioDeviceViewModel(SelectedVideoDevice);
    }

    /// <summary>
    /// Reacts only to IsInitialized or Status events that really flip the initialized state. For
    /// example, false to true after the device opens reloads the stored recording settings and
    /// rebuilds the capture settings in the background.
    /// </summary>
    private void OnSelectedVideoDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is not (nameof(VideoDeviceViewModel.IsInitialized) or nameof(VideoDeviceViewModel.Status)))
        {
            return;
        }

        var isInitialized = IsSelectedVideoDeviceInitialized;
        if (isInitialized == _lastIsSelectedVideoDeviceInitialized)
        {
            return;
        }

        _lastIsSelectedVideoDeviceInitialized = isInitialized;
        OnPropertyChanged(nameof(IsSelectedVideoDeviceInitialized));
        RefreshScopedRecordingSettingsFromModel();
        RefreshCaptureSettingsInBackground();
    }

    /// <summary>
    /// Wrapper for calls that are not awaited. Exceptions are swallowed, so the discarded task
    /// never carries an error.
    /// </summary>
    private async Task SyncHardwareTonemappingForHdrRecordingSafeAsync(bool isHdrRecordingEnabled)
    {
        try
        {
            await SyncHardwareTonemappingForHdrRecordingAsync(isHdrRecordingEnabled);
        }
        catch (ObjectDisposedException)
        {
            // Ignore updates that arrive after controller shutdown.
        }
        catch (Exception)
        {
            // Recording settings persistence should not fail because optional hardware sync failed.
        }
    }

    /// <summary>
    /// Nothing is sent while inactive or before the device is initialized; the next activation
    /// applies the stored value.
    /// </summary>
    private async Task SyncHardwareTonemappingForHdrRecordingAsync(bool isHdrRecordingEnabled)
    {
        if (!_isActive || !SelectedVideoDevice.IsInitialized)
        {
            return;
        }

        await AudioVideoController.ApplyTonemappingStateAsync(
            isHdrRecordingEnabled,
            nameof(SyncHardwareTonemappingForHdrRecordingAsync));
    }

    /// <summary>
    /// The lock makes overlapping refreshes from activation, initialization changes and
    /// GetVideoSettingsAsync run one after another. There are three paths. An uninitialized device
    /// falls back to the recording category, already loaded categories are reused, and otherwise
    /// the categories are ensured and filled from the device.
    /// </summary>
    private async Task RefreshCaptureSettingsAsync()
    {
        using var _ = await LockGuard.LockAsync(_refreshSettingsLock);

        if (_isDisposed)
        {
            return;
        }

        IsCaptureSettingsLoading = !IsSelectedVideoDeviceInitialized;

        // Without an initialized device, the loaded state is forgotten so the next refresh reloads
        // everything. The audio input falls back to HDMI.
        if (!IsSelectedVideoDeviceInitialized)
        {
            _hasLoadedDeviceCategories = false;
            EnsureRecordingCategorySelected();
            AttachAudioInputSetting(null);
            IsCaptureSettingsLoading = false;
            return;
        }

        // Created once per page and kept across refreshes; Dispose releases it.
        if (CameraDeviceInfoSettingGroupVm is null)
        {
            CameraDeviceInfoSettingGroupVm = await CameraDeviceInfoSettingGroupViewModel.CreateSettingsAsync(
                SelectedVideoDevice.Model, SelectedVideoDevice.Dispatcher, _yearlyStatistics, AudioVideoController, _localization);
        }

        // Fast path: an earlier refresh completed and no category is still loading, so only the
        // audio input hook and the selection are restored.
        if (_hasLoadedDeviceCategories &&
            CaptureSettings.Count > 0 &&
            !CaptureSettings.Any(category => category.IsLoading))
        {
            AttachAudioInputSetting(CaptureSettings.OfType<DeviceSettingCategoryViewModel>().FirstOrDefault()?.AudioCategory?.AudioInputSetting);
            IsCaptureSettingsLoading = false;
            EnsureSelectedCaptureSettingCategory();
            return;
        }

        _hasLoadedDeviceCategories = false;

        // Audio settings are loaded only when the device supports audio input selection. Passing
        // that flag to EnsureDeviceCategory rebuilds a device category that was created without
        // audio.
        var isAudioDevices = SelectedVideoDevice.Model.Capabilities.DeviceSupportCapabilities.IsAudioInputSelectionSupported;
        var deviceCategory = EnsureDeviceCategory(isAudioDevices);
        var formatCategory = EnsureFormatCategory();
        var recordingCategory = EnsureRecordingCategorySelected();
        recordingCategory.EnsureHdrSetting(SelectedVideoDevice.Model, SelectedVideoDevice.Dispatcher, this, _obvotoLinkService);
        // Every category in the list other than the ones just ensured is removed and disposed.
        var retainedCategories = new HashSet<CaptureSettingCategoryViewModel>
        {
            recordingCategory,
            deviceCategory
        };

        if (formatCategory is not null)
        {
            retainedCategories.Add(formatCategory);
        }

        foreach (var category in CaptureSettings.ToList())
        {
            if (!retainedCategories.Contains(category))
            {
                CaptureSettings.Remove(category);
                category.Dispose();
            }
        }

        // The device category shows loading while its settings are fetched. When audio is absent
        // or unsupported, the audio input hook is cleared, so SelectedAudioInput falls back to
        // HDMI.
        deviceCategory.IsLoading = true;
        if (deviceCategory.AudioCategory is null)
        {
            AttachAudioInputSetting(null);
        }
        else if (!isAudioDevices)
        {
            deviceCategory.ClearAudioSettings();
            AttachAudioInputSetting(null);
        }

        // The page-level loading flag is cleared before fetching, so the category list is usable
        // while each group fills in.
        IsCaptureSettingsLoading = false;
        EnsureSelectedCaptureSettingCategory();

        // All fetches start at once. Dynamic range runs alongside them but is awaited only after
        // the loop.
        var videoTask = SelectedVideoDevice.CreateVideoSettingsAsync(AudioVideoController);
        var pictureTask = SelectedVideoDevice.CreatePictureSettingsAsync(AudioVideoController);
        var audioTask = isAudioDevices
            ? SelectedVideoDevice.CreateAudioSettingsAsync(AudioVideoController)
            : null;
        var dynamicRangeTask = formatCategory is null
            ? null
            : DynamicRangeSettingViewModel.TryCreateAsync(
                SelectedVideoDevice.Model,
                SelectedVideoDevice.Dispatcher,
                _yearlyStatistics,
                AudioVideoController,
                _localization);

        var isVideoPending = true;
        var isPicturePending = true;
        var isAudioPending = audioTask is not null;
        // Each pass waits on the fetches still pending and applies whichever finished, so each
        // group appears as soon as it is ready. Example: audio, then video, then picture finishing
        // takes three passes over three, two and one tasks. A faulted fetch throws from its await
        // and ends the refresh.
        while (isVideoPending || isPicturePending || isAudioPending)
        {
            List<Task> pendingTasks = new(3);
            if (isVideoPending)
            {
                pendingTasks.Add(videoTask);
            }

            if (isPicturePending)
            {
                pendingTasks.Add(pictureTask);
            }

            if (isAudioPending && audioTask is not null)
            {
                pendingTasks.Add(audioTask);
            }

            // ConfigureAwait(true) keeps the continuations on the captured context, where the
            // category updates below run.
            var completedTask = await Task.WhenAny(pendingTasks).ConfigureAwait(true);

            if (isVideoPending && completedTask == videoTask)
            {
                var settings = await videoTask.ConfigureAwait(true);
                deviceCategory.SetVideoSettings(settings);
                isVideoPending = false;
            }

            if (isPicturePending && completedTask == pictureTask)
            {
                deviceCategory.SetPictureSettings(await pictureTask.ConfigureAwait(true));
                isPicturePending = false;
            }

            if (isAudioPending && audioTask is not null && completedTask == audioTask)
            {
                var (settings, audioInputSetting) = await audioTask.ConfigureAwait(true);
                // If the audio category is absent here, the loaded audio settings are not applied.
                if (deviceCategory.AudioCategory is not null)
                {
                    deviceCategory.SetAudioSettings(settings, audioInputSetting);
                    AttachAudioInputSetting(deviceCategory.AudioCategory.AudioInputSetting);
                }

                isAudioPending = false;
            }
        }

        // The dynamic range result is handed to the format category as a one-element collection.
        if (formatCategory is not null && dynamicRangeTask is not null)
        {
            formatCategory.SetCameraSettings([await dynamicRangeTask.ConfigureAwait(true)]);
        }

        // Marks the load complete so later refreshes take the fast path.
        deviceCategory.IsLoading = false;
        _hasLoadedDeviceCategories = true;
        EnsureSelectedCaptureSettingCategory();
    }

    /// <summary>
    /// Refreshes first so the lists are populated, then throws if the page was uninitialized
    /// meanwhile. Returns the device category's video settings followed by the format category's
    /// camera settings; each part is empty when its category is absent.
    /// </summary>
    internal async Task<IReadOnlyList<SettingItemViewModel>> GetVideoSettingsAsync()
    {
        await RefreshCaptureSettingsAsync();
        ObjectDisposedException.ThrowIf(_isDisposed, this);

        var deviceSettings = CaptureSettings
            .OfType<DeviceSettingCategoryViewModel>()
            .FirstOrDefault()
            ?.VideoCategory.AllSettings ?? Array.Empty<SettingItemViewModel>();
        var cameraSettings = CaptureSettings
            .OfType<FormatSettingCategoryViewModel>()
            .FirstOrDefault()
            ?.CameraSettings ?? Array.Empty<SettingItemViewModel>();

        var allSettings = new List<SettingItemViewModel>();
        allSettings.AddRange(deviceSettings);
        allSettings.AddRange(cameraSettings);

        return new ReadOnlyCollection<SettingItemViewModel>(allSettings);
    }

    private void RefreshCaptureSettingsInBackground()
    {
        _ = RefreshCaptureSettingsSafeAsync();
    }

    /// <summary>
    /// Background refresh errors are not surfaced. A general failure only clears the loading flag,
    /// so the page does not stay in loading.
    /// </summary>
    private async Task RefreshCaptureSettingsSafeAsync()
    {
        try
        {
            await RefreshCaptureSettingsAsync();
        }
        catch (ObjectDisposedException)
        {
            // Device settings may still be populating in the background when the page is left.
        }
        catch (Exception)
        {
            IsCaptureSettingsLoading = false;
        }
    }

    /// <summary>
    /// Creates the recording category if missing, placed last for cameras and first otherwise. It
    /// selects the default category when forced or when the current index is out of range.
    /// </summary>
    private RecordingSettingCategoryViewModel EnsureRecordingCategorySelected(bool forceSelect = false)
    {
        var isCameraDevice = SelectedVideoDevice.Model.IsCameraDevice;
        var category = CaptureSettings.OfType<RecordingSettingCategoryViewModel>().FirstOrDefault();
        if (category is null)
        {
            category = RecordingSettingCategoryViewModel.Create(SelectedVideoDevice.Model, SelectedVideoDevice.Dispatcher, _recordingsModel, this, _obvotoLinkService, _settings);
            var insertIndex = GetRecordingCategoryInsertIndex(isCameraDevice, CaptureSettings.Count);
            CaptureSettings.Insert(insertIndex, category);
        }

        if (ShouldSelectCaptureSettingCategory(forceSelect, SelectedCaptureSettingCategoryIndex, CaptureSettings.Count))
        {
            var defaultCategory = GetDefaultSelectedCaptureSettingCategory(isCameraDevice, CaptureSettings, category);
            SelectedCaptureSettingCategoryIndex = CaptureSettings.IndexOf(defaultCategory);
            SelectedCaptureSettingCategory = defaultCategory;
        }

        return category;
    }

    /// <summary>
    /// Example: a camera with 2 categories gives 2, an append; a non-camera device gives 0.
    /// </summary>
    internal static int GetRecordingCategoryInsertIndex(bool isCameraDevice, int categoryCount)
    {
        return isCameraDevice ? categoryCount : 0;
    }

    /// <summary>
    /// Example: device at index 0 with count 1 gives 1, and no device (-1) gives 0. Clamping to the
    /// count keeps the insert index valid.
    /// </summary>
    internal static int GetFormatCategoryInsertIndex(int deviceCategoryIndex, int categoryCount)
    {
        return deviceCategoryIndex >= 0 ? Math.Min(deviceCategoryIndex + 1, categoryCount) : 0;
    }

    /// <summary>
    /// Example: index -1, or index 3 with 3 categories, both lead to a selection. Index 1 of 3
    /// keeps the current choice unless forced.
    /// </summary>
    internal static bool ShouldSelectCaptureSettingCategory(bool forceSelect, int selectedCategoryIndex, int categoryCount)
    {
        return forceSelect || selectedCategoryIndex < 0 || selectedCategoryIndex >= categoryCount;
    }

    /// <summary>
    /// Cameras default to the device category when it exists and fall back to recording; other
    /// devices always default to recording.
    /// </summary>
    internal static CaptureSettingCategoryViewModel GetDefaultSelectedCaptureSettingCategory(
        bool isCameraDevice,
        IEnumerable<CaptureSettingCategoryViewModel> captureSettings,
        RecordingSettingCategoryViewModel recordingCategory)
    {
        if (!isCameraDevice)
        {
            return recordingCategory;
        }

        return captureSettings.OfType<DeviceSettingCategoryViewModel>().FirstOrDefault() ?? (CaptureSettingCategoryViewModel)recordingCategory;
    }

    private string CurrentDeviceId => SelectedVideoDevice.Model.Info.Id;

    private void OnRecordingFormatSettingChanged(object? sender, EventArgs e)
    {
        RefreshScopedRecordingSettingsFromModel();
    }

    /// <summary>
    /// The flag stops the two change handlers from writing the loaded values back. The tonemapping
    /// sync then runs once here with the loaded HDR value.
    /// </summary>
    internal void RefreshScopedRecordingSettingsFromModel()
    {
        _isRefreshingScopedRecordingSettings = true;
        try
        {
            var deviceId = CurrentDeviceId;
            SelectedResolution = _recordingsModel.GetMaximumResolution(deviceId);
            IsHdrEnabled = _recordingsModel.GetIsHdrEnabled(deviceId);
        }
        finally
        {
            _isRefreshingScopedRecordingSettings = false;
        }

        _ = SyncHardwareTonemappingForHdrRecordingSafeAsync(IsHdrEnabled);
    }

    /// <summary>
    /// Finds or creates the single device category. A new one goes first for cameras, and second
    /// for other devices (first in an empty list), and starts in loading state. An existing one
    /// without audio is disposed and replaced in place when audio is now supported.
    /// </summary>
    private DeviceSettingCategoryViewModel EnsureDeviceCategory(bool supportsAudioSettings)
    {
        var category = CaptureSettings.OfType<DeviceSettingCategoryViewModel>().FirstOrDefault();
        if (category is null)
        {
            category = new DeviceSettingCategoryViewModel(supportsAudioSettings, _settings, CurrentDeviceId);
            category.SetCameraDevice(SelectedVideoDevice.Model.IsCameraDevice);
            category.IsLoading = true;
            var insertIndex = SelectedVideoDevice.Model.IsCameraDevice ? 0 : Math.Min(1, CaptureSettings.Count);
            CaptureSettings.Insert(insertIndex, category);
        }
        else if (supportsAudioSettings && category.AudioCategory is null)
        {
            var wasSelectedCategory = ReferenceEquals(SelectedCaptureSettingCategory, category);
            var insertIndex = CaptureSettings.IndexOf(category);
            category.Dispose();

            var replacementCategory = new DeviceSettingCategoryViewModel(supportsAudioSettings: true, _settings, CurrentDeviceId);
            replacementCategory.SetCameraDevice(SelectedVideoDevice.Model.IsCameraDevice);
            if (insertIndex >= 0)
            {
                CaptureSettings[insertIndex] = replacementCategory;
            }
            else
            {
                var fallbackInsertIndex = SelectedVideoDevice.Model.IsCameraDevice ? 0 : Math.Min(1, CaptureSettings.Count);
                CaptureSettings.Insert(fallbackInsertIndex, replacementCategory);
            }

            // Replacing in place leaves the selected index unchanged, so only the selected
            // instance needs updating.
            if (wasSelectedCategory)
            {
                SelectedCaptureSettingCategory = replacementCategory;
            }

            category = replacementCategory;
        }

        return category;
    }

    /// <summary>
    /// The format category exists only for cameras. It starts with one camera format setting and is
    /// inserted right after the device category.
    /// </summary>
    private FormatSettingCategoryViewModel? EnsureFormatCategory()
    {
        if (!SelectedVideoDevice.Model.IsCameraDevice)
        {
            return null;
        }

        var category = CaptureSettings.OfType<FormatSettingCategoryViewModel>().FirstOrDefault();
        if (category is null)
        {
            var cameraSettings = new[]
            {
                new CameraFormatSettingViewModel(
                    SelectedVideoDevice.Model,
                    SelectedVideoDevice.Dispatcher,
                    _localization,
                    _recordingsModel,
                    AudioVideoController.Info.Model,
                    AudioVideoController)
            };
            category = new FormatSettingCategoryViewModel(cameraSettings, _settings, CurrentDeviceId);
            var deviceCategory = CaptureSettings.OfType<DeviceSettingCategoryViewModel>().FirstOrDefault();
            var deviceCategoryIndex = deviceCategory is null ? -1 : CaptureSettings.IndexOf(deviceCategory);
            var insertIndex = GetFormatCategoryInsertIndex(deviceCategoryIndex, CaptureSettings.Count);
            CaptureSettings.Insert(insertIndex, category);
        }

        return category;
    }

    /// <summary>
    /// Removes and disposes a category while keeping the selection where it belongs. A selected
    /// index after the removed one shifts down by one. If the removed category was selected, the
    /// one now at its position, or the last one, is selected. Example: selected 2, remove 0,
    /// selected becomes 1.
    /// </summary>
    private void RemoveCategory(CaptureSettingCategoryViewModel category)
    {
        var categoryIndex = CaptureSettings.IndexOf(category);
        if (categoryIndex < 0)
        {
            category.Dispose();
            return;
        }

        var selectedIndex = SelectedCaptureSettingCategoryIndex;
        CaptureSettings.RemoveAt(categoryIndex);
        category.Dispose();

        if (CaptureSettings.Count <= 0)
        {
            SelectedCaptureSettingCategoryIndex = -1;
            SelectedCaptureSettingCategory = null;
            return;
        }

        if (selectedIndex == categoryIndex)
        {
            SelectedCaptureSettingCategoryIndex = Math.Min(categoryIndex, CaptureSettings.Count - 1);
            EnsureSelectedCaptureSettingCategory();
            return;
        }

        if (selectedIndex > categoryIndex)
        {
            SelectedCaptureSettingCategoryIndex = selectedIndex - 1;
        }

        EnsureSelectedCaptureSettingCategory();
    }

    /// <summary>
    /// Keeps SelectedCaptureSettingCategory in step with index changes coming from the view.
    /// </summary>
    partial void OnSelectedCaptureSettingCategoryIndexChanged(int value)
    {
        EnsureSelectedCaptureSettingCategory();
    }

    /// <summary>
    /// An out-of-range index resets to the first category. Setting the index re-enters this method
    /// through the change hook, which selects the same category again.
    /// </summary>
    private void EnsureSelectedCaptureSettingCategory()
    {
        if (CaptureSettings.Count <= 0)
        {
            SelectedCaptureSettingCategory = null;
            return;
        }

        if (SelectedCaptureSettingCategoryIndex < 0 || SelectedCaptureSettingCategoryIndex >= CaptureSettings.Count)
        {
            SelectedCaptureSettingCategoryIndex = 0;
            SelectedCaptureSettingCategory = CaptureSettings[0];
            return;
        }

        SelectedCaptureSettingCategory = CaptureSettings[SelectedCaptureSettingCategoryIndex];
    }

    /// <summary>
    /// Moves the PropertyChanged hook to the new setting and re-reads the selected input. Passing
    /// null detaches the hook and falls back to HDMI.
    /// </summary>
    private void AttachAudioInputSetting(AudioInputSettingViewModel? setting)
    {
        if (_audioInputSettingViewModel is not null)
        {
            _audioInputSettingViewModel.PropertyChanged -= OnAudioInputSettingPropertyChanged;
        }

        _audioInputSettingViewModel = setting;
        if (_audioInputSettingViewModel is not null)
        {
            _audioInputSettingViewModel.PropertyChanged += OnAudioInputSettingPropertyChanged;
        }

        UpdateSelectedAudioInput();
    }

    private void OnAudioInputSettingPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AudioInputSettingViewModel.SelectedAudioInput))
        {
            UpdateSelectedAudioInput();
        }
    }

    private void UpdateSelectedAudioInput()
    {
        SelectedAudioInput = _audioInputSettingViewModel?.SelectedAudioInput?.Value ?? EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_HDMI;
    }

    /// <summary>
    /// The first call marks the object disposed, which stops pending async steps. It returns a task
    /// that completes once a running refresh releases the lock, and later calls return that same
    /// task. Dispose is a separate step.
    /// </summary>
    internal Task UninitializeAsync()
    {
        if (_isDisposed)
        {
            return _uninitializeTask;
        }

        _isDisposed = true;
        _uninitializeTask = WaitForCaptureSettingsRefreshAsync();
        return _uninitializeTask;
    }

    private async Task WaitForCaptureSettingsRefreshAsync()
    {
        // Taking and at once releasing the lock is enough, because the lock can only be taken
        // after the running refresh ends.
        using var _ = await LockGuard.LockAsync(_refreshSettingsLock);
    }

    /// <summary>
    /// Works apart from UninitializeAsync. It removes every handler added in the constructor or
    /// activation, detaches the permission screen and audio input hooks, and disposes the owned
    /// view models and categories, with the lock last.
    /// </summary>
    public void Dispose()
    {
        if (_resourcesDisposed)
        {
            return;
        }

        _resourcesDisposed = true;

        if (_isSubscribedToAudioDevices)
        {
            _mainViewModel.AudioDevices.CollectionChanged -= OnMainAudioDevicesCollectionChanged;
            _isSubscribedToAudioDevices = false;
        }
        _recordingsModel.RecordingFormatSettingChanged -= OnRecordingFormatSettingChanged;
        NotificationCenter.Notifications.CollectionChanged -= OnNotificationsChanged;
        NotificationCenter.PropertyChanged -= OnNotificationCenterPropertyChanged;
        SelectedVideoDevice.PropertyChanged -= OnSelectedVideoDevicePropertyChanged;
        _permissionMonitor.PermissionsChanged -= OnPermissionsChanged;
        // Assigning null runs the change hook, which unhooks the old screen's PropertyChanged
        // handler.
        PermissionScreenViewModel = null;
        AttachAudioInputSetting(null);

        if (CameraHud is not null)
        {
            AudioVideoController.PropertyChanged -= OnAudioVideoControllerPropertyChanged;
            CameraHud.Dispose();
        }

        CurrentNotification = null;
        AudioSourceSelection.Dispose();

        CameraDeviceInfoSettingGroupVm?.Dispose();
        CameraDeviceInfoSettingGroupVm = null;

        foreach (var category in CaptureSettings.ToList())
        {
            category.Dispose();
        }

        CaptureSettings.Clear();
        SelectedCaptureSettingCategory = null;
        SelectedCaptureSettingCategoryIndex = -1;
        _refreshSettingsLock.Dispose();
    }

    partial void OnIsDeviceSettingsPaneOpenChanged(bool value)
    {
        _mainViewModel.IsDeviceSettingsPaneOpen = value;
    }

    /// <summary>
    /// User changes are stored per device; changes made while loading from the model are skipped.
    /// </summary>
    partial void OnSelectedResolutionChanged(UI.EnumViewModel<Resolution> value)
    {
        if (_isRefreshingScopedRecordingSettings)
        {
            return;
        }

        _recordingsModel.SetMaximumResolution(value.Value, CurrentDeviceId);
    }

    /// <summary>
    /// Stores HDR per device and pushes it to the hardware in the background. While loading from
    /// the model this is skipped, because RefreshScopedRecordingSettingsFromModel runs the sync
    /// itself.
    /// </summary>
    partial void OnIsHdrEnabledChanged(bool value)
    {
        if (_isRefreshingScopedRecordingSettings)
        {
            return;
        }

        _recordingsModel.SetIsHdrEnabled(value, CurrentDeviceId);

        _ = SyncHardwareTonemappingForHdrRecordingSafeAsync(value);
    }
}
