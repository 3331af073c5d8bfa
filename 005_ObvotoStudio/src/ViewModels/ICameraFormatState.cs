using Obvoto.BaseClasses.Core.AppInfo;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Adds other-app usage details to the audio/video state. IsVideoInUseByOtherApp covers a stream
/// that failed to start; the badge covers another app joining an active stream.
/// </summary>
interface ICameraFormatState : IAudioVideoState
{
    /// <summary>
    /// If the user selects to stream a video, which is in use by another app (and even restricted), stream could not been initialized.
    /// </summary>
    public bool IsVideoInUseByOtherApp { get; }

    /// <summary>
    /// If we stream a video, and another app joins - can show badge in the bottom left corner.
    /// </summary>
    bool IsInUseByOtherAppBadgeVisible { get; }

    /// <summary>
    /// Currently app using the video device.
    /// </summary>
    AppInfo? AppUsingVideoDevice { get; }

    /// <summary>
    /// Device name being used, if streaming.
    /// </summary>
    string VideoDeviceName { get; }

}
