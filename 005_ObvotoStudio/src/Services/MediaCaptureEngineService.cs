/*
 * Wraps a native media capture engine for one camera and an optional microphone, covering
 * initialization in shared or exclusive mode, video format selection, recording, snapshots and HDR
 * and tonemapping signals. Most public operations go through RunOnMtaAsync, which moves engine
 * calls off the dispatcher thread. Native failures arrive through the engine's Failed event and
 * land in _lastError, which each operation resets first and checks afterwards. GetStatus derives
 * the status from _lastError, the recording state and the initialized flag, and RaiseStatusChanged
 * publishes it. A camera usage monitor feeds usage reports that, after a settle delay, tell the
 * owner when a camera held by another app becomes free again.
 */
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.MFComponents.MediaCapture;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Models;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;
using System.IO.Abstractions;
using Windows.Media.Capture;
using Windows.Media.Effects;
using Windows.Media.MediaProperties;
using Windows.Win32;
using Windows.Win32.Foundation;

namespace Obvoto.Studio.Services;

/// <summary>
/// Holds one engine for the lifetime of the service. It must be initialized before formats,
/// recording or snapshots work, and after Dispose it cannot be reused.
/// </summary>
internal sealed class MediaCaptureEngineService : IMediaCaptureService, System.IDisposable
{
    /// <summary>
    /// Besides diagnostics, the chosen log level carries meaning here: expected conditions such as
    /// a camera in use elsewhere or not being initialized are logged at Information, Warning or
    /// Debug, and real faults at Error.
    /// </summary>
    private readonly ILogger<MediaCaptureEngineService> _log;

    /// <summary>
    /// Supplies the monotonic timestamps and the timers for the recording clock, the file size
    /// refresh, the settle delay and the own-format-change grace window.
    /// </summary>
    private readonly TimeProvider _timeProvider;

    /// <summary>
    /// Used for two things: HasThreadAccess decides whether work must leave the current thread, and
    /// TryEnqueue delivers StatusChanged and the device-available event on the dispatcher.
    /// </summary>
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly IFileSystemEx _fileSystem;

    /// <summary>
    /// The engine is created in the constructor but stays unusable until InitializeAsyncCore
    /// succeeds. Its events are unsubscribed in Dispose before it is disposed.
    /// </summary>
    private readonly Obvoto.MFComponents.MediaCapture.MediaCaptureEngine _mediaCapture;

    private readonly IKeepScreenActiveService _keepScreenActiveService;

    /// <summary>
    /// The target of the current or just-ended recording. It is kept after an engine-initiated stop
    /// so FinishVideoRecordingAsyncCore can still return it, and that method clears it in its
    /// finally block.
    /// </summary>
    private IFileInfo? _mediaRecordingFile;
    /// <summary>
    /// A one-second periodic timer that exists only while the status is Recording.
    /// RaiseStatusChanged creates and disposes it.
    /// </summary>
    private ITimer? _fileSizeRefreshTimer;

    /// <summary>
    /// A TimeProvider timestamp taken when the status enters Recording, or null otherwise.
    /// RecordingDuration is measured from it.
    /// </summary>
    private long? _recordingStartTimestamp;

    private readonly IVideoDeviceModel _videoDevice;
    private readonly IAudioDeviceModel? _audioDevice;
    private readonly ISettingsService _settings;

    /// <summary>
    /// Serializes SetVideoFormatAsyncCore, so two format changes cannot overlap on the same
    /// streams.
    /// </summary>
    private readonly AsyncMutex _videoFormatMutex = new();
    /// <summary>
    /// Guards creating, replacing and disposing _deviceAvailableSettleTimer, which the monitor
    /// callback, the timer tick and Dispose can all touch from different threads.
    /// </summary>
    private readonly Lock _deviceAvailableSettleLock = new();
    /// <summary>
    /// A one-shot timer that delays the device-available event until the usage report has stayed
    /// free for DeviceAvailableAutoReinitSettleDelay.
    /// </summary>
    private ITimer? _deviceAvailableSettleTimer;

    /// <summary>
    /// The last recorded native error. The Failed handler can write it while an engine call is
    /// awaited, and operations reset it to default before calling the engine so that only errors
    /// from that call make ThrowOnFailure throw. GetStatus maps it to a failure status.
    /// </summary>
    private HRESULT _lastError;
    /// <summary>
    /// The code and message for the owner. InitializeAsyncCore clears it, while the other
    /// operations leave it until a new error replaces it.
    /// </summary>
    private MediaCaptureErrorDetails? _lastErrorDetails;
    /// <summary>
    /// Set once through Interlocked.Exchange in Dispose. It is read with Volatile.Read on callback
    /// and timer threads, so those paths stop working after disposal.
    /// </summary>
    private bool _isDisposed;

    /// <summary>
    /// Armed by RaiseStatusChanged whenever the status becomes an in-use-by-other-app status.
    /// RaiseDeviceAvailableEventIfWaiting consumes it atomically, so each wait produces at most one
    /// device-available event.
    /// </summary>
    private bool _isWaitingForDeviceAvailability;
    /// <summary>
    /// Replaced as a whole under _usageReportLock and published with Volatile.Write, so
    /// LatestUsageReport readers never see a half-updated report.
    /// </summary>
    private CameraUsageReport _latestUsageReport = CameraUsageReport.None;
    private readonly Lock _usageReportLock = new();
    /// <summary>
    /// Accumulates the raw usage samples behind the Usage property, and its events are forwarded as
    /// this service's AppUsingDeviceChanged and IsControlledByOtherAppChanged.
    /// </summary>
    private readonly CameraUsageTracker _cameraUsage;

    /// <summary>
    /// Set when the engine ends a recording by itself. FinishVideoRecordingAsyncCore uses it to log
    /// why it returns a file without stopping anything, then clears it.
    /// </summary>
    private MediaCaptureEngineRecordingStopReason? _engineStopReason;
    /// <summary>
    /// True only after a successful InitializeAsyncCore, and set back to false in Dispose.
    /// GetStatus reads this field rather than Status to decide between NotInitialized and
    /// Initialized.
    /// </summary>
    private bool _isInitialized;
    /// <summary>
    /// Chosen at each initialization attempt. It changes how Usage reports other apps, whether
    /// format changes are allowed, and which streams SetVideoFormatAsyncCore touches.
    /// </summary>
    private bool _isSharedMode;
    private CameraUsageMonitor _cameraUsageMonitor;
    /// <summary>
    /// Set by InitializeAsync before the core runs. In the code shown it only lowers the log detail
    /// when an in-use failure repeats during a background retry.
    /// </summary>
    private bool _isBackgroundInUseRetry;

    /// <summary>
    /// With 800 ms, a camera that another app releases only counts as available once no monitor
    /// report has said otherwise for 800 ms. Each new report restarts the window.
    /// </summary>
    internal static readonly TimeSpan DeviceAvailableAutoReinitSettleDelay = TimeSpan.FromMilliseconds(800);

    /// <summary>
    /// Adds the AudioTimestampFix feature flag to the initialization settings while true.
    /// </summary>
    private static readonly bool _audioTimeFixToggle = true;

    /// <summary>Marks a source-format change the app initiated itself (see <see cref="IsOwnSourceFormatChange"/>).</summary>
    private bool _isApplyingSourceFormat;
    /// <summary>
    /// The TimeProvider timestamp at which the last own format change attempt finished. Zero means
    /// no attempt yet, and IsOwnSourceFormatChange treats it that way.
    /// </summary>
    private long _lastOwnSourceFormatChangeTimestamp;
    /// <summary>
    /// How long after an own format change a native format-changed notification is still attributed
    /// to this app, because the notification can arrive after TrySetSourceFormatAsync has returned.
    /// </summary>
    private static readonly TimeSpan OwnSourceFormatChangeGrace = TimeSpan.FromSeconds(2);

