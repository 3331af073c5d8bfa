/*
 * Wraps one Windows MediaCapture instance bound to a single video device and an optional audio
 * device, and uses it to initialize capture, list and set video formats, record to a file, take
 * low-lag photo snapshots, save them as PNG, and add or clear effects. Each public async method
 * hands its work to a matching Core method through RunOnUiAsync, which runs it inline on the
 * dispatcher thread or enqueues it there. Errors from caught exceptions and from the MediaCapture
 * Failed event pass through PopulateLastError into _lastError. GetStatus combines _lastError with
 * _isInitialized, _isRecording and the camera stream state. RaiseStatusChanged publishes that
 * derived Status, starts or stops the one-second file-size timer, and posts StatusChanged to the
 * dispatcher. Before InitializeAsync succeeds, the Core methods catch whatever the uninitialized
 * MediaCapture throws and log it as a warning instead of an error.
 */
using System.IO.Abstractions;
using System.Threading.Channels;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.MFComponents.MediaCapture;
using Obvoto.Studio.Common.Models.AudioDevice;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Graphics.Imaging;
using Windows.Media.Capture;
using Windows.Media.Capture.Frames;
using Windows.Media.Core;
using Windows.Media.Devices;
using Windows.Media.Effects;
using Windows.Media.MediaProperties;
using Windows.Media.Playback;
using Windows.Storage;
using Windows.Win32;
using Windows.Win32.Foundation;
using DispatcherQueuePriority =
    Microsoft.UI.Dispatching.DispatcherQueuePriority; // Disambiguate over Obvoto.MFComponents.MediaCapture.DispatcherQueuePriority

namespace Obvoto.Studio.Services;

/// <summary>
/// Implements both the capture service and its preview controller on one object; PreviewController
/// returns this instance, and the preview-controller members are inert because preview is fed by
/// media sources rather than a swap chain.
/// </summary>
internal sealed class MediaCaptureService : IMediaCaptureService, IPreviewController
{
    private readonly ILogger<MediaCaptureService> _log;
    /// <summary>
    /// Supplies the timestamps that RecordingDuration is measured from and the one-second timer
    /// that refreshes RecordingSizeBytes.
    /// </summary>
    private readonly TimeProvider _timeProvider;

    private readonly IDispatcherQueueWrapper
        _dispatcher; // All MediaCapture interaction must be on main thread

    private readonly IFileSystemEx _fileSystem;

    /// <summary>
    /// Created in the constructor and held for the service's whole lifetime; InitializeAsyncCore
    /// initializes it and it is disposed only in Dispose.
    /// </summary>
    private readonly Windows.Media.Capture.MediaCapture _mediaCapture;
    private readonly IVideoDeviceModel _videoDevice;
    /// <summary>
    /// Null means video-only capture: initialization then uses StreamingCaptureMode.Video and
    /// passes no audio device id.
    /// </summary>
    private readonly IAudioDeviceModel? _audioDevice;

    /// <summary>
    /// File of the recording in progress; it is set before recording starts so the size timer can
    /// poll it, and it is cleared by FinishVideoRecordingAsyncCore or by a failed start.
    /// </summary>
    private IFileInfo? _mediaRecordingFile;

    /// <summary>
    /// Exists only while Status is Recording; RaiseStatusChanged creates and disposes it.
    /// </summary>
    private ITimer? _fileSizeRefreshTimer;
    /// <summary>
    /// TimeProvider timestamp taken when Status enters Recording; null otherwise, which makes
    /// RecordingDuration return zero.
    /// </summary>
    private long? _recordingStartTimestamp;

    /// <summary>
    /// Most recent stored failure code. The default is the zero success code, so ThrowOnFailure
    /// does nothing until PopulateLastError stores a failure. Operations reset it before calling
    /// MediaCapture so that a Failed event raised during their await can be detected afterwards.
    /// </summary>
    private HRESULT _lastError = default;
    private MediaCaptureErrorDetails? _lastErrorDetails = null;
    /// <summary>
    /// Set only after StartRecordToStorageFileAsync succeeds; GetStatus reports Recording only when
    /// this flag and _isInitialized are both true.
    /// </summary>
    private bool _isRecording = false;
    /// <summary>
    /// An int rather than a bool so that Dispose can flip it atomically with Interlocked.Exchange.
    /// </summary>
    private int _isDisposed = 0;
    /// <summary>
    /// Set only after a fully successful InitializeAsyncCore and cleared by Dispose; this differs
    /// from IsInitialized, which reads the last published Status.
    /// </summary>
    private bool _isInitialized = false;

    /// <summary>
    /// Changed only through RaiseStatusChanged, so it can lag behind the fields GetStatus reads
    /// until the next recomputation.
    /// </summary>
    public MediaCaptureStatus Status { get; private set; } = MediaCaptureStatus.NotInitialized;
    /// <summary>
    /// Compares enum values rather than reading _isInitialized, so the result depends on the order
    /// of MediaCaptureStatus members and on the last published Status.
    /// </summary>
    public bool IsInitialized => Status >= MediaCaptureStatus.Initialized;
    public MediaCaptureErrorDetails? LastErrorDetails => _lastErrorDetails;

    // Display Is HDR
    public bool IsDisplayHdr => false;

    // Camera Usage (Windows.Storage.KnownCameraFolders - What the app was primarily using for image/video capture. This probably does not fit our device model)
    public CameraUsage Usage => CameraUsage.None;

