using Obvoto.Studio.Common.Services.Statistics;
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EventTracking;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Common.ViewModels.AudioDevice;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Services.Tracking;
using Obvoto.Studio.ViewModels.Hud;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Obvoto.Studio.ViewModels.VideoDevice;
using AppSettings = Obvoto.Studio.Configuration.Settings;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Which audio devices a video device offers as its audio source: the one that belongs to it, and
/// the one the user chose for it (the default when nothing else was chosen, none when "no audio"
/// was chosen).
/// </summary>
internal sealed record AudioSourceResolution(AudioDeviceViewModel? DefaultAudioDevice, AudioDeviceViewModel? SelectedAudioDevice);

/// <summary>
/// The devices of the Studio window: the video and audio devices the device model factory reports,
/// each video device's entry in the sidebar, its media session and its capture page view model,
/// and the audio source chosen for it.
/// </summary>
internal sealed partial class MainViewModel : ObservableObject, IPreviewSourceCatalog, IDisposable
{
    private readonly DeviceModelFactory _deviceModelFactory;
    private readonly IServiceProvider _services;
    private readonly IDeviceSessionRegistry _sessionRegistry;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ISettingsService _settings;
    private readonly ILogger<MainViewModel> _log;
    private readonly DeviceSessionCoordinator _sessions;
    private readonly Dictionary<VideoDeviceViewModel, CaptureDevicePageViewModel> _capturePages = [];
    private bool _isUninitializing;
    private bool _isDisposed;

    public MainViewModel(
        DeviceModelFactory deviceModelFactory,
        IServiceProvider services,
        IServiceScopeFactory scopeFactory,
        IDeviceSessionRegistry sessionRegistry,
        StudioNavigationViewModel navigationViewModel,
        NotificationCenterViewModel notificationCenter,
        RecordingsViewModel recordings,
        IDispatcherQueueWrapper dispatcher,
        ISettingsService settings,
        ILogger<MainViewModel> log)
    {
        _deviceModelFactory = deviceModelFactory;
        _services = services;
        _sessionRegistry = sessionRegistry;
        _dispatcher = dispatcher;
        _settings = settings;
        _log = log;
        NavigationViewModel = navigationViewModel;
        NotificationCenter = notificationCenter;
        Recordings = recordings;

        _sessions = new DeviceSessionCoordinator(
            scopeFactory,
            sessionRegistry,
            log,
            isDeviceAvailable: VideoDevices.Contains,
            resolveAudioDevice: GetMatchingAudioDeviceViewModel,
            canInitialize: () => !_isUninitializing,
            isDisposing: () => _isDisposed);

        NavigationViewModel.PropertyChanged += OnNavigationPropertyChanged;
    }

    public ObservableCollection<VideoDeviceViewModel> VideoDevices { get; } = [];

    public ObservableCollection<AudioDeviceViewModel> AudioDevices { get; } = [];

    public StudioNavigationViewModel NavigationViewModel { get; }

    public NotificationCenterViewModel NotificationCenter { get; }

    public RecordingsViewModel Recordings { get; }

    /// <summary>
    /// The video device of the capture page the sidebar shows, if it shows one.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyVideoDeviceSelected), nameof(AudioVideoController))]
    public partial VideoDeviceViewModel? SelectedVideoDevice { get; private set; }

    /// <summary>
    /// The audio source picked on the current capture page; its session follows the choice.
    /// </summary>
    [ObservableProperty]
    public partial AudioDeviceViewModel? SelectedAudioDevice { get; set; }

    /// <summary>
    /// Shared by all capture pages, so the settings pane stays open across devices.
    /// </summary>
    [ObservableProperty]
    public partial bool IsDeviceSettingsPaneOpen { get; set; }

    public bool IsAnyVideoDeviceSelected => SelectedVideoDevice is not null;

    /// <summary>
    /// The media session of the selected video device, once it has one.
    /// </summary>
    public AudioVideoControllerViewModel? AudioVideoController =>
        SelectedVideoDevice is { } device && _sessions.TryGetSession(device, out var controller) ? controller : null;

    /// <summary>
    /// Starts following the devices that the factory creates from the device registry's
    /// enumeration; the devices arrive once the registry is initialized.
    /// </summary>
    public void InitializeDevices()
    {
        _deviceModelFactory.VideoDeviceAdded += OnVideoDeviceAdded;
        _deviceModelFactory.VideoDeviceRemoved += OnVideoDeviceRemoved;
        _deviceModelFactory.AudioDeviceAdded += OnAudioDeviceAdded;
        _deviceModelFactory.AudioDeviceRemoved += OnAudioDeviceRemoved;
        _deviceModelFactory.StartCreate();
    }

