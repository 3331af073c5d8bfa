namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Status values that drive what the UI shows for a device session. StreamingDisabled means the
/// device is ready to stream, not blocked. Streaming and StreamingAndRecording are only used by
/// Live Link.
/// </summary>
public enum AudioVideoStatus
{
    /// <summary>
    /// Device not initialized yet.
    /// </summary>
    Loading,

    /// <summary>
    /// Occurs when a different app has taken control over the current webcam or capture card.
    /// </summary>
    InUseByOtherApp,

    /// <summary>
    /// Device is initialized and can stream.
    /// </summary>
    StreamingDisabled,

    /// <summary>
    /// Video player failed to load video.
    /// </summary>
    PlaybackError,

    /// <summary>
    /// Firmware update is still running and device is not available.
    /// </summary>
    UpdatingFirmware,

    /// <summary>
    /// Occurs if we were not able to find or load a video device.
    /// </summary>
    GenericError,

    /// <summary>
    /// Video is streaming - only used by Live Link.
    /// </summary>
    Streaming,

    /// <summary>
    /// For capture card, we have started streaming to a device that does not have any input signal.
    /// </summary>
    StreamingNoInputSignal,

    /// <summary>
    /// Video is streaming-AND-recording - only used by Live Link.
    /// </summary>
    StreamingAndRecording,

    /// <summary>
    /// Device is in use for preview on teleprompter.
    /// </summary>
    PreviewOnPrompter
}