    // Camera Usage Report (Windows.Media.Capture - the amount of time that the camera has been used by all of the clients on a system in a given time interval)
    public CameraUsageReport LatestUsageReport => CameraUsageReport.None;

    // SetSourceFormat: Single feed into camera - no desktop compositing available like with IVCam
    public bool CanControlSharedModeFormat => false;
    /// <summary>
    /// Subscriptions to this event are accepted and discarded; this class never raises it.
    /// </summary>
    event EventHandler? IMediaCaptureService.AppUsingDeviceChanged
    {
        add
        {
        }

        remove
        {
        }
    }

    /// <summary>
    /// Subscriptions are discarded; this class never raises this event.
    /// </summary>
    event EventHandler? IMediaCaptureService.IsControlledByOtherAppChanged
    {
        add
        {
        }

        remove
        {
        }
    }

    /// <summary>
    /// Raised through the dispatcher queue by RaiseStatusChanged, and only when the derived status
    /// differs from the previous one.
    /// </summary>
    public event EventHandler<MediaCaptureStatus>? StatusChanged;
    /// <summary>
    /// Carries TimeExceeded, DiskSpaceFull and InUseByOtherAppChanged, raised directly from
    /// MediaCapture callbacks or from PopulateLastError on whichever thread those run.
    /// </summary>
    public event EventHandler<MediaCaptureEvent>? EventOccurred;

    /// <summary>
    /// Subscriptions are discarded; format changes are reported only through the return value of
    /// SetVideoFormatAsync.
    /// </summary>
    event EventHandler<MediaCaptureSourceFormatChangedEventArgs>? IMediaCaptureService.SourceFormatChanged
    {
        add
        {
        }

        remove
        {
        }
    }

    /// <summary>
    /// Subscriptions are discarded; callers learn that a recording ended from
    /// FinishVideoRecordingAsync's result.
    /// </summary>
    event EventHandler<MediaCaptureRecordingStoppedEventArgs>? IMediaCaptureService.RecordingStopped
    {
        add
        {
        }

        remove
        {
        }
    }

    public bool IsSharedCaptureMode => false;
    /// <summary>
    /// Measured from the timestamp taken when Status switched to Recording, not from the
    /// StartRecordToStorageFileAsync call; for example, a timestamp taken 90 seconds ago yields 1
    /// minute 30 seconds.
    /// </summary>
    public TimeSpan RecordingDuration => _recordingStartTimestamp is { } timestamp
        ? _timeProvider.GetElapsedTime(timestamp)
        : TimeSpan.Zero;

    /// <summary>
    /// Polled once a second by OnRecordingTimerTick while recording, and reset to zero whenever
    /// Status leaves Recording.
    /// </summary>
    public long RecordingSizeBytes { get; private set; }

    /// <summary>
    /// Returns this same object, so the IPreviewController members below share this service's
    /// MediaCapture.
    /// </summary>
    public IPreviewController PreviewController => this;

    /// <summary>
    /// Reports that swap chain rendering is not supported; the swap-chain members below do nothing,
    /// and preview comes from GetMediaSources instead.
    /// </summary>
    bool IPreviewController.IsSwapChainSupported => false;

    void IPreviewController.SetXamlRoot(XamlRoot xamlRoot)
    {
    }

    void IPreviewController.InitializeSwapChain(SwapChainPanel swapChainPanel)
    {
        // This backend is driven by the XAML MediaPlayerElement, not a DXGI SwapChainPanel.
    }

    void IPreviewController.SetSwapChainSize(uint width, uint height, float dpiScale)
    {
    }

    void IPreviewController.StopPreview()
    {
        // Capture service lifetime, not renderer lifetime, owns MediaCapture shutdown.
    }

    /// <summary>
    /// Always reports Stopped because this class has no renderer of its own.
    /// </summary>
    PreviewRendererStatus IPreviewController.RendererStatus => PreviewRendererStatus.Stopped;
    /// <summary>
    /// Subscriptions are discarded, matching the fixed Stopped status above.
    /// </summary>
    event EventHandler<PreviewRendererStatus>? IPreviewController.RendererStatusChanged
    {
        add
        {
        }

        remove
        {
        }
    }

    /// <summary>
    /// Zero because frame dimensions are not tracked here; VideoSizeChanged is never raised.
    /// </summary>
    uint IPreviewController.VideoWidth => 0;
    uint IPreviewController.VideoHeight => 0;
    event EventHandler? IPreviewController.VideoSizeChanged
    {
        add
        {
        }

        remove
        {
        }
    }

    /// <summary>
    /// Only creates the MediaCapture and hooks its events; the device is not opened until
    /// InitializeAsync. The exclusive-control handler is attached later, after initialization
    /// succeeds.
    /// </summary>
    public MediaCaptureService(
        IVideoDeviceModel videoDevice,
        IAudioDeviceModel? audioDevice,
        TimeProvider timeProvider,
        IDispatcherQueueWrapper dispatcher,
        IFileSystemEx fileSystem,
        ILogger<MediaCaptureService> log)
    {
        _videoDevice = videoDevice;
        _audioDevice = audioDevice;
        _timeProvider = timeProvider;
        _dispatcher = dispatcher;
        _fileSystem = fileSystem;
        _log = log;

        _mediaCapture = new Windows.Media.Capture.MediaCapture();
        _mediaCapture.Failed += OnMediaCaptureFailed;
        _mediaCapture.CameraStreamStateChanged += OnCameraStateChanged;
        _mediaCapture.RecordLimitationExceeded += OnRecordLimitationExceeded;
    }

