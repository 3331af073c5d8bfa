/*
 * Enumerates the audio and video states that IAudioVideoState.Status reports.
 */
namespace Obvoto.Studio.ViewModels;

public enum AudioVideoStatus
{
    /// <summary>
    /// Loading comes first, so an unset status equals Loading.
    /// </summary>
    Loading,
    InUseByOtherApp,
    StreamingDisabled,
    PlaybackError,
    UpdatingFirmware,
    GenericError,
    Streaming,
    StreamingNoInputSignal,
    StreamingAndRecording,
    PreviewOnPrompter,
}
