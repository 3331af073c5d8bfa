using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvoto.MFComponents.MediaCapture;
using Obvoto.Studio.Models.AudioVideoInfo;
using Obvoto.Studio.Models.VideoDevice;
using System.IO.Abstractions;
using Windows.Media;
using Windows.Media.Capture;
using Windows.Media.Effects;

namespace Obvoto.Studio.Services;

/// <summary>
/// Defines the current status of the <see cref="IMediaCaptureService"/>.
/// </summary>
internal enum MediaCaptureStatus
{
    /// <summary>
    /// Indicates that the service is not initialized.
    /// </summary>
    NotInitialized,

    /// <summary>
    /// Indicates that the service is not initialized because it tried to access a device that is busy.
    /// </summary>
    NotInitializedWithInUseByOtherAppError,

    /// <summary>
    /// Indicates that the service is not initialized because access to a device is denied.
    /// </summary>
    NotInitializedWithAccessDeniedError,


    /// <summary>
    /// Indicates that the service is not initialized with a generic error.
    /// </summary>
    NotInitializedWithGenericError,

    /// <summary>
    /// Indicates that the service is initialized.
    /// </summary>
    Initialized,

    /// <summary>
    /// Indicates that the service is recording.
    /// </summary>
    Recording
}

/// <summary>
/// Defines various events of the <see cref="IMediaCaptureService"/>.
/// </summary>
internal enum MediaCaptureEvent
{
    /// <summary>
    /// Indicates that there is no free disk space left.
    /// </summary>
    DiskSpaceFull,

    /// <summary>
    /// Indicates that the maximum recording time has been exceeded.
    /// </summary>
    TimeExceeded,

    /// <summary>
    /// Triggered when the in use by other app property changes.
    /// </summary>
    InUseByOtherAppChanged,

    /// <summary>
    /// Indicates that the HDR state of the display changed.
    /// </summary>
    DisplayHdrStateChanged,

    /// <summary>
    /// Indicates that the source format changed unexpectedly.
    /// </summary>
    SourceFormatChanged
}

/// <summary>
/// Implements a service which layers the Windows.Media.Capture.MediaCapture API and enables capturing audio and video
/// from a camera/audio device.
/// </summary>
internal interface IMediaCaptureService : IDisposable
{
    /// <summary>
    /// Gets the current status of the MediaCapture and its devices.
    /// </summary>
    MediaCaptureStatus Status { get; }

    /// <summary>
    /// Gets a value indicating whether the service is initialized.
    /// </summary>
    bool IsInitialized { get; }

    /// <summary>
    /// Gets the error details when the MediaCapture class failed.
    /// </summary>
    MediaCaptureErrorDetails LastErrorDetails { get; }

    /// <summary>
    /// Indicates whether the MediaCapture class runs in shared capture mode.
    /// </summary>
    bool IsSharedCaptureMode { get; }

    /// <summary>
    /// Indicates whether the currently selected display supports an HDR signal.
    /// </summary>
    bool IsDisplayHdr { get; }

    /// <summary>
    /// Gets the camera usage provided via the Windows Device Usage API.
    /// </summary>
    CameraUsage Usage { get; }

    /// <summary>
    ///  Gets the most recent camera usage report provided via device sensor changed events
    ///  from the UsageReportChanged event.
    /// </summary>
    CameraUsageReport LatestUsageReport { get; }

    /// <summary>
    /// Indicates whether the service can set explicit format for the source. Also known as shared mode format control.
    /// </summary>
    bool CanControlSharedModeFormat { get; }

    /// <summary>
    /// Notification of a change where another application is taking control of the
    /// video source. The handlers should resubmit IsControlledByOtherApp to see if they
    /// still have control or not.
    /// </summary>
    event EventHandler AppUsingDeviceChanged;

    /// <summary>
    /// Notification of a change where another application is taking control of the
    /// video source. The handlers should resubmit IsControlledByOtherApp to see if they
    /// still have control or not.
    /// </summary>
    event EventHandler IsControlledByOtherAppChanged;

    /// <summary>
    /// Occurs when the MediaCapture status has changed.
    /// </summary>
    event EventHandler<MediaCaptureStatus> StatusChanged;

    /// <summary>
    /// Occurs when something notable happened to the MediaCapture.
    /// </summary>
    event EventHandler<MediaCaptureEvent> EventOccurred;

    /// <summary>
    /// Event to indicate that the MediaStreamSource has changed the format it will provide vs. the one selected. This could occur 
    /// under certain circumstances when color spaces change on the output, for example. This message is re-entered Application context.
    /// </summary>
    event EventHandler<MediaCaptureSourceFormatChangedEventArgs> SourceFormatChanged;

    /// <summary>
    /// Occurs when the recording has stopped, e.g. due to a <see cref="MediaCaptureEvent.TimeExceeded"/>,
    /// <see cref="MediaCaptureEvent.DiskSpaceFull"/> or <see cref="MediaCaptureEvent.SourceFormatChanged"/> event while recording.
    /// </summary>
    event EventHandler<MediaCaptureRecordingStoppedEventArgs> RecordingStopped;

    /// <summary>
    /// Gets the duration of the video recording.
    /// </summary>
    /// <returns>The duration of the video recording or <see cref="TimeSpan.Zero"/>, if the recording is not running.</returns>
    TimeSpan RecordingDuration { get; }

    /// <summary>
    /// Gets the size of the video recording in bytes.
    /// </summary>
    /// <returns>The size of the video recording in bytes or 0, if the recording is not running.</returns>
    long RecordingSizeBytes { get; }