    /// <summary>
    /// Runs the work inline when already on the dispatcher thread, so it does not queue behind
    /// itself; otherwise it enqueues the work at normal priority and returns the task from
    /// EnqueueAsync.
    /// </summary>
    private Task RunOnUiAsync(Func<Task> function)
    {
        if (_dispatcher.HasThreadAccess)
        {
            return function();
        }

        return _dispatcher.EnqueueAsync(function, DispatcherQueuePriority.Normal);
    }

    private Task<T> RunOnUiAsync<T>(Func<Task<T>> function)
    {
        if (_dispatcher.HasThreadAccess)
        {
            return function();
        }

        return _dispatcher.EnqueueAsync(function, DispatcherQueuePriority.Normal);
    }

    /// <summary>
    /// In this synchronous variant, the result is wrapped with Task.FromResult when already on the
    /// dispatcher thread, so an exception from function is thrown straight to the caller instead of
    /// faulting the task; the Core methods passed here catch their own exceptions.
    /// </summary>
    private Task<T> RunOnUiAsync<T>(Func<T> function)
    {
        if (_dispatcher.HasThreadAccess)
        {
            return Task.FromResult(function());
        }

        return _dispatcher.EnqueueAsync(function, DispatcherQueuePriority.Normal);
    }

    /// <summary>
    /// Returns true when MediaCapture is initialized, including when it already was, and false on
    /// any failure.
    /// </summary>
    public Task<bool> InitializeAsync(bool isBackgroundInUseRetry = false)
    {
        return RunOnUiAsync(InitializeAsyncCore);
    }

    private async Task<bool> InitializeAsyncCore()
    {
        try
        {
            // Makes repeated calls idempotent: a second call returns true without touching the
            // device or the last error.
            if (_isInitialized)
            {
                _log.LogInformation("MediaCapture is already initialized");
                return true;
            }

            _log.LogDebug(
                "Initializing MediaCapture for {VideoDeviceName} (Video: '{VideoId}', Audio: '{AudioId}')",
                _videoDevice.Info.Name, _videoDevice.Info.Id, _audioDevice?.Info.Id);

            // Clears earlier errors so that only a Failed event raised during this initialization
            // is turned into an exception by ThrowOnFailure below.
            _lastError = default;
            _lastErrorDetails = null;

            // Requests exclusive control of the camera; when an audio device is present both
            // streams are captured, otherwise video only.
            var initSettings = new MediaCaptureInitializationSettings
            {
                VideoDeviceId = _videoDevice.Info.Id,
                AudioDeviceId = _audioDevice?.Info.Id,
                SharingMode = MediaCaptureSharingMode.ExclusiveControl,
                StreamingCaptureMode =
                    _audioDevice is not null ? StreamingCaptureMode.AudioAndVideo : StreamingCaptureMode.Video,
                AlwaysPlaySystemShutterSound = true,
                MemoryPreference = MediaCaptureMemoryPreference.Auto
            };

            await _mediaCapture.InitializeAsync(initSettings);
            // _lastError holds whatever PopulateLastError stored from a Failed event during the
            // await; PopulateLastError never stores the MF_E_INVALIDINDEX or disk-full codes, so
            // only other failures reach the catch.
            _lastError.ThrowOnFailure(); // MF_E_INVALIDINDEX might be raised here, but should be ignored

            // Attached only after a successful start, so failed attempts never subscribe; Dispose
            // removes it along with the constructor's handlers.
            _mediaCapture.CaptureDeviceExclusiveControlStatusChanged += OnCaptureDeviceExclusiveControlStatusChanged;

            // Reads the audio device id MediaCapture actually used rather than _audioDevice, so
            // video-only sessions skip the audio controller.
            if (!string.IsNullOrEmpty(_mediaCapture.MediaCaptureSettings.AudioDeviceId))
            {
                _mediaCapture.AudioDeviceController.Muted = false;
                _mediaCapture.AudioDeviceController.VolumePercent = 100;
                _log.LogDebug("Audio device volume was set to max");
            }

            _log.LogInformation(
                "Initializing MediaCapture for {VideoDeviceName} succeeded (Video: '{VideoId}', Audio: '{AudioId}')",
                _videoDevice.Info.Name, _mediaCapture.MediaCaptureSettings.VideoDeviceId,
                _mediaCapture.MediaCaptureSettings.AudioDeviceId);

            // Set before RaiseStatusChanged so that GetStatus can move from NotInitialized to
            // Initialized.
            _isInitialized = true;
            RaiseStatusChanged();

            return true;
        }
        catch (Exception e)
        {
            // The exception itself is only logged; any Failed-event code already in _lastError
            // stays there and can still drive Status.
            _log.LogError(e, "Failed to initialize MediaCapture");
            return false;
        }
    }

    public Task<IReadOnlyList<VideoPreviewInfoModel>> GetVideoFormatsAsync()
    {
        return RunOnUiAsync(GetVideoFormatsCore);
    }

    /// <summary>
    /// Lists every format the record stream offers and keeps only the video encoding properties;
    /// before initialization the call throws and an empty array is returned.
    /// </summary>
    private IReadOnlyList<VideoPreviewInfoModel> GetVideoFormatsCore()
    {
        try
        {
            _lastError = default;

            return _mediaCapture.VideoDeviceController.GetAvailableMediaStreamProperties(MediaStreamType.VideoRecord)
                .OfType<VideoEncodingProperties>().Select(x => new VideoPreviewInfoModel(x)).ToArray();
        }
        catch (Exception e)
        {
            // Same pattern as the other Core methods: failures before initialization are expected
            // and logged as warnings, others as errors, and then the code is recorded through
            // PopulateLastError.
            if (IsInitialized)
            {
                _log.LogError(e, "Failed to get video formats");
            }
            else
            {
                _log.LogWarning("Failed to get video formats, MediaCapture is not initialized");
            }

            PopulateLastError(e);

            return [];
        }
    }

