using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.AppInfo;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EventTracking;
using Obvoto.MFComponents.MediaCapture;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Common.ViewModels.AudioDevice;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Services;
using Obvoto.Studio.Services.Statistics;
using Obvoto.Studio.Services.Tracking;
using Obvoto.Studio.ViewModels.AudioVideoInfo;
using Obvoto.Studio.ViewModels.VideoDevice;
using AppSettings = Obvoto.Studio.Configuration.Settings;
using CameraHudMode = Obvoto.Studio.DataTypes.CameraHudMode;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// The media session of one video device: it owns the capture service that previews and records
/// the device (with its matching audio device), and turns the device, capture and recording state
/// into the one <see cref="Status"/> the capture page shows. One instance lives in each device
/// session scope; events of the capture service and the models arrive on other threads and are
/// marshalled through the dispatcher.
/// </summary>
internal sealed partial class AudioVideoControllerViewModel : ObservableObject, ICameraFormatState, IAsyncUninitializable, IDisposable
{
    private readonly IMediaCaptureServiceFactory _mediaCaptureServiceFactory;
    private readonly IRecordingsModel _recordingsModel;
    private readonly IDeviceSessionRegistry _sessionRegistry;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ISettingsService _settings;
    private readonly IRecordingUsageCounter _recordingUsageCounter;
    private readonly IYearlyStatisticsRecorder _yearlyStatistics;
    private readonly ILogger<AudioVideoControllerViewModel> _log;
    private readonly SemaphoreSlim _sessionLock = new(1, 1);
    private IMediaCaptureService? _mediaCapture;
    private IPreviewStretch? _previewStretch;
    private bool _isOpenRecordingCounted;
    private int _previewHolds;
    private bool _isPreviewSuppressed;
    private bool _isDisposed;

    public AudioVideoControllerViewModel(
        AudioVideoInfoScopeContext scopeContext,
        AudioVideoInfoViewModel info,
        IMediaCaptureServiceFactory mediaCaptureServiceFactory,
        IRecordingsModel recordingsModel,
        IDeviceSessionRegistry sessionRegistry,
        IDispatcherQueueWrapper dispatcher,
        ISettingsService settings,
        IRecordingUsageCounter recordingUsageCounter,
        IYearlyStatisticsRecorder yearlyStatistics,
        ILogger<AudioVideoControllerViewModel> log)
    {
        VideoDevice = scopeContext.VideoDevice ?? throw new InvalidOperationException("The session scope has no video device.");
        Info = info;
        _mediaCaptureServiceFactory = mediaCaptureServiceFactory;
        _recordingsModel = recordingsModel;
        _sessionRegistry = sessionRegistry;
        _dispatcher = dispatcher;
        _settings = settings;
        _recordingUsageCounter = recordingUsageCounter;
        _yearlyStatistics = yearlyStatistics;
        _log = log;

        Tonemapping = new TonemappingViewModel(
            VideoDevice,
            recordingsModel,
            settings,
            () => VideoDevice.SignalStatus.IsHDR,
            () => _mediaCapture,
            () => VideoDevice.Id,
            log);

        VideoDevice.PropertyChanged += OnVideoDevicePropertyChanged;
        UpdateInfoFromDevice();
    }

    public VideoDeviceViewModel VideoDevice { get; }

    public AudioVideoInfoViewModel Info { get; }

    public TonemappingViewModel Tonemapping { get; }

    public string VideoDeviceName => VideoDevice.Name;