    /// <summary>
    /// At shutdown: running recordings end (as closed by the app), the sessions are torn down and
    /// the device models are released.
    /// </summary>
    public async Task UninitializeDevicesAsync()
    {
        _isUninitializing = true;
        await _sessions.StopBackgroundInitializationAsync();
        await _sessions.DisposeSessionsAsync(stopRecordings: true, RecordingStopReason.AppClosed);
        _deviceModelFactory.StopCreate();

        foreach (var videoDevice in VideoDevices.ToList())
        {
            await videoDevice.UninitializeAsync();
        }

        foreach (var audioDevice in AudioDevices.ToList())
        {
            await audioDevice.UninitializeAsync();
        }
    }

    /// <summary>
    /// Makes sure the device is initialized and has a session; a capture mode, when given, also
    /// starts that kind of media session. Null when there is no device or no session could be
    /// made.
    /// </summary>
    public async Task<AudioVideoControllerViewModel?> EnsureDeviceSessionInitializedAsync(VideoDeviceViewModel? videoDevice, MediaCaptureMode? mediaCaptureMode = null)
    {
        if (videoDevice is null)
        {
            return null;
        }

        var result = await _sessions.EnsureInitializedAsync(videoDevice, requestedMediaCaptureMode: mediaCaptureMode);
        if (!result.Succeeded && !result.WasSkipped)
        {
            _log.LogWarning("The session of {DeviceName} did not initialize: {Reason}", videoDevice.Name, result.Reason);
        }

        OnPropertyChanged(nameof(AudioVideoController));
        return _sessions.TryGetSession(videoDevice, out var controller) ? controller : null;
    }

    /// <summary>
    /// The capture page view model of the device, made once and kept while the device is there.
    /// </summary>
    public CaptureDevicePageViewModel CreateCaptureDevicePageViewModel(VideoDeviceViewModel videoDevice)
    {
        if (_capturePages.TryGetValue(videoDevice, out var existing))
        {
            return existing;
        }

        var page = new CaptureDevicePageViewModel(
            this,
            videoDevice,
            GetMatchingAudioDeviceViewModel(videoDevice),
            _sessions.GetOrCreateSession(videoDevice),
            _services.GetRequiredService<IObvotoLinkService>(),
            _services.GetRequiredService<IPackageManagerWrapper>(),
            _services.GetRequiredService<IAppCapabilityWrapperFactory>(),
            _dispatcher,
            _services.GetRequiredService<IAppCapabilityMonitor>(),
            _settings,
            _services.GetRequiredService<ILocalizationManager>(),
            _services.GetRequiredService<IYearlyStatisticsRecorder>(),
            _services.GetRequiredService<ILogger<CameraHudUpdater>>(),
            _services.GetService<IPreviewToPrompterService>(),
            _services.GetService<IInfoScreenViewTracker>());
        _capturePages.Add(videoDevice, page);
        return page;
    }

    public bool TryGetCaptureDevicePageViewModel(VideoDeviceViewModel videoDevice, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out CaptureDevicePageViewModel? pageViewModel) =>
        _capturePages.TryGetValue(videoDevice, out pageViewModel);

    /// <summary>
    /// The audio device the video device's session records with.
    /// </summary>
    public AudioDeviceViewModel? GetMatchingAudioDeviceViewModel(VideoDeviceViewModel videoDevice) =>
        ResolveAudioSource(videoDevice).SelectedAudioDevice;