    /// <summary>
    /// The order matters: _cameraUsage must exist before the first OnUsageActivityChanged call,
    /// because that handler feeds it samples. The engine's Failed handler is attached at once,
    /// while the other engine events are attached only after a successful initialization.
    /// </summary>
    public MediaCaptureEngineService(
        IVideoDeviceModel videoDevice,
        IAudioDeviceModel? audioDevice,
        TimeProvider timeProvider,
        IDispatcherQueueWrapper dispatcher,
        IFileSystemEx fileSystem,
        ISettingsService settings,
        IKeepScreenActiveService keepScreenActiveService,
        IDisplayColorChangeMonitor displayColorMonitor,
        ILogger<MediaCaptureEngineService> log)
    {
        _videoDevice = videoDevice;
        _audioDevice = audioDevice;
        _timeProvider = timeProvider;
        _dispatcher = dispatcher;
        _fileSystem = fileSystem;
        _settings = settings;
        _keepScreenActiveService = keepScreenActiveService;
        _log = log;

        _cameraUsage = new CameraUsageTracker(_timeProvider, _log);
        _cameraUsage.AppChanged += (_, _) => AppUsingDeviceChanged?.Invoke(this, EventArgs.Empty);
        _cameraUsage.IsControlledByOtherAppChanged += (_, _) => IsControlledByOtherAppChanged?.Invoke(this, EventArgs.Empty);

        _cameraUsageMonitor = new CameraUsageMonitor(_videoDevice.Info.Id);
        _cameraUsageMonitor.UsageActivityChanged += OnUsageActivityChanged;
        // Seeds LatestUsageReport and the tracker from the monitor's last known activity, so usage
        // state is valid before the first change event arrives.
        OnUsageActivityChanged(_cameraUsageMonitor, _cameraUsageMonitor.GetLastUsageActivity());

        _mediaCapture = new MediaCaptureEngine();
        _mediaCapture.Failed += OnMediaCaptureFailed;

        // The preview controller shares this engine instance. Dispose disposes it when it
        // implements IDisposable.
        PreviewController = new MediaCaptureEnginePreviewContext(_mediaCapture, _dispatcher, displayColorMonitor, _log);

        // The subscription is removed in Dispose so the settings service does not keep this
        // instance alive.
        _settings.Changed += OnSettingsChanged;
    }

    /// <summary>
    /// Created once in the constructor and never replaced.
    /// </summary>
    public IPreviewController PreviewController { get; }

    /// <summary>
    /// Raised when the app using the camera changes.
    /// </summary>
    public event EventHandler? AppUsingDeviceChanged;

    /// <summary>
    /// Raised when another app starts or stops controlling the camera.
    /// </summary>
    public event EventHandler? IsControlledByOtherAppChanged;

    /// <summary>
    /// Whether the camera's output format may be changed in shared mode: true unless another app controls the camera.
    /// </summary>
    public bool CanControlSharedModeFormat => IsSharedCaptureMode && !LatestUsageReport.IsControlledByOtherApp;

    /// <summary>
    /// Reflects the internal recording state, which can differ briefly from Status because Status
    /// is only updated by RaiseStatusChanged.
    /// </summary>
    private bool IsRecording => CurrentRecordingsState == RecordingsState.Recording;

    private RecordingsState _currentRecordingState;

    /// <summary>
    /// The setter returns early when the value is unchanged, so SuspendScreenSaver and
    /// StopSuspendingScreenSaver are each called once per transition and stay paired.
    /// </summary>
    private RecordingsState CurrentRecordingsState
    {
        get => _currentRecordingState;
        set
        {
            if (_currentRecordingState == value)
            {
                return;
            }

            _currentRecordingState = value;

            if (value == RecordingsState.Recording)
            {
                _keepScreenActiveService.SuspendScreenSaver(IKeepScreenActiveService.KeepActiveReason.IsRecording);
            }
            else if (value == RecordingsState.NotRecording)
            {
                _keepScreenActiveService.StopSuspendingScreenSaver(IKeepScreenActiveService.KeepActiveReason.IsRecording);
            }
        }
    }

    /// <summary>
    /// Recording status
    /// </summary>
    public MediaCaptureStatus Status { get; private set; }

    /// <inheritdoc />
    public bool IsInitialized => Status >= MediaCaptureStatus.Initialized;

    /// <inheritdoc />
    public MediaCaptureErrorDetails? LastErrorDetails => _lastErrorDetails;

    /// <inheritdoc />
    public bool IsSharedCaptureMode => _isSharedMode;

    /// <inheritdoc />
    public event EventHandler<MediaCaptureStatus>? StatusChanged;

    /// <inheritdoc />
    public event EventHandler<MediaCaptureEvent>? EventOccurred;

    /// <inheritdoc />
    public event EventHandler<MediaCaptureSourceFormatChangedEventArgs>? SourceFormatChanged;

    /// <inheritdoc />
    public event EventHandler<MediaCaptureRecordingStoppedEventArgs>? RecordingStopped;

    /// <inheritdoc />
    public CameraUsage Usage
    {
        get
        {
            // The tracker reports raw observations. Which of them count as another app depends on
            // the sharing mode chosen at initialization.
            CameraUsage usage = _cameraUsage.Usage;
            return IsSharedCaptureMode
                ? usage // Shared mode: this app streams from the camera itself, another process counts as in use
                : usage with // Exclusive mode: the engine holding the device is not "another app"
                {
                    IsStreamingInOtherApp = false,
                    IsControlledByOtherApp = false
                };
        }
    }

    /// <summary>
    /// Latest snapshot reported by <see cref="CameraUsageMonitor"/>
    /// </summary>
    public CameraUsageReport LatestUsageReport => Volatile.Read(in _latestUsageReport);

    /// <inheritdoc />
    public bool IsDisplayHdr { get; private set; }

    /// <summary>
    /// When the caller is on the dispatcher thread, the work is handed to Task.Run and runs on the
    /// thread pool. Otherwise it runs inline on the caller's thread, with no extra hop.
    /// </summary>
    private Task RunOnMtaAsync(Func<Task> function)
    {
        if (!_dispatcher.HasThreadAccess)
        {
            return function();
        }

        return Task.Run(function);
    }

    /// <summary>
    /// The same dispatch rule as the Task overload, for work that returns a value asynchronously.
    /// </summary>
    private Task<T> RunOnMtaAsync<T>(Func<Task<T>> function)
    {
        if (!_dispatcher.HasThreadAccess)
        {
            return function();
        }

        return Task.Run(function);
    }

    /// <summary>
    /// Synchronous work runs inline and is wrapped with Task.FromResult. On the dispatcher thread
    /// it goes through Task.Run instead.
    /// </summary>
    private Task<T> RunOnMtaAsync<T>(Func<T> function)
    {
        if (!_dispatcher.HasThreadAccess)
        {
            return Task.FromResult(function());
        }

        return Task.Run(function);
    }

    private void OnSettingsChanged(object sender, (string, string) e)
    {
    }

    /// <inheritdoc />
    public Task<bool> StartVideoRecordingAsync(RecordingInfoModel format, IFileInfo file) =>
        RunOnMtaAsync(() => StartVideoRecordingAsyncCore(format, file));