    [ObservableProperty]
    public partial AudioDeviceViewModel? AudioDevice { get; private set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsRecordingAllowedForCurrentMediaCaptureMode))]
    public partial MediaCaptureMode MediaCaptureMode { get; private set; }

    [ObservableProperty]
    public partial IPreviewController? PreviewController { get; private set; }

    [ObservableProperty]
    public partial MediaPlayerStatus MediaPlayerStatus { get; set; }

    /// <summary>
    /// Set while the page (re)builds the session; the status shows loading meanwhile.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Status), nameof(IsModifyingSettingsAllowed))]
    public partial bool IsLoading { get; set; }

    /// <summary>
    /// Set by the preview-to-prompter service while this device's preview shows on a prompter.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Status))]
    public partial bool IsPreviewOnPrompter { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(Status), nameof(IsStreamingWithSignal), nameof(IsInUseByOtherAppBadgeVisible), nameof(LastErrorDetails), nameof(IsVideoInUseByOtherApp))]
    public partial AudioVideoStatus DeviceStatus { get; private set; } = AudioVideoStatus.Loading;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsModifyingSettingsAllowed))]
    public partial bool IsRecording { get; private set; }

    [ObservableProperty]
    public partial TimeSpan RecordDuration { get; private set; }

    [ObservableProperty]
    public partial long RecordSizeBytes { get; private set; }

    [ObservableProperty]
    public partial DiskSpace DiskSpace { get; private set; }

    [ObservableProperty]
    public partial bool IsStreaming { get; private set; }

    [ObservableProperty]
    public partial bool IsFullscreen { get; set; }

    [ObservableProperty]
    public partial bool IsTakingScreenshot { get; private set; }

    [ObservableProperty]
    public partial AudioVolumeData AudioPeakVolume { get; private set; }

    /// <summary>
    /// The other app that streams from or controls the device, when one does.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsInUseByOtherAppBadgeVisible))]
    public partial AppInfo? AppUsingVideoDevice { get; private set; }

    /// <summary>
    /// True while another app controls the device, so it, not Studio, chose the video format.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsVideoInUseByOtherApp))]
    public partial bool IsVideoFormatSetByOtherApp { get; private set; }

    /// <summary>
    /// True while another app holds the device or sets its format, so Studio cannot change it.
    /// </summary>
    public bool IsVideoInUseByOtherApp => DeviceStatus == AudioVideoStatus.InUseByOtherApp || IsVideoFormatSetByOtherApp;

    /// <summary>
    /// The badge over the preview shows while another app also streams from the device.
    /// </summary>
    public bool IsInUseByOtherAppBadgeVisible => AppUsingVideoDevice is not null && DeviceStatus != AudioVideoStatus.InUseByOtherApp;

    /// <summary>
    /// What the capture service reported about its last failure, for the error screen.
    /// </summary>
    public string LastErrorDetails => _mediaCapture?.LastErrorDetails is { } details && !string.IsNullOrEmpty(details.Message)
        ? $"{details.Message} (0x{details.HResult:X8})"
        : string.Empty;

    /// <summary>
    /// What the page shows: the prompter notice while the preview is on a prompter, loading while
    /// the session is being built, else the device's own state.
    /// </summary>
    public AudioVideoStatus Status =>
        IsPreviewOnPrompter ? AudioVideoStatus.PreviewOnPrompter
        : IsLoading ? AudioVideoStatus.Loading
        : DeviceStatus;

    public bool IsStreamingWithSignal => DeviceStatus is AudioVideoStatus.Streaming or AudioVideoStatus.StreamingAndRecording;

    /// <summary>
    /// Device settings stay locked while this device records or its session is being built.
    /// </summary>
    public bool IsModifyingSettingsAllowed => !IsRecording && !IsLoading;

    /// <summary>
    /// Recording needs a session that was set up to record, not a preview-only one.
    /// </summary>
    public bool IsRecordingAllowedForCurrentMediaCaptureMode => MediaCaptureMode == MediaCaptureMode.Recording;

    public bool IsCameraHudAvailable => VideoDevice.Model.IsCameraDevice;

    public bool IsCameraHudShown
    {
        get => _settings.Get(AppSettings.CameraHud.WithScope(VideoDevice.Id)) != CameraHudMode.Off;
        set
        {
            if (value != IsCameraHudShown)
            {
                _settings.Set(AppSettings.CameraHud.WithScope(VideoDevice.Id), value ? CameraHudMode.Default : CameraHudMode.Off);
                OnPropertyChanged();
            }
        }
    }

    /// <summary>Whether the preview is drawn on a swap chain rather than by a media player (the main view's debug flyout).</summary>
    public bool UseSwapChainPreview
    {
        get => _settings.Get(AppSettings.UseSwapChainPreview);
        set
        {
            if (value != UseSwapChainPreview)
            {
                _settings.Set(AppSettings.UseSwapChainPreview, value);
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Whether the camera is opened in shared mode where the device supports it; the capture
    /// engine reads the same setting when it opens the next session.
    /// </summary>
    public bool UseSharedMode
    {
        get => _settings.Get(AppSettings.UseCameraSharedMode);
        set
        {
            if (value != UseSharedMode)
            {
                _settings.Set(AppSettings.UseCameraSharedMode, value);
                OnPropertyChanged();
            }
        }
    }

    public bool IsSharedModeToggleEnabled => VideoDevice.Model.IsSharedModeSupported;

    /// <summary>Whether the device is updating or reconfiguring, when its formats and modes can't be changed.</summary>
    public bool IsBusy => VideoDevice.Model.IsBusy;

    /// <summary>
    /// The preview volume of this device (0 to 1); a device without its own value follows the
    /// master volume.
    /// </summary>
    public float AudioVolume
    {
        get => _settings.Get(AppSettings.PreviewAudioVolume.WithScope(VideoDevice.Id)) ?? _settings.Get(AppSettings.AudioVolume);
        set
        {
            value = Math.Clamp(value, 0f, 1f);
            if (value != AudioVolume)
            {
                _settings.Set(AppSettings.PreviewAudioVolume.WithScope(VideoDevice.Id), value);
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Whether the preview of this device is muted; a device without its own value follows the
    /// master mute.
    /// </summary>
    public bool IsAudioMuted
    {
        get => _settings.Get(AppSettings.IsPreviewAudioMuted.WithScope(VideoDevice.Id)) ?? _settings.Get(AppSettings.IsAudioMuted);
        set
        {
            if (value != IsAudioMuted)
            {
                _settings.Set(AppSettings.IsPreviewAudioMuted.WithScope(VideoDevice.Id), value);
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Builds the capture session for the requested mode, or for the mode the device's preview
    /// setting asks for when none is given. An existing session for the same audio device and
    /// mode is kept.
    /// </summary>
    public async Task<MediaSessionInitializationResult> EnsureMediaSessionInitializedAsync(AudioDeviceViewModel? audioDevice, MediaCaptureMode? requestedMediaCaptureMode = null)
    {
        var mode = requestedMediaCaptureMode ?? (IsPreviewRequested ? MediaCaptureMode.Recording : MediaCaptureMode.None);
        await _sessionLock.WaitAsync();
        try
        {
            ObjectDisposedException.ThrowIf(_isDisposed, this);
            if (_mediaCapture is { IsInitialized: true } && ReferenceEquals(AudioDevice, audioDevice) && MediaCaptureMode == mode)
            {
                return MediaSessionInitializationResult.Success();
            }

            if (IsRecording)
            {
                return MediaSessionInitializationResult.Skipped("The device is recording.");
            }

            await StopMediaSessionCoreAsync();
            AudioDevice = audioDevice;
            if (mode == MediaCaptureMode.None)
            {
                UpdateDeviceStatus();
                return MediaSessionInitializationResult.Success();
            }

            var mediaCapture = _mediaCaptureServiceFactory.Create(VideoDevice.Model, audioDevice?.Model!);
            AttachMediaCapture(mediaCapture);
            MediaCaptureMode = mode;
            MediaPlayerStatus = MediaPlayerStatus.Opening;

            if (!await mediaCapture.InitializeAsync())
            {
                _log.LogWarning("Initializing the media session of {DeviceName} failed: {Status}", VideoDevice.Name, mediaCapture.Status);
                MediaPlayerStatus = MediaPlayerStatus.Failed;
                UpdateDeviceStatus();
                return MediaSessionInitializationResult.Failed(mediaCapture.Status.ToString());
            }

            Info.Model.SetAvailableVideoPreviewFormats(await mediaCapture.GetVideoFormatsAsync(), refresh: false);
            if (await mediaCapture.GetCurrentVideoFormatAsync() is { } currentFormat)
            {
                Info.Model.SynchronizeVideoPreviewFormat(currentFormat, forcePreviewFormatForRecording: false);
            }

            Info.Model.SetIsStreaming(true);
            PreviewController = mediaCapture.PreviewController;
            MediaPlayerStatus = MediaPlayerStatus.Playing;
            IsStreaming = true;
            StartPreviewStretch();
            UpdateDeviceStatus();
            return MediaSessionInitializationResult.Success();
        }
        finally
        {
            _sessionLock.Release();
        }
    }

    /// <summary>
    /// Ends the capture session; a running recording is finished first.
    /// </summary>
    public async Task StopMediaSessionAsync()
    {
        await _sessionLock.WaitAsync();
        try
        {
            await StopMediaSessionCoreAsync();
            UpdateDeviceStatus();
        }
        finally
        {
            _sessionLock.Release();
        }
    }

    public Task UninitializeAsync() => StopMediaSessionAsync();

    /// <summary>
    /// Turns the device's preview on or off; off ends the session, on builds a recording one.
    /// </summary>
    /// <summary>
    /// Brings the session back to the capture mode the user asked for: a recording session while
    /// the preview is requested, none otherwise (e.g. after a recording started remotely ended).
    /// </summary>
    public async Task RestoreRequestedMediaCaptureModeAsync()
    {
        if (IsPreviewRequested)
        {
            await EnsureMediaSessionInitializedAsync(AudioDevice, MediaCaptureMode.Recording);
        }
        else
        {
            await StopMediaSessionAsync();
        }
    }

    public async Task SetIsPreviewRequestedAsync(bool isPreviewRequested)
    {
        _settings.Set(AppSettings.IsPreviewRequested.WithScope(VideoDevice.Id), isPreviewRequested);
        if (isPreviewRequested)
        {
            await EnsureMediaSessionInitializedAsync(AudioDevice, MediaCaptureMode.Recording);
        }
        else
        {
            await StopMediaSessionAsync();
        }
    }

    /// <summary>
    /// Builds the session again after a failure, in the mode it had.
    /// </summary>
    public async Task ReinitializeAsync()
    {
        var mode = MediaCaptureMode == MediaCaptureMode.None ? (MediaCaptureMode?)null : MediaCaptureMode;
        await StopMediaSessionAsync();
        await EnsureMediaSessionInitializedAsync(AudioDevice, mode);
    }

    /// <summary>
    /// Starts or stops recording. A recording starts only in a recording session and while no
    /// other device records into the same file name; it is written to a new file of the
    /// recordings folder in the current recording format.
    /// </summary>
    public async Task SetIsRecordingAsync(bool isRecording, RecordingStopReason recordingStopReason = RecordingStopReason.User)
    {
        if (isRecording == IsRecording || _mediaCapture is not { } mediaCapture)
        {
            return;
        }

        if (isRecording)
        {
            if (!IsRecordingAllowedForCurrentMediaCaptureMode)
            {
                _log.LogWarning("Recording {DeviceName} refused: the session is not set up to record", VideoDevice.Name);
                return;
            }

            var recordingInfo = Info.Model.RecordingInfo;
            var file = _recordingsModel.CreateNewRecordingFile(".mp4");
            if (!await mediaCapture.StartVideoRecordingAsync(recordingInfo, file))
            {
                _recordingUsageCounter.CountFailedRecording();
                UpdateDeviceStatus();
                return;
            }

            _isOpenRecordingCounted = false;
            RecordDuration = TimeSpan.Zero;
            RecordSizeBytes = 0;
            IsRecording = true;
            _log.LogInformation("Recording {DeviceName} to {File}", VideoDevice.Name, file.FullName);
        }
        else
        {
            await FinishRecordingAsync(mediaCapture, recordingStopReason);
        }

        UpdateDeviceStatus();
    }

    /// <summary>
    /// Takes the audio device that the session should capture with. A running session is rebuilt
    /// for it unless it records.
    /// </summary>
    public void UpdateAudioDevice(AudioDeviceViewModel? audioDevice)
    {
        if (ReferenceEquals(AudioDevice, audioDevice))
        {
            return;
        }

        if (_mediaCapture is null || IsRecording)
        {
            AudioDevice = audioDevice;
            return;
        }

        var mode = MediaCaptureMode;
        _ = _dispatcher.TryEnqueue(async () => await EnsureMediaSessionInitializedAsync(audioDevice, mode));
    }

    /// <summary>
    /// Keeps the preview running while the page that shows it is away (for the prompter). The
    /// preview stays until every hold is disposed and the page suppressed it.
    /// </summary>
    public IDisposable AcquirePreviewHold(bool resumePreview)
    {
        Interlocked.Increment(ref _previewHolds);
        if (resumePreview)
        {
            ResumePreview();
        }

        return new PreviewHold(this);
    }

    /// <summary>
    /// The page left: the preview stops unless something holds it.
    /// </summary>
    public void SuppressPreview()
    {
        _isPreviewSuppressed = true;
        if (Volatile.Read(ref _previewHolds) == 0)
        {
            PreviewController?.StopPreview();
            MediaPlayerStatus = MediaPlayerStatus.Stopped;
        }
    }

    /// <summary>
    /// The page is shown again: the preview sources are bound anew.
    /// </summary>
    public void ResumePreview()
    {
        _isPreviewSuppressed = false;
        if (PreviewController is not null)
        {
            MediaPlayerStatus = MediaPlayerStatus.Playing;
            OnPropertyChanged(nameof(PreviewController));
        }
    }

    /// <summary>
    /// A page that kept its session binds the session's current preview sources again.
    /// </summary>
    public Task RebindPreviewSourcesForRetainedSessionAsync()
    {
        if (_mediaCapture is { IsInitialized: true } mediaCapture)
        {
            PreviewController = mediaCapture.PreviewController;
            OnPropertyChanged(nameof(PreviewController));
        }

        return Task.CompletedTask;
    }

    public Task ApplyTonemappingStateAsync(bool isHdrRecordingEnabled, string caller) =>
        Tonemapping.ApplyStateAsync(isHdrRecordingEnabled, caller);

    /// <summary>
    /// Counts the recording that is still running into the yearly statistics, once; the end of
    /// that recording then counts nothing more.
    /// </summary>
    public void CountOpenRecording()
    {
        if (!IsRecording || _isOpenRecordingCounted)
        {
            return;
        }

        _isOpenRecordingCounted = true;
        _yearlyStatistics.RecordingEnded(CreateRecordingStatistics());
    }

    /// <summary>Raised when a snapshot was taken and saved.</summary>
    public event EventHandler? SnapshotCaptured;

    /// <summary>Takes and saves a snapshot; returns the saved file's name, or null when none was taken.</summary>
    [RelayCommand]
    internal async Task<string?> CaptureSnapshotAsync()
    {
        if (_mediaCapture is not { IsInitialized: true } mediaCapture || IsTakingScreenshot)
        {
            return null;
        }

        IsTakingScreenshot = true;
        try
        {
            if (await mediaCapture.CaptureSnapshotAsync(Info.Model.RecordingInfo) is { } snapshot
                && _recordingsModel.CreateNewRecordingFile(".png") is { } file
                && await mediaCapture.SaveSnapshotAsync(snapshot, file))
            {
                _yearlyStatistics.ScreenshotTaken();
                _recordingsModel.UpdateRecordings();
                SnapshotCaptured?.Invoke(this, EventArgs.Empty);
                return file.Name;
            }

            return null;
        }
        finally
        {
            IsTakingScreenshot = false;
        }
    }

    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        VideoDevice.PropertyChanged -= OnVideoDevicePropertyChanged;
        if (_mediaCapture is { } mediaCapture)
        {
            DetachMediaCapture(mediaCapture);
            mediaCapture.Dispose();
            _mediaCapture = null;
        }

        _previewStretch?.Dispose();
        _previewStretch = null;
        _sessionLock.Dispose();
    }

    /// <summary>
    /// Whether the user wants the preview shown for this device; setting it starts or stops the
    /// preview.
    /// </summary>
    public bool IsPreviewRequested
    {
        get => _settings.Get(AppSettings.IsPreviewRequested.WithScope(VideoDevice.Id));
        set => _ = SetIsPreviewRequestedAsync(value);
    }

    private async Task StopMediaSessionCoreAsync()
    {
        if (_mediaCapture is not { } mediaCapture)
        {
            return;
        }

        if (IsRecording)
        {
            await FinishRecordingAsync(mediaCapture, RecordingStopReason.PreviewStopped);
        }

        DetachMediaCapture(mediaCapture);
        _mediaCapture = null;
        PreviewController = null;
        mediaCapture.Dispose();
        _previewStretch?.Dispose();
        _previewStretch = null;

        MediaCaptureMode = MediaCaptureMode.None;
        MediaPlayerStatus = MediaPlayerStatus.Stopped;
        IsStreaming = false;
        Info.Model.SetIsStreaming(false);
    }

    private async Task FinishRecordingAsync(IMediaCaptureService mediaCapture, RecordingStopReason reason)
    {
        var duration = mediaCapture.RecordingDuration;
        var file = await mediaCapture.FinishVideoRecordingAsync();
        RecordDuration = duration;
        RecordSizeBytes = mediaCapture.RecordingSizeBytes;
        IsRecording = false;

        if (file is not null)
        {
            _recordingsModel.UpdateRecordings(file);
            _recordingUsageCounter.CountSuccessfulRecording(duration);
        }
        else
        {
            _recordingUsageCounter.CountFailedRecording();
        }

        if (!_isOpenRecordingCounted)
        {
            _yearlyStatistics.RecordingEnded(CreateRecordingStatistics());
        }

        _isOpenRecordingCounted = false;
        _log.LogInformation("Recording {DeviceName} stopped ({Reason}) after {Duration}", VideoDevice.Name, reason, duration);
    }

    private RecordingStatistics CreateRecordingStatistics()
    {
        var recordingInfo = Info.Model.RecordingInfo;
        var signal = VideoDevice.SignalStatus;
        return new RecordingStatistics(
            RecordDuration,
            RecordSizeBytes,
            recordingInfo.VideoFormat.ToShortText(),
            recordingInfo.IsHDR,
            VideoDevice.Model.Info.ToStatisticsDevice(),
            signal.HasSignal ? signal.SpdInfo.ToCaptureSource() : null);
    }

    private void StartPreviewStretch()
    {
        _previewStretch?.Dispose();
        _previewStretch = _yearlyStatistics.StartPreviewStretch(VideoDevice.Model.Info.ToStatisticsDevice());
        UpdatePreviewStretchSignal();
    }

    private void UpdatePreviewStretchSignal()
    {
        var signal = VideoDevice.SignalStatus;
        _previewStretch?.SetSignal(signal.HasSignal || VideoDevice.Model.IsCameraDevice, signal.HasSignal ? signal.SpdInfo.ToCaptureSource() : null);
    }

    private void AttachMediaCapture(IMediaCaptureService mediaCapture)
    {
        _mediaCapture = mediaCapture;
        mediaCapture.StatusChanged += OnMediaCaptureStatusChanged;
        mediaCapture.EventOccurred += OnMediaCaptureEventOccurred;
        mediaCapture.SourceFormatChanged += OnMediaCaptureSourceFormatChanged;
        mediaCapture.RecordingStopped += OnMediaCaptureRecordingStopped;
        mediaCapture.AppUsingDeviceChanged += OnAppUsingDeviceChanged;
        mediaCapture.IsControlledByOtherAppChanged += OnAppUsingDeviceChanged;
    }

    private void DetachMediaCapture(IMediaCaptureService mediaCapture)
    {
        mediaCapture.StatusChanged -= OnMediaCaptureStatusChanged;
        mediaCapture.EventOccurred -= OnMediaCaptureEventOccurred;
        mediaCapture.SourceFormatChanged -= OnMediaCaptureSourceFormatChanged;
        mediaCapture.RecordingStopped -= OnMediaCaptureRecordingStopped;
        mediaCapture.AppUsingDeviceChanged -= OnAppUsingDeviceChanged;
        mediaCapture.IsControlledByOtherAppChanged -= OnAppUsingDeviceChanged;
    }

    private void OnAppUsingDeviceChanged(object? sender, EventArgs e) =>
        _dispatcher.TryEnqueue(() =>
        {
            var usage = _mediaCapture?.Usage;
            AppUsingVideoDevice = usage is { IsStreamingInOtherApp: true } or { IsControlledByOtherApp: true } ? usage.App : null;
            IsVideoFormatSetByOtherApp = usage?.IsControlledByOtherApp ?? false;
            UpdateDeviceStatus();
        });

    private void OnMediaCaptureStatusChanged(object? sender, MediaCaptureStatus status) =>
        _dispatcher.TryEnqueue(() =>
        {
            if (ReferenceEquals(sender, _mediaCapture))
            {
                RecordDuration = _mediaCapture.RecordingDuration;
                RecordSizeBytes = _mediaCapture.RecordingSizeBytes;
                DiskSpace = _recordingsModel.GetUsedDiskSpace();
                UpdateDeviceStatus();
            }
        });

    /// <summary>
    /// A full disk or the time limit ends the recording with that reason.
    /// </summary>
    private void OnMediaCaptureEventOccurred(object? sender, MediaCaptureEvent e) =>
        _dispatcher.TryEnqueue(async () =>
        {
            switch (e)
            {
                case MediaCaptureEvent.DiskSpaceFull:
                    await SetIsRecordingAsync(false, RecordingStopReason.DiskFull);
                    break;
                case MediaCaptureEvent.TimeExceeded:
                    await SetIsRecordingAsync(false, RecordingStopReason.TimeLimit);
                    break;
                default:
                    UpdateDeviceStatus();
                    break;
            }
        });

    private void OnMediaCaptureSourceFormatChanged(object? sender, MediaCaptureSourceFormatChangedEventArgs e) =>
        _dispatcher.TryEnqueue(() => Info.Model.OverrideVideoPreviewFormat(e.OutputFormat, forcePreviewFormatForRecording: false));

    /// <summary>
    /// The engine ended the recording by itself: the input changed or the capture failed.
    /// </summary>
    private void OnMediaCaptureRecordingStopped(object? sender, MediaCaptureRecordingStoppedEventArgs e) =>
        _dispatcher.TryEnqueue(async () => await SetIsRecordingAsync(false, e.Reason == MediaCaptureEngineRecordingStopReason.SourceFormatChanged
            ? RecordingStopReason.InputChanged
            : RecordingStopReason.FailedProcessingVideo));

    private void OnVideoDevicePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(VideoDeviceViewModel.SignalStatus):
                UpdateInfoFromDevice();
                UpdatePreviewStretchSignal();
                UpdateDeviceStatus();
                break;
            case nameof(VideoDeviceViewModel.Status):
                UpdateInfoFromDevice();
                UpdateDeviceStatus();
                break;
            case nameof(VideoDeviceViewModel.Name):
                OnPropertyChanged(nameof(VideoDeviceName));
                break;
        }
    }

    private void UpdateInfoFromDevice()
    {
        var model = VideoDevice.Model;
        if (model.Capabilities is { } capabilities)
        {
            Info.Model.SetVideoDeviceCapabilities(capabilities, refresh: false);
        }

        Info.Model.SetInputSignalStatus(model.SignalStatus, refresh: false);
        Info.Model.SetOutputSignalStatus(model.OutputStatus);
    }

    /// <summary>
    /// Device state first (firmware update, not ready), then the capture session's errors, then
    /// whether the preview runs and gets a signal.
    /// </summary>
    private void UpdateDeviceStatus()
    {
        DeviceStatus = VideoDevice.Status switch
        {
            VideoDeviceStatus.UpdatingFirmware => AudioVideoStatus.UpdatingFirmware,
            VideoDeviceStatus.InitializationFailed => AudioVideoStatus.GenericError,
            VideoDeviceStatus.Uninitialized => AudioVideoStatus.Loading,
            _ when !IsPreviewRequested => AudioVideoStatus.StreamingDisabled,
            _ => _mediaCapture?.Status switch
            {
                null => AudioVideoStatus.Loading,
                MediaCaptureStatus.NotInitializedWithInUseByOtherAppError => AudioVideoStatus.InUseByOtherApp,
                MediaCaptureStatus.NotInitializedWithAccessDeniedError or MediaCaptureStatus.NotInitializedWithGenericError => AudioVideoStatus.GenericError,
                MediaCaptureStatus.NotInitialized => MediaPlayerStatus == MediaPlayerStatus.Failed ? AudioVideoStatus.PlaybackError : AudioVideoStatus.Loading,
                MediaCaptureStatus.Recording => AudioVideoStatus.StreamingAndRecording,
                _ when !VideoDevice.Model.IsCameraDevice && !VideoDevice.SignalStatus.HasSignal => AudioVideoStatus.StreamingNoInputSignal,
                _ => AudioVideoStatus.Streaming,
            },
        };
    }

    /// <summary>
    /// One hold on the preview; disposing it more than once releases it once.
    /// </summary>
    private sealed class PreviewHold(AudioVideoControllerViewModel owner) : IDisposable
    {
        private int _isDisposed;

        public void Dispose()
        {
            if (Interlocked.Exchange(ref _isDisposed, 1) == 1)
            {
                return;
            }

            if (Interlocked.Decrement(ref owner._previewHolds) == 0 && owner._isPreviewSuppressed)
            {
                owner._dispatcher.TryEnqueue(owner.SuppressPreview);
            }
        }
    }
}
