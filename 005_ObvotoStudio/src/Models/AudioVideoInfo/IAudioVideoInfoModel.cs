using System;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models.VideoDevice;
using System.Collections.Generic;

namespace Obvoto.Studio.Models.AudioVideoInfo;

/// <summary>
/// Defines an abstraction for an audio and video info model which provides video
/// properties (preview format and recording format).
/// </summary>
internal interface IAudioVideoInfoModel
{
    /// <summary>
    /// Gets the audio and video format information used for the video preview (format to be
    /// streamed).
    /// </summary>
    VideoPreviewInfoModel VideoPreviewInfo { get; }

    /// <summary>
    /// Gets the audio and video format information used for the video recording.
    /// </summary>
    RecordingInfoModel RecordingInfo { get; }

    /// <summary>
    /// Occurs when the info model has changed.
    /// </summary>
    event EventHandler InfoChanged;

    /// <summary>
    /// Gets a collection of available video preview formats.
    /// </summary>
    IReadOnlyList<VideoPreviewInfoModel> AvailableVideoPreviewFormats { get; }

    /// <summary>
    /// Gets the video device capabilities model which provides useful information about the capture device's
    /// capabilities.
    /// </summary>
    VideoDeviceCapabilities? VideoDeviceCapabilities { get; }

    /// <summary>
    /// Gets the input signal model which provides information about the current input signal.
    /// </summary>
    InputSignalStatusModel? InputSignalStatus { get; }

    /// <summary>
    /// Gets the output signal status model which provides information about the current output signal status.
    /// </summary>
    OutputSignalStatusModel? OutputSignalStatus { get; }

    /// <summary>
    /// Gets a boolean flag that indicates whether the passthrough monitor data is currently streamed.
    /// </summary>
    bool IsStreaming { get; }

    /// <summary>
    /// Gets the device id the preview belongs to.
    /// </summary>
    string DeviceId { get; }

    /// <summary>
    /// Gets the appropriate video preview format info model based on the <see cref="VideoDeviceCapabilities"/> and a
    /// corresponding color space.
    /// </summary>
    /// <returns>The preview info model.</returns>
    VideoPreviewInfoModel GetBestAvailablePreviewInfo();

    /// <summary>
    /// Gets a collection of camera output resolutions for camera UI to show as selectable options.
    /// </summary>
    IReadOnlyList<VideoFormat> GetSelectableCameraFormats();

    /// <summary>
    /// Overrides all video preview formats.
    /// </summary>
    /// <param name="formats">The new supported formats.</param>
    /// <param name="refresh">Determines whether to send the changed event.</param>
    void SetAvailableVideoPreviewFormats(IReadOnlyList<VideoPreviewInfoModel> formats, bool refresh = true);

    /// <summary>
    /// Overrides the video device capabilities.
    /// </summary>
    /// <param name="capabilities">The new capabilities.</param>
    /// <param name="refresh">Determines whether to send the changed event.</param>
    void SetVideoDeviceCapabilities(VideoDeviceCapabilities capabilities, bool refresh = true);

    /// <summary>
    /// Overrides the input signal status.
    /// </summary>
    /// <param name="status">The new status.</param>
    /// <param name="refresh">Determines whether to send the changed event.</param>
    void SetInputSignalStatus(InputSignalStatusModel? status, bool refresh = true);

    /// <summary>
    /// Overrides the output signal status.
    /// </summary>
    /// <param name="status">The new status.</param>
    /// <param name="refresh">Determines whether to send the changed event.</param>
    void SetOutputSignalStatus(OutputSignalStatusModel? status, bool refresh = true);

    /// <summary>
    /// Overrides the streaming status.
    /// </summary>
    /// <param name="isStreaming">The new streaming status.</param>
    /// <param name="refresh">Determines whether to send the changed event.</param>
    void SetIsStreaming(bool isStreaming, bool refresh = true);

    /// <summary>
    /// Caps the frame rate at which HDR is recorded; <see langword="null"/> lifts the cap.
    /// </summary>
    void SetHdrFramerateLimit(Fraction? limit, bool refresh = true);

    /// <summary>
    /// Refreshes the entire info model.
    /// </summary>
    void Refresh();

    /// <summary>
    /// Overrides the video preview info from outside the framework, e.g. after changing the preview resolution.
    /// </summary>
    /// <param name="format">The video preview info to set.</param>
    /// <param name="forcePreviewFormatForRecording">Determines whether to force the recording format to use the
    /// currently active preview format.</param>
    void OverrideVideoPreviewFormat(VideoPreviewInfoModel format, bool forcePreviewFormatForRecording);

    /// <summary>
    /// Synchronizes the video preview info.
    /// </summary>
    /// <param name="format">The video preview info to set.</param>
    /// <param name="forcePreviewFormatForRecording">Determines whether to force the recording format to use the
    /// currently active preview format.</param>
    void SynchronizeVideoPreviewFormat(VideoPreviewInfoModel format, bool forcePreviewFormatForRecording);
}