    /// <summary>
    /// The default is the audio device that belongs to the video device (the one its model was
    /// matched with, else one of the same parent device). The stored choice names an audio device
    /// by id, or no audio by the empty key; a choice whose device is gone falls back to the default.
    /// </summary>
    public AudioSourceResolution ResolveAudioSource(VideoDeviceViewModel videoDevice)
    {
        var matchingModel = videoDevice.Model.MatchingAudioDevice;
        var defaultDevice = AudioDevices.FirstOrDefault(audio => ReferenceEquals(audio.Model, matchingModel))
            ?? AudioDevices.FirstOrDefault(audio => !string.IsNullOrEmpty(videoDevice.Model.Info.ParentMatchId)
                && string.Equals(audio.Model.Info.ParentMatchId, videoDevice.Model.Info.ParentMatchId, StringComparison.OrdinalIgnoreCase));

        var storedKey = _settings.Get(AppSettings.AudioSourceSelection.WithScope(videoDevice.Id));
        var selectedDevice = storedKey switch
        {
            null => defaultDevice,
            _ when storedKey == AudioSourceOption.NoneKey => null,
            _ => AudioDevices.FirstOrDefault(audio => string.Equals(audio.Id, storedKey, StringComparison.OrdinalIgnoreCase)) ?? defaultDevice,
        };

        return new AudioSourceResolution(defaultDevice, selectedDevice);
    }

    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        NavigationViewModel.PropertyChanged -= OnNavigationPropertyChanged;
        _deviceModelFactory.VideoDeviceAdded -= OnVideoDeviceAdded;
        _deviceModelFactory.VideoDeviceRemoved -= OnVideoDeviceRemoved;
        _deviceModelFactory.AudioDeviceAdded -= OnAudioDeviceAdded;
        _deviceModelFactory.AudioDeviceRemoved -= OnAudioDeviceRemoved;
        _sessions.Dispose();
    }

    partial void OnSelectedAudioDeviceChanged(AudioDeviceViewModel? value)
    {
        if (SelectedVideoDevice is { } videoDevice)
        {
            _sessions.UpdateAudioDevice(videoDevice);
        }
    }

    private void OnNavigationPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(StudioNavigationViewModel.SelectedNavigationItem))
        {
            SelectedVideoDevice = (NavigationViewModel.SelectedNavigationItem as SidebarNavigationEntry)?.Context is CaptureDeviceNavigationContext capture
                ? capture.VideoDevice
                : null;
        }
    }

    /// <summary>
    /// A new video device gets its view model, a sidebar entry and a session that warms up in the
    /// background.
    /// </summary>
    private void OnVideoDeviceAdded(object? sender, VideoDeviceModel model) =>
        _dispatcher.TryEnqueue(() =>
        {
            if (_isDisposed || VideoDevices.Any(device => device.Id == model.Info.Id))
            {
                return;
            }

            var videoDevice = ActivatorUtilities.CreateInstance<VideoDeviceViewModel>(_services, (IVideoDeviceModel)model);
            VideoDevices.Add(videoDevice);
            NavigationViewModel.AddCaptureDevice(videoDevice);
            _sessions.QueueInitialization(videoDevice, () => SelectedVideoDevice);
        });

    private void OnVideoDeviceRemoved(object? sender, VideoDeviceModel model) =>
        _dispatcher.TryEnqueue(async () =>
        {
            if (VideoDevices.FirstOrDefault(device => device.Id == model.Info.Id) is not { } videoDevice)
            {
                return;
            }

            NavigationViewModel.RemoveCaptureDevice(videoDevice);
            VideoDevices.Remove(videoDevice);
            if (_capturePages.Remove(videoDevice, out var page))
            {
                await page.UninitializeAsync();
                page.Dispose();
            }

            await _sessions.RemoveSessionAsync(videoDevice);
            videoDevice.Dispose();
            OnPropertyChanged(nameof(AudioVideoController));
        });

    private void OnAudioDeviceAdded(object? sender, AudioDeviceModel model) =>
        _dispatcher.TryEnqueue(() =>
        {
            if (_isDisposed || AudioDevices.Any(device => device.Id == model.Info.Id))
            {
                return;
            }

            AudioDevices.Add(new AudioDeviceViewModel(model, _dispatcher));
            UpdateAudioDevicesOfSessions();
        });

    private void OnAudioDeviceRemoved(object? sender, AudioDeviceModel model) =>
        _dispatcher.TryEnqueue(() =>
        {
            if (AudioDevices.FirstOrDefault(device => device.Id == model.Info.Id) is not { } audioDevice)
            {
                return;
            }

            AudioDevices.Remove(audioDevice);
            audioDevice.Dispose();
            UpdateAudioDevicesOfSessions();
        });

    /// <summary>
    /// An audio device that came or went may change which audio device a session should use.
    /// </summary>
    private void UpdateAudioDevicesOfSessions()
    {
        foreach (var videoDevice in VideoDevices)
        {
            _sessions.UpdateAudioDevice(videoDevice);
        }
    }
}