    /// <summary>
    /// Gets the <see cref="IPreviewController"/> which provides video preview.
    /// </summary>
    IPreviewController PreviewController { get; }

    /// <summary>
    /// Initializes the service asynchronously; the service property must be set before calling this method. The caller should set the service handle back to null when UWP application is suspended and record the state of the service so that it can 
    /// be cleanly reinitialized in case the UWP application is resumed.
    /// </summary>
    /// <param name="isBackgroundInUseRetry">Set this to true if you need to initialize from a background task after a camera was in use by another application and freed up again.</param>
    /// <returns>True on success, false otherwise.</returns>
    /// <exception cref="InvalidOperationException">Throws if <seealso cref="Device" /> have not been set before invoking this method.</exception>
    Task<bool> InitializeAsync(bool isBackgroundInUseRetry = false);

    /// <summary>
    /// Gets all supported video formats supported by the device instance. A device can only support one instance of the MediaCapture at a time.
    /// This method will deliver the supported preview formats if the preview pipline has been initialized and stream format changes have not been requested.
    /// Otherwise, it delivers the native format supported which can be equal to the desired output.
    /// </summary>
    /// <returns>A collection of supported video preview info models.</returns>
    Task<IReadOnlyList<VideoPreviewInfoModel>> GetVideoFormatsAsync();

    /// <summary>
    /// Gets the current video preview format provided to the VideoPreview display. Returns null if the preview display is not active.
    /// </summary>
    /// <returns>The current video preview in info model.</returns>
    Task<VideoPreviewInfoModel> GetCurrentVideoFormatAsync();

    /// <summary>
    /// Sets a designated preview format for the MediaStreamSource feeding the display. This is a shared mode only expeirence and will fail if operating in other capture modes.
    /// </summary>
    /// <param name="format">Format to set.</param>
    /// <returns>A task which returns true if the change was successful, otherwise false.</returns>
    Task<SetSourceFormatResult> SetVideoFormatAsync(VideoPreviewInfoModel format);

    /// <summary>
    /// Sets software tonemapping to enabled or disabled.
    /// </summary>
    /// <param name="enabled">A value which indicates whether software tonemapping should be enabled.</param>
    Task SetSoftwareTonemappingEnabledAsync(bool enabled);

    /// <summary>
    /// Sets the capture output to receive already tonemapped input.
    /// </summary>
    /// <param name="alreadyTonemapped">Indicates whether the input was already tonemapped (true) or not (false).</param>
    Task SetInputAlreadyTonemappedAsync(bool alreadyTonemapped);

    /// <summary>
    /// Start Video Recording asynchronously.
    /// </summary>
    /// <param name="format">The format of the video recording.</param>
    /// <param name="file">The file to save to. Any existing file will be overwritten.</param>
    /// <returns>True on success, false otherwise.</returns>
    /// <exception cref="InvalidOperationException">Throws if no camera is connected.</exception>
    Task<bool> StartVideoRecordingAsync(RecordingInfoModel format, IFileInfo file);

    /// <summary>
    /// Stops the Video Recording asynchronously.
    /// </summary>
    /// <returns>The finished recording file or null on error.</returns>
    Task<IFileInfo> FinishVideoRecordingAsync();

    /// <summary>
    /// Returns the captured snapshot.
    /// </summary>
    /// <param name="format">The format the Capture Photo API takes into consideration in case you want to capture a photo.</param>
    Task<SnapshotData?> CaptureSnapshotAsync(RecordingInfoModel format);

    /// <summary>
    /// Takes a snapshot of the latest frame and saves it to a file asynchronously.
    /// </summary>
    /// <param name="capturedPhoto">The captured <see cref="SnapshotData"/> to save.</param>
    /// <param name="file">The file to save the snapshot as. Any existing file will be overwritten.</param>
    Task<bool> SaveSnapshotAsync(SnapshotData capturedPhoto, IFileInfo file);

    /// <summary>
    /// Adds an <see cref="IVideoEffectDefinition"/> to the video record stream asynchronously. The effect will be applied
    /// to the video record stream for the next recording.
    /// </summary>
    /// <param name="effectDefinition">The <see cref="IVideoEffectDefinition"/> of the effect to add.</param>
    Task<bool> AddVideoEffectAsync(IVideoEffectDefinition effectDefinition);

    /// <summary>
    /// Adds an <see cref="IAudioEffectDefinition"/> to the audio record stream asynchronously. The effect will be applied
    /// to the audio record stream for the next recording.
    /// </summary>
    /// <param name="effectDefinition">The <see cref="IAudioEffectDefinition"/> of the effect to add.</param>
    Task<bool> AddAudioEffectAsync(IAudioEffectDefinition effectDefinition);

    /// <summary>
    /// Clears all audio effects from the audio record stream asynchronously.
    /// </summary>
    Task<bool> ClearAudioEffectsAsync();

    /// <summary>
    /// Clears all video effects from the video record stream asynchronously.
    /// </summary>
    Task<bool> ClearVideoEffectsAsync();

    /// <summary>
    /// Function that grabs the snapshot and stores it in a <see cref="SnapshotData"/> object and.
    /// </summary>
    public struct SnapshotData
    {
        public SnapshotData()
        {
        }

        /// <summary>
        /// Gets or sets the VideoFrame of the captured snapshot.
        /// </summary>
        public VideoFrame VideoFrame { get; set; } = null;

        /// <summary>
        /// Gets or sets the CapturedPhoto of the captured snapshot.
        /// </summary>
        public CapturedPhoto CapturedPhoto { get; set; } = null;
    }
}