    public Task<VideoPreviewInfoModel?> GetCurrentVideoFormatAsync()
    {
        return RunOnUiAsync(GetCurrentVideoFormatCore);
    }

    /// <summary>
    /// Returns null both before initialization and when the record stream's current properties are
    /// not video encoding properties.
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
            return _mediaCapture.VideoDeviceController.GetMediaStreamProperties(MediaStreamType.VideoRecord) is
                VideoEncodingProperties encodingProperties
                ? new VideoPreviewInfoModel(encodingProperties)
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
                _log.LogWarning("Failed to get current video format, MediaCapture is not initialized");
            }

            PopulateLastError(e);
            return null;
        }
    }

    /// <summary>
    /// Builds playback sources straight from the capture frame sources and runs on the calling
    /// thread rather than through RunOnUiAsync. A missing video source becomes an error that
    /// returns (null, null), while a missing audio source only logs a warning and returns the video
    /// source alone.
    /// </summary>
    public (IMediaPlaybackSource? VideoSource, IMediaPlaybackSource? AudioSource) GetMediaSources()
    {
        try
        {
            _lastError = default;
            _log.LogDebug("Creating media sources");
            // Prefers the preview stream and falls back to the record stream, so cameras that
            // expose only a record stream still get a preview.
            var videoFrameSource = GetVideoFrameSource();
            var videoSource = MediaSource.CreateFromMediaFrameSource(
                videoFrameSource ?? throw new InvalidOperationException("No video frame source found"));
            var audioFrameSource = GetFrameSource(MediaStreamType.Audio);
            var audioSource = audioFrameSource is not null
                ? MediaSource.CreateFromMediaFrameSource(audioFrameSource)
                : null;
            if (audioSource is null)
            {
                _log.LogWarning("No audio media source found");
            }

            _log.LogInformation("Successfully created media sources");
            return (videoSource, audioSource);
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Failed to get media sources");
            }
            else
            {
                _log.LogWarning("Failed to get media sources, MediaCapture is not initialized");
            }

            PopulateLastError(e);
            return (null, null);
        }
    }

    public IMediaPlaybackSource? GetAudioSource()
    {
        // Just use the video source for audio
        return null;
    }

    /// <summary>
    /// Returns Unavailable while recording, Success when every video stream already has or accepts
    /// the format, and UnknownError on any failure.
    /// </summary>
    public Task<SetSourceFormatResult> SetVideoFormatAsync(VideoPreviewInfoModel format)
    {
        return RunOnUiAsync(() => SetVideoFormatAsyncCore(format));
    }

    /// <summary>
    /// Accepted, but on this backend it has no effect beyond a debug log.
    /// </summary>
    public Task SetSoftwareTonemappingEnabledAsync(bool enabled)
    {
        _log.LogDebug(
            "Software tonemapping toggle is ignored for MediaCaptureService backend: {Enabled}",
            enabled);
        return Task.CompletedTask;
    }

    /// <summary>
    /// Accepted, but on this backend it has no effect beyond a debug log.
    /// </summary>
    public Task SetInputAlreadyTonemappedAsync(bool alreadyTonemapped)
    {
        _log.LogDebug(
            "Input-already-tonemapped signal is ignored for MediaCaptureService backend: {AlreadyTonemapped}",
            alreadyTonemapped);
        return Task.CompletedTask;
    }

    private async Task<SetSourceFormatResult> SetVideoFormatAsyncCore(VideoPreviewInfoModel format)
    {
        try
        {
            // Uses the published Status, so this check blocks only once RaiseStatusChanged has
            // reported Recording.
            if (Status == MediaCaptureStatus.Recording)
            {
                _log.LogWarning("Cannot set video format during recording");
                return SetSourceFormatResult.Unavailable;
            }

            _lastError = default;

            // Applies the format to the preview, record and photo streams in that order, for each
            // one that has a frame source; if a later stream throws, earlier streams keep the new
            // format and the result is UnknownError.
            await ForEachVideoStreamAsync(async mediaStreamType =>
            {
                var current = _mediaCapture.VideoDeviceController.GetMediaStreamProperties(mediaStreamType);
                // Compares the two property sets entry by entry in enumeration order, so equal
                // sets enumerated in a different order still trigger a set call.
                if (format.Properties.Properties.SequenceEqual(current.Properties))
                {
                    // Already set to this format, don't need to set it again
                    _log.LogDebug("Video format is already set for {MediaStreamType}", mediaStreamType);
                }
                else
                {
                    _log.LogDebug("Setting video format properties for {MediaStreamType}: {FormatName}",
                        mediaStreamType, format);
                    await _mediaCapture.VideoDeviceController.SetMediaStreamPropertiesAsync(mediaStreamType,
                        (IMediaEncodingProperties)format.Properties);
                    _log.LogInformation("Successfully set video format properties for {MediaStreamType}: {FormatName}",
                        mediaStreamType, format);
                }
            });

            return SetSourceFormatResult.Success;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Failed to set video format properties");
            }
            else
            {
                _log.LogWarning("Failed to set video format properties, MediaCapture is not initialized");
            }

            PopulateLastError(e);
            return SetSourceFormatResult.UnknownError;
        }
    }

    /// <summary>
    /// Returns true once recording has started; Status then moves to Recording, which starts the
    /// size timer.
    /// </summary>
    public Task<bool> StartVideoRecordingAsync(RecordingInfoModel format, IFileInfo file)
    {
        return RunOnUiAsync(() => StartVideoRecordingAsyncCore(format, file));
    }

    private async Task<bool> StartVideoRecordingAsyncCore(RecordingInfoModel format, IFileInfo file)
    {
        try
        {
            _log.LogDebug("Starting video recording");
            _lastError = default;
            // Thrown inside the try, so a second start becomes a false result; the catch then
            // keeps _mediaRecordingFile because _isRecording is still true, leaving the running
            // recording intact.
            if (_isRecording)
            {
                throw new InvalidOperationException("Recording is already started");
            }

            var recordProfile = format.GetMediaEncodingProfile();
            _log.LogInformation("Encoding with: {Profile}", RecordingInfoModel.ProfileToString(recordProfile));

            // Set any encoder properties requested by the format model
            var additionalProperties = format.GetAdditionalEncoderProperties();
            // Each requested encoder property is applied to every video stream that has a frame
            // source; for example, two properties on a camera with preview and record streams give
            // four SetEncoderProperty calls.
            foreach (var property in additionalProperties)
            {
                await ForEachVideoStreamAsync(mediaStreamProperty =>
                {
                    _mediaCapture.SetEncoderProperty(mediaStreamProperty, property.Key, property.Value);
                    return Task.CompletedTask;
                });
                _log.LogInformation("Set encoder property: {PropertyName} {PropertyValue}",
                    property.Key.MapGuidAttributeToString(), property.Value);
            }

            // Stored before recording starts so that the size timer, created by the status change
            // in the finally block, has a file to poll.
            _mediaRecordingFile = file;

            // Converts the abstract file into a StorageFile because StartRecordToStorageFileAsync
            // takes one.
            var storageFile = await _mediaRecordingFile.GetStorageFileAsync(_fileSystem.Helpers);
            await _mediaCapture.StartRecordToStorageFileAsync(recordProfile, storageFile);
            _lastError.ThrowOnFailure(); // MF_E_INVALIDINDEX might be raised here, but should be ignored
            _isRecording = true;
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
                _log.LogWarning("Starting video recording failed, MediaCapture is not initialized");
            }

            PopulateLastError(e);
            // Clears the file only when no recording is running, so a rejected second start does
            // not drop the active recording's file.
            if (!_isRecording)
            {
                _mediaRecordingFile = null;
            }

            return false;
        }
        finally
        {
            // Runs on success and on failure, so Status reflects either the new recording or any
            // error PopulateLastError stored.
            RaiseStatusChanged();
        }
    }

    public Task<IFileInfo?> FinishVideoRecordingAsync()
    {
        return RunOnUiAsync(FinishVideoRecordingAsyncCore);
    }

    /// <summary>
    /// Returns the recorded file on success and null on failure; either way the recording state is
    /// reset.
    /// </summary>
    private async Task<IFileInfo?> FinishVideoRecordingAsyncCore()
    {
        try
        {
            _log.LogDebug("Finishing video recording");
            _lastError = default;
            // Both must be set; a call made without a started recording becomes a null result
            // rather than an exception.
            if (!_isRecording || _mediaRecordingFile is null)
            {
                throw new InvalidOperationException("Recording was not started yet");
            }

            await _mediaCapture.StopRecordAsync();
            _lastError.ThrowOnFailure(); // MF_E_INVALIDINDEX might be raised here, but should be ignored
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
                _log.LogWarning("Finishing video recording failed, MediaCapture is not initialized");
            }

            PopulateLastError(e);
            return null;
        }
        finally
        {
            // Cleared before RaiseStatusChanged so that GetStatus no longer sees a recording and
            // the size timer is disposed.
            _mediaRecordingFile = null;
            _isRecording = false;
            RaiseStatusChanged(); // triggered here always to make Recording -> Initialized work always, even in case of errors
        }
    }

    public Task<IMediaCaptureService.SnapshotData?> CaptureSnapshotAsync(RecordingInfoModel format)
    {
        return RunOnUiAsync(() => CaptureSnapshotAsyncCore(format));
    }

    /// <summary>
    /// Returns the captured photo wrapped in snapshot data, or null on failure; SaveSnapshotAsync
    /// later writes it to a file.
    /// </summary>
    private async Task<IMediaCaptureService.SnapshotData?> CaptureSnapshotAsyncCore(
        RecordingInfoModel format)
    {
        try
        {
            _lastError = default;

            // Choose the pixel format of the photo stream before capturing the snapshot
            var photoFormat = ((VideoEncodingProperties)_mediaCapture.VideoDeviceController
                    .GetMediaStreamProperties(MediaStreamType.Photo)).GetSubtype() switch
            {
                VideoSubtype.NV12 => MediaPixelFormat.Nv12,
                VideoSubtype.P010 => MediaPixelFormat.P010,
                VideoSubtype.MJPG => MediaPixelFormat.Bgra8,
                VideoSubtype.H264 => MediaPixelFormat.Bgra8,
                _ => MediaPixelFormat.Nv12
            };

            // In the photoFormat chosen above, MJPG and H264 photo streams are captured as Bgra8,
            // NV12 and P010 keep their own layout, and any other subtype falls back to Nv12; a
            // photo stream whose properties are not video encoding properties throws
            // InvalidCastException and yields null.
            var imageEncoding = format.GetImageEncodingProfile(photoFormat);

            // Prepare, capture and finish run in sequence; FinishAsync releases the low-lag
            // capture before _lastError is checked, so any code stored from a Failed event during
            // the three steps fails the snapshot.
            var lowLagPhotoCapture = await _mediaCapture.PrepareLowLagPhotoCaptureAsync(imageEncoding);
            var photo = await lowLagPhotoCapture.CaptureAsync();
            await lowLagPhotoCapture.FinishAsync();

            _lastError.ThrowOnFailure(); // MF_E_INVALIDINDEX might be raised here, but should be ignored
            _log.LogInformation("Snapshot successfully captured");

            var snapshotData = new IMediaCaptureService.SnapshotData
            {
                CapturedPhoto = photo
            };
            return snapshotData;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Snapshot capture failed");
            }
            else
            {
                _log.LogWarning("Snapshot capture failed, MediaCapture is not initialized");
            }

            PopulateLastError(e);
            return default;
        }
    }

    /// <summary>
    /// Encodes the captured frame as PNG into the given file; it runs on the calling thread and
    /// returns false on any failure.
    /// </summary>
    public async Task<bool> SaveSnapshotAsync(IMediaCaptureService.SnapshotData snapshotData, IFileInfo file)
    {
        try
        {
            _log.LogDebug("Starting to save a snapshot");

            var storageFile = await file.GetStorageFileAsync(_fileSystem.Helpers);

            // Checked after the storage file is obtained, so a null photo fails without opening
            // the file.
            if (snapshotData.CapturedPhoto == null)
            {
                throw new InvalidOperationException("No captured photo to save");
            }

            var photo = snapshotData.CapturedPhoto;

            // The using blocks dispose the photo's thumbnail and frame together with the stream,
            // even if encoding throws, so their lifetime ends with this save.
            using (var stream = await storageFile.OpenAsync(FileAccessMode.ReadWrite))
            using (photo.Thumbnail)
            using (photo.Frame)
            {
                var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);

                // Need to convert to a format supported by PNG encoder
                var convertedFormat = photo.Frame.SoftwareBitmap.BitmapPixelFormat switch
                {
                    BitmapPixelFormat.Nv12 => BitmapPixelFormat.Bgra8,
                    BitmapPixelFormat.Yuy2 => BitmapPixelFormat.Bgra8,
                    BitmapPixelFormat.Rgba8 => BitmapPixelFormat.Bgra8,
                    BitmapPixelFormat.Bgra8 => BitmapPixelFormat.Bgra8,
                    _ => BitmapPixelFormat.Rgba16
                };
                // PNG output needs an RGB layout: Nv12, Yuy2, Rgba8 and Bgra8 become Bgra8, while
                // any other format, such as P010, becomes Rgba16.
                using var converted =
                    SoftwareBitmap.Convert(photo.Frame.SoftwareBitmap, convertedFormat, BitmapAlphaMode.Straight);

                encoder.SetSoftwareBitmap(converted);
                await encoder.FlushAsync();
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

    /// <summary>
    /// Adds the effect to every video stream that has a frame source; a failure on a later stream
    /// leaves the effect on earlier ones and returns false.
    /// </summary>
    public Task<bool> AddVideoEffectAsync(IVideoEffectDefinition effectDefinition)
    {
        return RunOnUiAsync(() => AddVideoEffectAsyncCore(effectDefinition));
    }

    /// <summary>
    /// Unlike format and recording calls, failures here are logged but not stored through
    /// PopulateLastError, so they do not change Status.
    /// </summary>
    private async Task<bool> AddVideoEffectAsyncCore(IVideoEffectDefinition effectDefinition)
    {
        try
        {
            await ForEachVideoStreamAsync(async mediaStreamType =>
            {
                _log.LogDebug("Starting to add video effect '{ClassId}' for {MediaStreamType}",
                    effectDefinition.ActivatableClassId, mediaStreamType);
                await _mediaCapture.AddVideoEffectAsync(effectDefinition, mediaStreamType);
                _log.LogInformation("Successfully added video effect '{ClassId}' for {MediaStreamType}",
                    effectDefinition.ActivatableClassId, mediaStreamType);
            });

            return true;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Adding video effect failed");
            }
            else
            {
                _log.LogWarning("Adding video effect failed, MediaCapture is not initialized");
            }

            return false;
        }
    }

    public Task<bool> AddAudioEffectAsync(IAudioEffectDefinition effectDefinition)
    {
        return RunOnUiAsync(() => AddAudioEffectAsyncCore(effectDefinition));
    }

    /// <summary>
    /// Same error handling as AddVideoEffectAsyncCore: failures are logged and returned as false
    /// without touching _lastError.
    /// </summary>
    private async Task<bool> AddAudioEffectAsyncCore(IAudioEffectDefinition effectDefinition)
    {
        try
        {
            _log.LogDebug("Starting to add audio effect {ClassId}", effectDefinition.ActivatableClassId);
            await _mediaCapture.AddAudioEffectAsync(effectDefinition);
            _log.LogInformation("Successfully added audio effect {ClassId}", effectDefinition.ActivatableClassId);
            return true;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Adding audio effect failed");
            }
            else
            {
                _log.LogWarning("Adding audio effect failed, MediaCapture is not initialized");
            }

            return false;
        }
    }

    public Task<bool> ClearAudioEffectsAsync()
    {
        return RunOnUiAsync(ClearAudioEffectsAsyncCore);
    }

    private async Task<bool> ClearAudioEffectsAsyncCore()
    {
        try
        {
            _log.LogDebug("Starting to clear audio effects");
            await _mediaCapture.ClearEffectsAsync(MediaStreamType.Audio);
            _log.LogInformation("Successfully cleared audio effects");
            return true;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Clearing audio effects failed");
            }
            else
            {
                _log.LogWarning("Clearing audio effects failed, MediaCapture is not initialized");
            }

            return false;
        }
    }

    public Task<bool> ClearVideoEffectsAsync()
    {
        return RunOnUiAsync(ClearVideoEffectsAsyncCore);
    }

    /// <summary>
    /// Clears effects per video stream in preview, record, photo order, and stops at the first
    /// failure.
    /// </summary>
    private async Task<bool> ClearVideoEffectsAsyncCore()
    {
        try
        {
            await ForEachVideoStreamAsync(async mediaStreamType =>
            {
                _log.LogDebug("Starting to clear video effects for {MediaStreamType}", mediaStreamType);
                await _mediaCapture.ClearEffectsAsync(mediaStreamType);
                _log.LogInformation("Successfully cleared video effects for {MediaStreamType}", mediaStreamType);
            });
            return true;
        }
        catch (Exception e)
        {
            if (IsInitialized)
            {
                _log.LogError(e, "Clearing video effects failed");
            }
            else
            {
                _log.LogWarning("Clearing video effects failed, MediaCapture is not initialized");
            }

            return false;
        }
    }

    /// <summary>
    /// Converts the event's code to an HRESULT so it passes the same filtering as exception codes;
    /// this can fire during any awaited MediaCapture call.
    /// </summary>
    private void OnMediaCaptureFailed(Windows.Media.Capture.MediaCapture sender,
        MediaCaptureFailedEventArgs errorEventArgs)
    {
        PopulateLastError((HRESULT)errorEventArgs.Code, errorEventArgs.Message);
    }

    /// <summary>
    /// Only reports TimeExceeded; stopping the recording is left to the event's subscribers.
    /// </summary>
    private void OnRecordLimitationExceeded(Windows.Media.Capture.MediaCapture sender)
    {
        _log.LogWarning("Record limitation exceeded, recording has to be finished now");
        EventOccurred?.Invoke(this, MediaCaptureEvent.TimeExceeded);
    }

    /// <summary>
    /// The args are not inspected, so every change in exclusive control is forwarded as
    /// InUseByOtherAppChanged; the handler is attached only after a successful initialization.
    /// </summary>
    private void
        OnCaptureDeviceExclusiveControlStatusChanged(Windows.Media.Capture.MediaCapture sender,
            MediaCaptureDeviceExclusiveControlStatusChangedEventArgs args)
    {
        _log.LogInformation("App can now receive exclusive device control, so can re-initialize");
        EventOccurred?.Invoke(this, MediaCaptureEvent.InUseByOtherAppChanged);
    }

    /// <summary>
    /// Recomputes Status because GetStatus maps the camera stream state, for example Shutdown, to
    /// NotInitialized.
    /// </summary>
    private void OnCameraStateChanged(Windows.Media.Capture.MediaCapture sender, object args)
    {
        _log.LogDebug("CameraStreamState changed: {CameraStreamState}", _mediaCapture.CameraStreamState);
        RaiseStatusChanged();
    }

    /// <summary>
    /// Returns the first frame source of the given stream type in dictionary order, or null when
    /// there is none, including before initialization.
    /// </summary>
    private MediaFrameSource? GetFrameSource(MediaStreamType type)
    {
        return _mediaCapture.FrameSources.Select(kvp => kvp.Value).FirstOrDefault(s => s.Info.MediaStreamType == type);
    }

    private MediaFrameSource? GetVideoFrameSource()
    {
        return GetFrameSource(MediaStreamType.VideoPreview) ?? GetFrameSource(MediaStreamType.VideoRecord);
    }

    /// <summary>
    /// Visits the preview, record and photo streams one after another in that fixed order, skipping
    /// types without a frame source; an exception from action stops the loop and propagates.
    /// </summary>
    private async Task ForEachVideoStreamAsync(Func<MediaStreamType, Task> action)
    {
        if (GetFrameSource(MediaStreamType.VideoPreview) is not null)
        {
            await action(MediaStreamType.VideoPreview);
        }

        if (GetFrameSource(MediaStreamType.VideoRecord) is not null)
        {
            await action(MediaStreamType.VideoRecord);
        }

        if (GetFrameSource(MediaStreamType.Photo) is not null)
        {
            await action(MediaStreamType.Photo);
        }
    }

    /// <summary>
    /// Uses the exception's HResult so that thrown errors get the same filtering as Failed-event
    /// codes.
    /// </summary>
    private bool PopulateLastError(Exception exception)
    {
        return PopulateLastError((HRESULT)exception.HResult, exception.Message);
    }

    /// <summary>
    /// Returns true only when the error was stored and may change Status; the two filtered codes
    /// return false and leave _lastError untouched.
    /// </summary>
    private bool PopulateLastError(HRESULT hresult, string message)
    {
        if (hresult == HRESULT.MF_E_INVALIDINDEX)
        {
            _log.LogDebug("Ignoring MediaCapture MF_E_INVALIDINDEX warning");
            return false;
        }

        // HRESULT_FROM_WIN32 puts the Win32 code in the Win32 facility, so ERROR_DISK_FULL, 112,
        // becomes 0x80070070; disk full is reported as an event rather than stored as an error, so
        // Status is unaffected.
        if (hresult == PInvoke.HRESULT_FROM_WIN32(WIN32_ERROR.ERROR_DISK_FULL))
        {
            _log.LogWarning("Disk is full, recording has to be finished now");
            EventOccurred?.Invoke(this, MediaCaptureEvent.DiskSpaceFull);
            return false;
        }

        // Stored before RaiseStatusChanged so that GetStatus can classify it; it stays until the
        // next operation resets _lastError.
        _lastError = hresult;
        _lastErrorDetails = new MediaCaptureErrorDetails(hresult.Value, message);
        RaiseStatusChanged();

        _log.LogWarning("MediaCapture returned error: {ErrorHResult} {ErrorMessage}", hresult, message);
        return true;
    }

    /// <summary>
    /// Checks in priority order: an active recording, then a failure status classified from
    /// _lastError, then the camera stream state; a recording is reported even while an error is
    /// pending.
    /// </summary>
    private MediaCaptureStatus GetStatus()
    {
        if (_isInitialized && _isRecording)
        {
            return MediaCaptureStatus.Recording;
        }

        if (MediaCaptureStatusClassifier.GetFailureStatus(_lastError) is { } nonRecoverableStatus)
        {
            return nonRecoverableStatus;
        }

        // Each of these three stream states yields Initialized after initialization and
        // NotInitialized before it; any other state, such as Shutdown, yields NotInitialized.
        return _mediaCapture.CameraStreamState switch
        {
            CameraStreamState.NotStreaming => _isInitialized ? MediaCaptureStatus.Initialized : MediaCaptureStatus.NotInitialized,
            CameraStreamState.Streaming => _isInitialized ? MediaCaptureStatus.Initialized : MediaCaptureStatus.NotInitialized,
            CameraStreamState.BlockedForPrivacy => _isInitialized ? MediaCaptureStatus.Initialized : MediaCaptureStatus.NotInitialized,
            _ => MediaCaptureStatus.NotInitialized
        };
    }

    /// <summary>
    /// Recomputes Status and, on a change, updates the recording bookkeeping before notifying; an
    /// unchanged status returns early, so the timer is never recreated in the middle of a
    /// recording.
    /// </summary>
    private void RaiseStatusChanged()
    {
        MediaCaptureStatus newStatus = GetStatus();

        if (newStatus == Status)
        {
            // Status did not change
            return;
        }

        // A zero due time makes the first size refresh happen immediately, then once per second.
        if (newStatus == MediaCaptureStatus.Recording)
        {
            // Recording started -> we need to get regular updates of the file size
            _fileSizeRefreshTimer?.Dispose();
            _fileSizeRefreshTimer = _timeProvider.CreateTimer(
                OnRecordingTimerTick,
                null,
                TimeSpan.Zero,
                TimeSpan.FromSeconds(1));
            _recordingStartTimestamp = _timeProvider.GetTimestamp();
        }
        else
        {
            // Recording stopped
            _fileSizeRefreshTimer?.Dispose();
            // Any status other than Recording lands here, so a move between two non-recording
            // states also resets the size and duration.
            _fileSizeRefreshTimer = null;
            _recordingStartTimestamp = null;
            RecordingSizeBytes = 0;
        }

        _log.LogDebug("MediaCapture status changed: {OldStatus} -> {NewStatus}", Status, newStatus);
        Status = newStatus;
        // Handed to the dispatcher queue rather than invoked directly; newStatus is captured so
        // each handler receives the status of this change even if Status changes again before the
        // handler runs.
        _dispatcher.TryEnqueue(() => { StatusChanged?.Invoke(this, newStatus); });
    }

    /// <summary>
    /// Called by the TimeProvider timer rather than through the dispatcher; it returns without work
    /// once the recording file has been cleared.
    /// </summary>
    private void OnRecordingTimerTick(object? state)
    {
        if (_mediaRecordingFile == null)
        {
            return;
        }

        try
        {
            _mediaRecordingFile.Refresh(); // Refresh file info to get the latest size
            // A missing file reads as zero bytes, and any exception leaves the previous size in
            // place.
            RecordingSizeBytes = _mediaRecordingFile.Exists ? _mediaRecordingFile.Length : 0;
        }
        catch
        {
            // We don't want to raise any exceptions here
        }
    }

    /// <summary>
    /// Only the first call does the work: Interlocked.Exchange swaps _isDisposed from 0 to 1, and
    /// every later call sees 1 and returns.
    /// </summary>
    public void Dispose()
    {
        if (Interlocked.Exchange(ref _isDisposed, 1) == 0)
        {
            _mediaCapture.Failed -= OnMediaCaptureFailed;
            _mediaCapture.CameraStreamStateChanged -= OnCameraStateChanged;
            _mediaCapture.CaptureDeviceExclusiveControlStatusChanged -= OnCaptureDeviceExclusiveControlStatusChanged;
            _mediaCapture.RecordLimitationExceeded -= OnRecordLimitationExceeded;

            _log.LogDebug("Disposing MediaCapture");
            _mediaCapture.Dispose();
            _log.LogDebug("Disposed MediaCapture");

            _fileSizeRefreshTimer?.Dispose();

            // Cleared without calling RaiseStatusChanged, so Status keeps its last published value
            // and no StatusChanged event is sent.
            _isInitialized = false;
        }
    }
}
