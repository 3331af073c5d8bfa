/*
 * Carries two video formats to subscribers when a capture source's format changes: the device's
 * native format and the output format, both read-only.
 */
using Obvoto.Studio.Models.AudioVideoInfo;

namespace Obvoto.Studio.Services;

internal sealed class MediaCaptureSourceFormatChangedEventArgs : EventArgs
{
    public MediaCaptureSourceFormatChangedEventArgs(VideoPreviewInfoModel nativeFormat, VideoPreviewInfoModel outputFormat)
    {
        NativeFormat = nativeFormat;
        OutputFormat = outputFormat;
    }

    public VideoPreviewInfoModel NativeFormat { get; }
    public VideoPreviewInfoModel OutputFormat { get; }
}