    /// <summary>
    /// Returns false instead of throwing on every failure. Either way, the finally block recomputes
    /// the status, which starts the recording clock and the file size timer once the state becomes
    /// Recording.
    /// </summary>
    private async Task<bool> StartVideoRecordingAsyncCore(RecordingInfoModel format, IFileInfo file)
    {
        try
        {
            _log.LogDebug("Starting video recording");

            // Clearing both first means an old native error or an old engine stop reason cannot
            // fail or mislabel this attempt.
            _lastError = default;
            _engineStopReason = null;

            var settings = new MediaCaptureEngineRecordingSettings();

            // The thrown exception is caught below, so a second start returns false. The running
            // recording and its file stay untouched because IsRecording is still true.
            if (IsRecording)
            {
                throw new InvalidOperationException("Recording is already started");
            }

            var mediaEncodingProfile = format.GetMediaEncodingProfile();
            _log.LogInformation("Encoding with: {Profile}", RecordingInfoModel.ProfileToString(mediaEncodingProfile));

            var additionalProperties = format.GetAdditionalEncoderProperties();
            // Each extra encoder property is applied to the VideoPreview and VideoRecord streams,
            // in that order. A failure on one stream is logged and skipped, so it never stops the
            // recording from starting.
            foreach (var property in additionalProperties)
            {
                await ForEachVideoStreamAsync(mediaStreamProperty =>
                {
                    try
                    {
                        _mediaCapture.SetEncoderProperty(mediaStreamProperty, property.Key, property.Value);
                    }
                    catch (Exception e)
                    {
                        _log.LogError(e, "Failed to set encoder property: {PropertyName} {PropertyValue}", property.Key.MapGuidAttributeToString(), property.Value);
                    }

                    return Task.CompletedTask;
                });
                _log.LogInformation("Set encoder property: {PropertyName} {PropertyValue}", property.Key.MapGuidAttributeToString(), property.Value);
            }

            // Stored before the engine call so the file is already known if the engine reports a
            // stop or a failure while starting.
            _mediaRecordingFile = file;

            var storageFile = await file.GetStorageFileAsync(_fileSystem.Helpers);
            await _mediaCapture.StartRecordingAsync(storageFile.Path, mediaEncodingProfile, settings);

            // Errors reported through the Failed event during StartRecordingAsync only reach
            // _lastError, so this check turns them into an exception and the recording state is
            // never set.
            _lastError.ThrowOnFailure(); // Make sure no native exception was thrown
            CurrentRecordingsState = RecordingsState.Recording;

            _log.LogInformation("Video recording successfully started");
            return true;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Starting video recording failed");
            }
            else
            {
                _log.LogWarning("Starting video recording failed, MediaCapture is not initialized ({ErrorHResult})", (Windows.Win32.Foundation.HRESULT)e.HResult);
            }

            PopulateLastError(e);
            // Keeps the file of a recording that was already running, and forgets a file whose
            // recording never started.
            if (!IsRecording)
            {
                _mediaRecordingFile = null;
            }

            return false;
        }
        finally
        {
            RaiseStatusChanged();
        }
    }

    /// <summary>
    /// Initializes the media capture engine and its capture device
    /// </summary>
    public Task<bool> InitializeAsync(bool isBackgroundInUseRetry = false)
    {
        // Stored before dispatching, so the core reads the flag of the latest call.
        _isBackgroundInUseRetry = isBackgroundInUseRetry;
        return RunOnMtaAsync(InitializeAsyncCore);
    }

    private async Task<bool> InitializeAsyncCore()
    {
        try
        {
            // A second call after success returns true without touching the engine. After a
            // failure the flag stays false, so a later call retries the full initialization.
            if (_isInitialized)
            {
                _log.LogInformation("MediaCapture is already initialized");
                return true;
            }

            _log.LogDebug("Initializing MediaCapture for {VideoDeviceName} (Video: '{VideoId}', Audio: '{AudioId}')", _videoDevice.Info.Name, _videoDevice.Info.Id, _audioDevice?.Info.Id);

            _lastError = default;
            _lastErrorDetails = null;

            var sharingMode = MediaCaptureSharingMode.ExclusiveControl;
            // Shared mode needs both device support and the user setting. For example, a device
            // that supports shared mode with the setting off still opens with ExclusiveControl.
            _isSharedMode = _videoDevice.IsSharedModeSupported && _settings.Get<bool>(Settings.UseCameraSharedMode);
            sharingMode = _isSharedMode
                ? MediaCaptureSharingMode.SharedReadOnly
                : MediaCaptureSharingMode.ExclusiveControl;

            var initializationSettings = new MediaCaptureEngineInitializationSettings
            {
                VideoDeviceId = _videoDevice.Info.Id,
                AudioDeviceId = _audioDevice?.Info.Id,
                FeatureFlags = MediaCaptureEngineFeatureFlags.AllowSceneModeManager
                             | MediaCaptureEngineFeatureFlags.SourceGroupColorMetadataMode
                             | MediaCaptureEngineFeatureFlags.VariablePhotoSequence
                             | MediaCaptureEngineFeatureFlags.MrcTonemapping
                             | MediaCaptureEngineFeatureFlags.SupportDualCaptureWithEffects,
                SharingMode = sharingMode
            };

            // This flag is always set while _audioTimeFixToggle is true, as it is here.
            if (_audioTimeFixToggle)
            {
                initializationSettings.FeatureFlags |= MediaCaptureEngineFeatureFlags.AudioTimestampFix;
            }

            await _mediaCapture.InitializeAsync(initializationSettings);

            // The engine can report a failure through the Failed event without throwing from
            // InitializeAsync. Checking here keeps a failed engine from being marked initialized
            // or getting its other handlers attached.
            _lastError.ThrowOnFailure(); // Check if an exception was thrown during initialization

            // Register the display HDR state event handler
            _mediaCapture.DisplayHdrStateChanged += OnDisplayHdrStateChanged;
            // Register the source format callback when the output format changes, so the current video format can be queried
            _mediaCapture.SourceFormatChanged += OnSourceFormatChanged;
            // Register the recording stopped callback for when the engine stops recording by itself
            _mediaCapture.RecordingStopped += OnRecordingStopped;

            // Capture cards pass the host's playback level and muted state into the recording, so neutralize both
            if (ShouldNormalizeCaptureCardAudio(_videoDevice, _audioDevice))
            {
                _audioDevice!.IsMuted = false;
                _audioDevice.Volume = 1.0f;
            }

            _log.LogInformation("Initializing MediaCaptureEngine for {VideoDeviceName} succeeded (Video: '{VideoId}', Audio: '{AudioId}')", _videoDevice.Info.Name, _videoDevice.Info.Id, _audioDevice?.Info.Id);

            // Set before RaiseStatusChanged, so GetStatus sees the engine as initialized when it
            // recomputes the status.
            _isInitialized = true;

            RaiseStatusChanged();

            return true;
        }
        catch (Exception e)
        {
            // The exception is recorded only when the Failed event has not already set an error.
            // Otherwise the earlier, more specific error is kept, and only the status is
            // recomputed from it.
            if (!_lastError.Failed) // An error already reported by the engine is kept
            {
                PopulateLastError(e);
            }
            else
            {
                RaiseStatusChanged();
            }

            // The log level depends on the resulting status. For example, an in-use status during
            // a background retry is logged briefly without the exception, so repeated retries stay
            // quiet.
            if (MediaCaptureStatusClassifier.IsInUseByOtherAppStatus(Status) && _isBackgroundInUseRetry)
            {
                _log.LogInformation("MediaCapture initialization failed, the device is still unavailable to this app: {ErrorHResult} {ErrorMessage}", (Windows.Win32.Foundation.HRESULT)e.HResult, e.Message);
            }
            else if (MediaCaptureStatusClassifier.IsInUseByOtherAppStatus(Status))
            {
                _log.LogInformation(e, "MediaCapture initialization failed because the device is unavailable to this app");
            }
            else if (MediaCaptureStatusClassifier.IsDeviceGoneFailure(e))
            {
                _log.LogInformation(e, "MediaCapture initialization stopped because the device is no longer present");
            }
            else
            {
                _log.LogError(e, "Failed to initialize MediaCapture");
            }

            return false;
        }
    }

    /// <summary>
    /// True for capture cards, which don't mix their analog inputs and pass the host's playback level and muted state through to our recording
    /// </summary>
    internal static bool ShouldNormalizeCaptureCardAudio(IVideoDeviceModel videoDevice, IAudioDeviceModel? audioDevice) =>
        audioDevice is not null && ReferenceEquals(videoDevice.MatchingAudioDevice, audioDevice);

    /// <inheritdoc />
    public Task<IReadOnlyList<VideoPreviewInfoModel>> GetVideoFormatsAsync() =>
        RunOnMtaAsync(GetVideoFormatsCore);

    /// <summary>
    /// Returns an empty list on any failure, including when the engine is not initialized. The
    /// failure is also recorded through PopulateLastError.
    /// </summary>
    private IReadOnlyList<VideoPreviewInfoModel> GetVideoFormatsCore()
    {
        try
        {
            _lastError = default;
            // Enumerable ordering is stable, so the second sort decides first and the frame rate
            // breaks ties. For example, 1920@30, 1280@60 and 1920@60 come out as 1920@60, 1920@30,
            // 1280@60.
            return _mediaCapture.GetAvailableSourceFormats(MediaStreamType.VideoPreview)
                .OfType<VideoEncodingProperties>()
                .OrderByDescending(p => (decimal)p.FrameRate.Numerator / p.FrameRate.Denominator)
                .OrderByDescending(p => p.Width)
                .Select(x => new VideoPreviewInfoModel(x))
                .ToArray();
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Failed to get video formats");
            }
            else
            {
                _log.LogWarning("Failed to get video formats, MediaCapture is not initialized ({ErrorHResult})", (Windows.Win32.Foundation.HRESULT)e.HResult);
            }

            PopulateLastError(e);
            return [];
        }
    }

    /// <inheritdoc />
    public Task<VideoPreviewInfoModel?> GetCurrentVideoFormatAsync() =>
        RunOnMtaAsync(GetCurrentVideoFormatCore);

    /// <summary>
    /// Returns null, without touching the engine, when the service is not initialized.
    /// </summary>
    private VideoPreviewInfoModel? GetCurrentVideoFormatCore()
    {
        try
        {
            if (!IsInitialized)
            {
                return null;
            }

            _lastError = default;

            // Only video properties of the preview stream become a model. Any other kind of format
            // yields null.
            return _mediaCapture.GetCurrentSourceFormat(MediaStreamType.VideoPreview) is VideoEncodingProperties currentFormat
                ? new VideoPreviewInfoModel(currentFormat)
                : null;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Failed to get current video format");
            }
            else
            {
                _log.LogWarning("Failed to get current video format, MediaCapture is not initialized ({ErrorHResult})", (Windows.Win32.Foundation.HRESULT)e.HResult);
            }

            PopulateLastError(e);
            return null;
        }
    }

    /// <inheritdoc />
    public Task<SetSourceFormatResult> SetVideoFormatAsync(VideoPreviewInfoModel format) =>
        RunOnMtaAsync(() => SetVideoFormatAsyncCore(format));

    public Task SetSoftwareTonemappingEnabledAsync(bool enabled)
        => RunOnMtaAsync(() =>
        {
            // Updates are skipped unless the status allows engine property changes. Nothing is
            // queued, so a later call is needed once the engine is ready.
            if (!MediaCaptureStatusClassifier.IsReadyForEnginePropertyUpdate(Status))
            {
                _log.LogDebug("Skipping software tonemapping update because MediaCapture is not ready (status: {Status})", Status);
                return Task.CompletedTask;
            }

            try
            {
                _mediaCapture.SetSoftwareTonemappingEnabled(enabled);
            }
            catch (Exception exception)
            {
                // MF_E_INVALIDREQUEST means the engine was not ready yet, a race with
                // initialization or teardown. It is logged at Debug instead of Warning.
                if (exception.HResult == HRESULT.MF_E_INVALIDREQUEST)
                {
                    _log.LogDebug(exception, "Ignoring software tonemapping update while MediaCapture is not initialized");
                }
                else
                {
                    _log.LogWarning(exception, "Failed to update software tonemapping");
                }
            }

            return Task.CompletedTask;
        });

    // Application indicates input is tonemapped.
    public Task SetInputAlreadyTonemappedAsync(bool alreadyTonemapped)
        => RunOnMtaAsync(() =>
        {
            // Uses the same readiness rule and the same MF_E_INVALIDREQUEST handling as
            // SetSoftwareTonemappingEnabledAsync.
            if (!MediaCaptureStatusClassifier.IsReadyForEnginePropertyUpdate(Status))
            {
                _log.LogDebug("Skipping input-tonemap update because MediaCapture is not ready (status: {Status})", Status);
                return Task.CompletedTask;
            }

            try
            {
                _mediaCapture.SetInputAlreadyTonemapped(alreadyTonemapped);
            }
            catch (Exception exception)
            {
                if (exception.HResult == HRESULT.MF_E_INVALIDREQUEST)
                {
                    _log.LogDebug(exception, "Ignoring input-tonemap update while MediaCapture is not initialized");
                }
                else
                {
                    _log.LogWarning(exception, "Failed to update input tonemapping state");
                }
            }

            return Task.CompletedTask;
        });

    /// <summary>
    /// The checks run in order: not initialized or disposed, then recording, then another app
    /// holding control in shared mode. Each one returns its own SetSourceFormatResult without
    /// touching the engine.
    /// </summary>
    private async Task<SetSourceFormatResult> SetVideoFormatAsyncCore(VideoPreviewInfoModel format)
    {
        // The mutex is held until the method returns, including while the format change on the
        // engine is awaited.
        using var lockGuard = await LockGuard.LockAsync(_videoFormatMutex);
        try
        {
            if (_isDisposed || !IsInitialized)
            {
                _log.LogDebug("Skipping video format change because MediaCapture is not initialized");
                return SetSourceFormatResult.InvalidRequest;
            }

            if (Status == MediaCaptureStatus.Recording)
            {
                _log.LogWarning("Cannot set video format during recording");
                return SetSourceFormatResult.WriterActive;
            }

            // In exclusive mode CanControlSharedModeFormat is false, so this check only applies
            // when _isSharedMode is true.
            if (_isSharedMode && !CanControlSharedModeFormat)
            {
                _log.LogInformation("Skipping video format change: another app currently controls the camera");
                return SetSourceFormatResult.InUseByExclusiveApp;
            }

            _lastError = default;
            var result = SetSourceFormatResult.Unchanged;

            // In shared mode only the first video stream that gets set is changed
            var isFirstVideoStreamOnly = _isSharedMode;
            // Set only after the engine actually attempted a change. A stream whose format already
            // matched does not count, so in shared mode the VideoRecord stream is still tried when
            // VideoPreview needed no change.
            var hasSetVideoStream = false;
            // Called for VideoPreview and then VideoRecord. Each call compares the stream's
            // current format, applies the new one when they differ, and folds the outcome into
            // result.
            async Task SetMediaStreamPropertyAsync(MediaStreamType mediaStreamType)
            {
                if (isFirstVideoStreamOnly && hasSetVideoStream)
                {
                    return;
                }

                var currentFormat = _mediaCapture.GetCurrentSourceFormat(mediaStreamType);
                // The comparison is order-sensitive over the property entries, so identical
                // formats listed in a different order count as different and are applied again.
                if (format.Properties.Properties.SequenceEqual(currentFormat.Properties))
                {
                    _log.LogDebug("Video format is already set for {MediaStreamType}", mediaStreamType);
                    return;
                }

                _log.LogDebug("Setting video format properties for {MediaStreamType}: {FormatName}", mediaStreamType, format);
                // Marks the change as the app's own, so OnSourceFormatChanged does not log it as
                // coming from another process if the notification arrives during the await.
                Volatile.Write(ref _isApplyingSourceFormat, true);
                SetSourceFormatResult res;
                try
                {
                    var mediaCaptureVideoStreamPropertiesResult = await _mediaCapture.TrySetSourceFormatAsync(mediaStreamType, format.Properties);
                    // Set even when the engine refuses the format, so in shared mode a refused
                    // preview change is not followed by a VideoRecord attempt.
                    hasSetVideoStream = true;
                    res = mediaCaptureVideoStreamPropertiesResult;
                }
                finally
                {
                    // The native change event may or may not have fired by now
                    Volatile.Write(ref _lastOwnSourceFormatChangeTimestamp, _timeProvider.GetTimestamp());
                    Volatile.Write(ref _isApplyingSourceFormat, false);
                }

                // The first stream that was actually attempted decides the result. For example,
                // preview Unchanged and record Succeeded gives Succeeded, while preview refused
                // and record Succeeded gives the refusal.
                if (result == SetSourceFormatResult.Unchanged)
                {
                    result = res;
                }

                if (res == SetSourceFormatResult.Succeeded)
                {
                    _log.LogInformation("Successfully set video format properties for {MediaStreamType}: {FormatName}", mediaStreamType, format);
                }
                else
                {
                    _log.LogWarning("Video format not applied for {MediaStreamType}: {Result}", mediaStreamType, res);
                }
            }

            await ForEachVideoStreamAsync(SetMediaStreamPropertyAsync);

            return result;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Failed to set video format properties");
            }
            else
            {
                _log.LogWarning("Failed to set video format properties, MediaCapture is not initialized ({ErrorHResult})", (Windows.Win32.Foundation.HRESULT)e.HResult);
            }

            PopulateLastError(e);
            return SetSourceFormatResult.InvalidRequest;
        }
    }

    /// <inheritdoc />
    public Task<IFileInfo?> FinishVideoRecordingAsync() =>
        RunOnMtaAsync(FinishVideoRecordingAsyncCore);

    /// <summary>
    /// The finally block always resets the recording state, file and stop reason, even after early
    /// returns. A recording's file is therefore handed out by one call only.
    /// </summary>
    private async Task<IFileInfo?> FinishVideoRecordingAsyncCore()
    {
        try
        {
            _log.LogDebug("Finishing video recording");

            // Not recording can mean nothing was started, or that OnRecordingStopped already ended
            // the recording. A remaining file tells the two apart.
            if (!IsRecording)
            {
                if (_mediaRecordingFile is null)
                {
                    _log.LogDebug("FinishVideoRecording: nothing to finish");
                    return null;
                }

                // The engine ended the recording on its own, the file it wrote may still be finalizing
                _log.LogInformation("Returning recording ended by the engine ({Reason}); it may still be finalizing", _engineStopReason);
                return _mediaRecordingFile;
            }

            if (_mediaRecordingFile is null)
            {
                throw new InvalidOperationException("Recording was not started yet");
            }

            _lastError = default;
            // The stop call is awaited and then checked through _lastError, because stop failures
            // can also arrive only through the Failed event.
            await _mediaCapture.StopRecordingAsync();
            _lastError.ThrowOnFailure(); // Make sure no native exception was thrown

            _log.LogInformation("Video recording successfully finished");

            return _mediaRecordingFile;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Finishing video recording failed");
            }
            else
            {
                _log.LogWarning("Finishing video recording failed, MediaCapture is not initialized ({ErrorHResult})", (Windows.Win32.Foundation.HRESULT)e.HResult);
            }

            PopulateLastError(e);
            return null;
        }
        finally
        {
            // The state is cleared before RaiseStatusChanged so the status leaves Recording and
            // the file size timer is disposed. The file is cleared afterwards, and the timer tick
            // copies it to a local first, so this order is safe for the tick.
            CurrentRecordingsState = RecordingsState.NotRecording;
            RaiseStatusChanged();
            _mediaRecordingFile = null;
            _engineStopReason = null;
        }
    }

    /// <inheritdoc />
    public Task<string?> CaptureSnapshotAsync(RecordingInfoModel format, IRecordingsModel recordingsModel, IEventTrackerService eventTrackerService, ITaskWrapper task) =>
        RunOnMtaAsync(() => CaptureSnapshotAsyncCore(format, recordingsModel, eventTrackerService, task));

    /// <summary>
    /// The PNG target file is created before the capture, and a null from CreateNewRecordingFile
    /// ends the call with null before the engine is used.
    /// </summary>
    private async Task<string?> CaptureSnapshotAsyncCore(RecordingInfoModel format, IRecordingsModel recordingsModel, IEventTrackerService eventTrackerService, ITaskWrapper task)
    {
        var file = recordingsModel.CreateNewRecordingFile(extension: ".png");
        if (file is null)
        {
            return null;
        }

        try
        {
            _lastError = default;

            var frame = await _mediaCapture.CapturePhotoAsync();
            _lastError.ThrowOnFailure(); // Make sure no native exception was thrown

            _log.LogInformation("Snapshot successfully captured");
            await _mediaCapture.SavePhotoAsync(frame, file.FullName);

            return file.FullName;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Snapshot capture failed");
            }
            else
            {
                _log.LogWarning("Snapshot capture failed, MediaCapture is not initialized ({ErrorHResult})", (Windows.Win32.Foundation.HRESULT)e.HResult);
            }

            PopulateLastError(e);
            return null;
        }
    }

    /// <inheritdoc />
    public async Task<bool> SaveSnapshotAsync(IMediaCaptureService.SnapshotData capturedPhoto, IFileInfo file)
    {
        // Unlike the other public operations, this method is not routed through RunOnMtaAsync and
        // runs on the calling thread. It leaves _lastError untouched and reports every failure as
        // false.
        try
        {
            _log.LogDebug("Starting to save a snapshot");

            var storageFile = await file.GetStorageFileAsync(_fileSystem.Helpers);

            // A SnapshotData without a frame is turned into an exception, so it takes the same
            // false path as a failed save.
            if (capturedPhoto.VideoFrame is not null)
            {
                await _mediaCapture.SavePhotoAsync(capturedPhoto.VideoFrame, storageFile.Path);
            }
            else
            {
                throw new InvalidOperationException("No snapshot data to save");
            }

            _log.LogInformation("Snapshot successfully saved");

            return true;
        }

        catch (Exception e)
        {
            _log.LogError(e, "Saving snapshot failed");
            return false;
        }
    }

    /// <inheritdoc />
    public Task<IMediaCaptureService.SnapshotData?> CaptureSnapshotAsync(RecordingInfoModel format) =>
        RunOnMtaAsync(() => CaptureSnapshotAsyncCoreBase(format));

    /// <summary>
    /// Returns the captured frame in memory for a later SaveSnapshotAsync. A native error reported
    /// during the capture makes it return null.
    /// </summary>
    private async Task<IMediaCaptureService.SnapshotData?> CaptureSnapshotAsyncCoreBase(RecordingInfoModel format)
    {
        try
        {
            _lastError = default;

            var result = new IMediaCaptureService.SnapshotData();
            result.VideoFrame = await _mediaCapture.CapturePhotoAsync();
            _lastError.ThrowOnFailure(); // Make sure no native exception was thrown

            _log.LogInformation("Snapshot successfully captured");

            return result;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Snapshot capture failed");
            }
            else
            {
                _log.LogWarning("Snapshot capture failed, MediaCapture is not initialized ({ErrorHResult})", (Windows.Win32.Foundation.HRESULT)e.HResult);
            }

            PopulateLastError(e);
            return null;
        }
    }

    /// <summary>
    /// Runs the action for each stream one after another, awaiting each before the next. The photo
    /// stream is included only when skipPhotoStream is false.
    /// </summary>
    private async Task ForEachVideoStreamAsync(Func<MediaStreamType, Task> action, bool skipPhotoStream = true)
    {
        await action(MediaStreamType.VideoPreview);
        await action(MediaStreamType.VideoRecord);
        if (!skipPhotoStream)
        {
            await action(MediaStreamType.Photo);
        }
    }

    /// <inheritdoc />
    public Task<bool> AddVideoEffectAsync(IVideoEffectDefinition effectDefinition) => RunOnMtaAsync(() => AddVideoEffectAsyncCore(effectDefinition));

    private Task<bool> AddVideoEffectAsyncCore(IVideoEffectDefinition effectDefinition)
    {
        return Task.FromResult(false);
    }

    /// <inheritdoc />
    public Task<bool> AddAudioEffectAsync(IAudioEffectDefinition effectDefinition) => RunOnMtaAsync(() => AddAudioEffectAsyncCore(effectDefinition));

    private Task<bool> AddAudioEffectAsyncCore(IAudioEffectDefinition effectDefinition)
    {
        return Task.FromResult(false);
    }

    /// <inheritdoc />
    public Task<bool> ClearAudioEffectsAsync() => RunOnMtaAsync(ClearAudioEffectsAsyncCore);

    private Task<bool> ClearAudioEffectsAsyncCore()
    {
        return Task.FromResult(false);
    }

    /// <inheritdoc />
    public Task<bool> ClearVideoEffectsAsync() => RunOnMtaAsync(ClearVideoEffectsAsyncCore);

    private Task<bool> ClearVideoEffectsAsyncCore()
    {
        return Task.FromResult(false);
    }

    /// <summary>
    /// Engine-reported errors are logged here at Warning, because no caller logs them. During an
    /// awaited engine call they also reach that call's ThrowOnFailure check.
    /// </summary>
    private void OnMediaCaptureFailed(MediaCaptureEngine sender, MediaCaptureEngineFailedEventArgs errorEventArgs)
    {
        PopulateLastError((HRESULT)errorEventArgs.Code, errorEventArgs.Message);
    }

    /// <summary>
    /// Runs on the monitor's thread. It rebuilds the usage report, feeds the tracker, and may start
    /// the settle timer for the device-available event.
    /// </summary>
    private void OnUsageActivityChanged(CameraUsageMonitor sender, CameraUsageChangedEventArgs args)
    {
        if (Volatile.Read(in _isDisposed))
        {
            return;
        }

        IReadOnlyList<uint> streamingProcessIds = args.StreamingProcessIds;
        // Zero stands for no streaming process. OnSourceFormatChanged relies on that when it
        // checks whether another process is streaming.
        uint primaryProcessId = streamingProcessIds.Count > 0 ? streamingProcessIds[0] : 0;
        bool isInExclusiveUseByOtherApp = args.IsInExclusiveUseByOtherApp;
        // Even a process that only holds the device open puts the camera into use by another app
        bool processesUsingDevice = args.ProcessIdsUsing.Count > 0;
        // The lock serializes this read-modify-write of the sticky HasSeenOtherAppUsingDevice flag
        // between concurrent callbacks. Volatile.Write publishes the new report to readers that
        // take no lock.
        using (_usageReportLock.EnterScope())
        {
            // Once any process is seen using the device, the third value stays true for the life
            // of the service, even after the device becomes free.
            Volatile.Write(ref _latestUsageReport, new CameraUsageReport(
                processesUsingDevice,
                primaryProcessId,
                _latestUsageReport.HasSeenOtherAppUsingDevice || processesUsingDevice,
                isInExclusiveUseByOtherApp,
                IsInUseByOtherApp(args)));
        }

        _cameraUsage.NoteProcesses(args.ProcessIdsUsing);
        _cameraUsage.Sample(primaryProcessId, streamingProcessIds.Count, isInExclusiveUseByOtherApp);
        // Runs after the report is published, so the availability check sees this update.
        TryRaiseDeviceAvailableEventIfWaiting();
    }

    /// <summary>
    /// IsDisplayHdr is updated before EventOccurred is raised, so handlers read the new value. The
    /// event runs on the engine's callback thread, not the dispatcher.
    /// </summary>
    private void OnDisplayHdrStateChanged(MediaCaptureEngine sender, MediaCaptureEngineDisplayHdrStateChangedEventArgs args)
    {
        _log.LogInformation("Display HDR state: {HdrEnabled} (Display: {DisplayIdentifier})", args.IsHdrEnabled, args.DisplayIdentifier);

        IsDisplayHdr = args.IsHdrEnabled;

        EventOccurred?.Invoke(this, MediaCaptureEvent.DisplayHdrStateChanged);
    }

    /// <summary>
    /// Events from the VideoRecord and Photo streams are dropped. Both events are raised for every
    /// preview change, whoever caused it, and the attribution check only affects logging.
    /// </summary>
    private void OnSourceFormatChanged(MediaCaptureEngine sender, MediaCaptureEngineSourceFormatChangedEventArgs args)
    {
        // Only changes of the preview stream are reported
        if (args.StreamType != MediaStreamType.VideoPreview)
        {
            return;
        }

        MediaCaptureSourceFormatChangedEventArgs eventArgs = new(
            nativeFormat: new VideoPreviewInfoModel(args.NativeFormat),
            outputFormat: new VideoPreviewInfoModel(args.OutputFormat));

        _log.LogInformation(
            "Video source format changed: native={NativeFormat}, output={OutputFormat}",
            eventArgs.NativeFormat,
            eventArgs.OutputFormat);

        // Zero means no process was streaming in the last usage report, so no other process is
        // named in the log.
        uint usingProcessId = LatestUsageReport.LatestStreamingProcessId;
        if (_isSharedMode && usingProcessId != 0 && !IsOwnSourceFormatChange())
        {
            _log.LogInformation("Source format change not initiated by Studio; {Process} is streaming from the camera", _cameraUsage.DescribeProcess(usingProcessId));
        }

        SourceFormatChanged?.Invoke(this, eventArgs);
        EventOccurred?.Invoke(this, MediaCaptureEvent.SourceFormatChanged);
    }

    /// <summary>
    /// A change counts as the app's own while a TrySetSourceFormatAsync call is in progress, or
    /// within the grace window after one. For example, a stamp at T matches a notification at T+1.5
    /// s but not one at T+2.5 s.
    /// </summary>
    private bool IsOwnSourceFormatChange() =>
        Volatile.Read(in _isApplyingSourceFormat)
        || Volatile.Read(in _lastOwnSourceFormatChangeTimestamp) is var stamp
           && stamp != 0
           && _timeProvider.GetElapsedTime(stamp) < OwnSourceFormatChangeGrace;

    /// <summary>
    /// Reports the engine-initiated recording stop (e.g. capture failure, device invalidated) to the service owner
    /// </summary>
    private void OnRecordingStopped(MediaCaptureEngine sender, MediaCaptureEngineRecordingStoppedEventArgs args)
    {
        // Runs when the engine ends a recording by itself, without FinishVideoRecordingAsync being
        // called.
        MediaCaptureRecordingStoppedEventArgs eventArgs = new(args.Reason, args.ErrorCode);

        if (eventArgs.Reason == MediaCaptureEngineRecordingStopReason.FailedProcessingVideo)
        {
            _log.LogWarning(
                "Native recording stopped by engine: capture failed ({ErrorHResult})",
                (Windows.Win32.Foundation.HRESULT)eventArgs.ErrorCode);
        }
        else
        {
            _log.LogInformation("Native recording stopped by engine: {Reason}", eventArgs.Reason);
        }

        // The stop reason is set, the state cleared and the status recomputed before the file is
        // touched, so the recording timers stop even if the refresh fails.
        _engineStopReason = eventArgs.Reason;

        CurrentRecordingsState = RecordingsState.NotRecording;
        RaiseStatusChanged();

        // The file is kept for FinishVideoRecordingAsyncCore and only refreshed. Any exception
        // from the refresh is swallowed so RecordingStopped is still raised.
        if (_mediaRecordingFile is not null)
        {
            try
            {
                _mediaRecordingFile.Refresh();
            }
            catch
            {
            }
        }

        RecordingStopped?.Invoke(this, eventArgs);
    }

    /// <summary>
    /// Used by the catch blocks, which log the exception themselves. The recorded error is
    /// therefore logged only at Debug.
    /// </summary>
    private bool PopulateLastError(Exception exception) => PopulateLastError((HRESULT)exception.HResult, exception.Message, isLoggedByCaller: true);

    /// <summary>
    /// Records the error and raises a status change.
    /// </summary>
    /// <returns>
    /// True if the error was registered, false if it was ignored or handled otherwise.
    /// </returns>
    private bool PopulateLastError(HRESULT hresult, string message, bool isLoggedByCaller = false)
    {
        // Filters run in this order: MF_E_INVALIDINDEX, then disk full, then a shutdown code that
        // follows an earlier error. Each returns false and leaves _lastError and the status
        // unchanged.
        if (hresult == HRESULT.MF_E_INVALIDINDEX) // MF warning, not an actual error
        {
            _log.LogDebug("Ignoring MediaCapture MF_E_INVALIDINDEX warning");
            return false;
        }

        // Disk full is reported as an EventOccurred notification instead of an error status,
        // leaving the owner to end the recording.
        if (hresult == PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_DISK_FULL))
        {
            _log.LogWarning("Disk is full, recording has to be finished now");
            EventOccurred?.Invoke(this, MediaCaptureEvent.DiskSpaceFull);
            return false;
        }

        // For example, after a device-removal error, a later MF_E_SHUTDOWN is only logged at Debug
        // and the removal error keeps deciding the status.
        if (ShouldKeepLastError(_lastError, hresult, Volatile.Read(in _isDisposed)))
        {
            _log.LogDebug("Keeping MediaCapture error {ErrorHResult} over follow-up {FollowUpHResult}", _lastError, hresult);
            return false;
        }

        _lastError = hresult;
        _lastErrorDetails = new MediaCaptureErrorDetails(hresult.Value, message);

        RaiseStatusChanged();

        if (isLoggedByCaller)
        {
            _log.LogDebug("MediaCapture error recorded: {ErrorHResult}", hresult);
        }
        else
        {
            _log.LogWarning("MediaCapture returned error: {ErrorHResult} {ErrorMessage}", hresult, message);
        }

        return true;
    }

    /// <summary>
    /// MF_E_SHUTDOWN is a follow-up of the real failure when the device is gone, the cause stays more accurate to the state
    /// </summary>
    internal static bool ShouldKeepLastError(HRESULT lastError, HRESULT newError, bool isDisposed) =>
        newError == HRESULT.MF_E_SHUTDOWN
        && (lastError.Failed || isDisposed);

    /// <summary>
    /// The checks run in priority order: an active recording on an initialized engine wins over any
    /// recorded error, a failure mapped from _lastError wins over NotInitialized, and Initialized
    /// remains.
    /// </summary>
    private MediaCaptureStatus GetStatus()
    {
        if (_isInitialized && IsRecording)
        {
            return MediaCaptureStatus.Recording;
        }

        // The classifier decides which HRESULTs become failure statuses. Codes it does not map
        // fall through to the initialized checks.
        MediaCaptureStatus? failureStatus = MediaCaptureStatusClassifier.GetFailureStatus(_lastError);
        if (failureStatus.HasValue)
        {
            return failureStatus.Value;
        }

        if (!_isInitialized)
        {
            return MediaCaptureStatus.NotInitialized;
        }

        return MediaCaptureStatus.Initialized;
    }

    /// <summary>
    /// Picks the log wording for the device-available message from the sticky
    /// HasSeenOtherAppUsingDevice flag.
    /// </summary>
    internal static string DescribeAvailabilityReport(bool hasSeenOtherApp) => hasSeenOtherApp
        ? "Device available after in-use"
        : "Device usage monitor reports no other process";

    /// <summary>
    /// Whether another app holds the camera exclusively or streams from it
    /// </summary>
    private static bool IsInUseByOtherApp(CameraUsageChangedEventArgs args) =>
        args.IsInExclusiveUseByOtherApp || args.IsStreamingInOtherApp;

    /// <summary> True when the camera being held by another app was the reason for the current status </summary>
    internal static bool ShouldRaiseDeviceAvailableEvent(MediaCaptureStatus status, bool isDeviceAvailable, bool isWaitingForDeviceAvailability) =>
        MediaCaptureStatusClassifier.IsInUseByOtherAppStatus(status) && isDeviceAvailable && isWaitingForDeviceAvailability;

    /// <summary>
    /// Called after each usage report and each move into an in-use status. It starts or restarts
    /// the settle timer while all conditions hold, and cancels a pending timer as soon as one
    /// fails.
    /// </summary>
    private void TryRaiseDeviceAvailableEventIfWaiting()
    {
        if (Volatile.Read(ref _isDisposed))
        {
            return;
        }

        // Uses the stored report, so the check also works when called from RaiseStatusChanged with
        // no new monitor event.
        var isDeviceAvailable = LatestUsageReport.IsInUseByOtherApp is false;
        var isWaitingForDeviceAvailability = Volatile.Read(ref _isWaitingForDeviceAvailability);
        if (!ShouldRaiseDeviceAvailableEvent(Status, isDeviceAvailable, isWaitingForDeviceAvailability))
        {
            CancelDeviceAvailableSettleTimer();
            return;
        }

        // With the current 800 ms delay this branch is skipped, and the event always goes through
        // the settle timer.
        if (DeviceAvailableAutoReinitSettleDelay <= TimeSpan.Zero)
        {
            CancelDeviceAvailableSettleTimer();
            RaiseDeviceAvailableEventIfWaiting();
            return;
        }

        ScheduleDeviceAvailableSettleTimer();
    }

    /// <summary>
    /// Replacing the timer restarts the settle window. For example, free reports at 0 ms and 500 ms
    /// fire the timer at 1300 ms, not at 800 ms.
    /// </summary>
    private void ScheduleDeviceAvailableSettleTimer()
    {
        lock (_deviceAvailableSettleLock)
        {
            if (Volatile.Read(ref _isDisposed))
            {
                return;
            }

            // Dispose sets _isDisposed before it cancels under this same lock, so once the flag is
            // seen here no new timer is created after cancellation.
            _deviceAvailableSettleTimer?.Dispose();
            _deviceAvailableSettleTimer = _timeProvider.CreateTimer(OnDeviceAvailableSettleTimerTick, null, DeviceAvailableAutoReinitSettleDelay, Timeout.InfiniteTimeSpan);
            _log.LogDebug("Scheduled auto-reinit settle in {SettleDelayMs}ms (ignoring short usage blips)", DeviceAvailableAutoReinitSettleDelay.TotalMilliseconds);
        }
    }

    /// <summary>
    /// Returns without work when no timer is pending, so it can run after every usage report.
    /// </summary>
    private void CancelDeviceAvailableSettleTimer()
    {
        lock (_deviceAvailableSettleLock)
        {
            if (_deviceAvailableSettleTimer is null)
            {
                return;
            }

            _deviceAvailableSettleTimer.Dispose();
            _deviceAvailableSettleTimer = null;
        }
    }

    /// <summary>
    /// Runs on a timer thread. It clears the timer reference first, then checks all three
    /// conditions again, because the status or usage may have changed during the delay.
    /// </summary>
    private void OnDeviceAvailableSettleTimerTick(object? state)
    {
        bool isDeviceAvailable;
        bool isWaitingForDeviceAvailability;

        lock (_deviceAvailableSettleLock)
        {
            _deviceAvailableSettleTimer?.Dispose();
            _deviceAvailableSettleTimer = null;
        }

        if (Volatile.Read(ref _isDisposed))
        {
            return;
        }

        var usageReport = LatestUsageReport;
        isDeviceAvailable = usageReport.IsInUseByOtherApp is false;
        isWaitingForDeviceAvailability = Volatile.Read(ref _isWaitingForDeviceAvailability);
        // If another app took the camera back during the delay, or the status changed, the tick
        // only logs and raises nothing.
        if (!ShouldRaiseDeviceAvailableEvent(Status, isDeviceAvailable, isWaitingForDeviceAvailability))
        {
            _log.LogDebug(
                "Auto-reinit settle elapsed without stable available state (available={IsAvailable}, waiting={IsWaiting}, status={Status})",
                isDeviceAvailable, isWaitingForDeviceAvailability, Status);
            return;
        }

        RaiseDeviceAvailableEventIfWaiting();
    }

    /// <summary>
    /// Reached from the settle timer tick or from the zero-delay branch. Interlocked.Exchange lets
    /// only one of them win per wait.
    /// </summary>
    private void RaiseDeviceAvailableEventIfWaiting()
    {
        // Clearing the flag atomically means a second caller finds it false and returns.
        // RaiseStatusChanged arms it again the next time the status becomes an in-use status.
        if (!Interlocked.Exchange(ref _isWaitingForDeviceAvailability, false))
        {
            return;
        }

        _log.LogInformation(
            "{AvailabilityReport} (settle={SettleDelayMs}ms); raising InUseByOtherAppChanged for auto-reinit",
            DescribeAvailabilityReport(LatestUsageReport.HasSeenOtherAppUsingDevice),
            Math.Max(0, DeviceAvailableAutoReinitSettleDelay.TotalMilliseconds));
        // Raised on the dispatcher, so the owner can reinitialize from the UI thread.
        _dispatcher.TryEnqueue(() => EventOccurred?.Invoke(this, MediaCaptureEvent.InUseByOtherAppChanged));
    }

    /// <summary>
    /// Returns at once when the derived status equals the stored one, so timers and the waiting
    /// flag change only on real transitions.
    /// </summary>
    private void RaiseStatusChanged()
    {
        MediaCaptureStatus oldStatus = Status;
        MediaCaptureStatus newStatus = GetStatus();
        if (newStatus == oldStatus)
        {
            return;
        }

        // Entering an in-use-by-other-app status arms the wait for availability, and leaving it
        // disarms the wait and drops any pending settle timer.
        bool isWaitingForDeviceAvailability = MediaCaptureStatusClassifier.IsInUseByOtherAppStatus(newStatus);
        Interlocked.Exchange(ref _isWaitingForDeviceAvailability, isWaitingForDeviceAvailability);
        if (!isWaitingForDeviceAvailability)
        {
            CancelDeviceAvailableSettleTimer();
        }

        if (newStatus == MediaCaptureStatus.Recording)
        {
            _fileSizeRefreshTimer?.Dispose();
            // A due time of zero makes the first size refresh run right away, then once per second
            // while the status stays Recording.
            _fileSizeRefreshTimer = _timeProvider.CreateTimer(OnRecordingTimerTick, null, TimeSpan.Zero, TimeSpan.FromSeconds(1));
            _recordingStartTimestamp = _timeProvider.GetTimestamp();
        }
        else
        {
            _fileSizeRefreshTimer?.Dispose();
            _fileSizeRefreshTimer = null;
            _recordingStartTimestamp = null;
            RecordingSizeBytes = 0;
        }

        _log.LogDebug("MediaCapture status changed: {OldStatus} -> {NewStatus}", oldStatus, newStatus);

        // Status is updated before the dispatcher receives the event, so code reading Status after
        // this point already sees the new value.
        Status = newStatus;

        // newStatus is captured by value, so each queued event carries the status of its own
        // transition even if more transitions follow before it runs.
        _dispatcher.TryEnqueue(() => StatusChanged?.Invoke(this, newStatus));

        // Checks the stored usage report right away, so if the camera is already free the settle
        // timer starts without waiting for the next monitor event.
        if (isWaitingForDeviceAvailability)
        {
            TryRaiseDeviceAvailableEventIfWaiting();
        }
    }

    /// <summary>
    /// Runs on a timer thread about once a second while recording. It copies the file reference to
    /// a local because FinishVideoRecordingAsyncCore can clear the field at any time.
    /// </summary>
    private void OnRecordingTimerTick(object? state)
    {
        IFileInfo? file = _mediaRecordingFile;
        if (file is null)
        {
            return;
        }

        try
        {
            file.Refresh();
            // The size reads 0 until the engine has created the file on disk.
            RecordingSizeBytes = file.Exists ? file.Length : 0;
        }
        catch
        {
            // File may be locked/not yet created during early recording, will be picked up on next tick
        }
    }

    /// <summary>
    /// Measured with monotonic TimeProvider timestamps, so clock adjustments do not affect it. It
    /// reads zero whenever no recording clock is running.
    /// </summary>
    public TimeSpan RecordingDuration => _recordingStartTimestamp.HasValue
        ? _timeProvider.GetElapsedTime(_recordingStartTimestamp.Value)
        : TimeSpan.Zero;

    /// <summary>
    /// Updated by the timer tick and reset to 0 by RaiseStatusChanged whenever the status leaves
    /// Recording.
    /// </summary>
    public long RecordingSizeBytes { get; private set; }

    /// <summary>
    /// Detaches every event handler before disposing the engine, so late engine or monitor
    /// callbacks do not reach a torn-down service.
    /// </summary>
    public void Dispose()
    {
        // Interlocked.Exchange lets only the first call continue. Later calls return at once.
        if (Interlocked.Exchange(ref _isDisposed, true))
        {
            return;
        }

        _settings.Changed -= OnSettingsChanged;

        _cameraUsageMonitor.UsageActivityChanged -= OnUsageActivityChanged;
        (PreviewController as IDisposable)?.Dispose();

        _mediaCapture.Failed -= OnMediaCaptureFailed;
        _mediaCapture.DisplayHdrStateChanged -= OnDisplayHdrStateChanged;
        _mediaCapture.SourceFormatChanged -= OnSourceFormatChanged;
        _mediaCapture.RecordingStopped -= OnRecordingStopped;

        _cameraUsageMonitor.Dispose();

        _log.LogDebug("Disposing MediaCapture");
        _mediaCapture.Dispose();
        _log.LogDebug("Disposed MediaCapture");

        CancelDeviceAvailableSettleTimer();
        _cameraUsage.Dispose();
        _fileSizeRefreshTimer?.Dispose();
        _videoFormatMutex.Dispose();
        // Clearing the flag before the final RaiseStatusChanged makes GetStatus fall back to
        // NotInitialized, or to a mapped failure status. That last StatusChanged is queued on the
        // dispatcher.
        _isInitialized = false;
        RaiseStatusChanged();
    }

    /// <summary>
    /// Only transitions into or out of Recording matter, because the CurrentRecordingsState setter
    /// ties them to screen saver suspension.
    /// </summary>
    private enum RecordingsState
    {
        NotRecording,
        Recording
    }
}
