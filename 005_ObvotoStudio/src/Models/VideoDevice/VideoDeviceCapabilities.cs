/*
 * Describes what a video capture device supports as immutable records, and derives preferred
 * capture formats from its list of supported formats. MaxCaptureResolution ranks YUY2 formats,
 * while GetMaxHdrCaptureFormatForFramerate ranks P010 formats against a requested framerate. Both
 * return the default VideoFormat when no format matches. The None properties build empty or
 * all-false instances.
 */
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Models;
using Obvoto.Studio.DataTypes;

namespace Obvoto.Studio.Models.VideoDevice;

internal record VideoDeviceCapabilities(
    DeviceSupportCapabilities DeviceSupportCapabilities,
    IReadOnlyList<EGAVDS_PREFERRED_COLOR_SPACE> PreferredColorSpaces,
    CaptureFormat[] SupportedCaptureFormats,
    bool SupportsDriverUpdates,
    bool IsVideoScalerEnabled,
    bool SupportsPassthroughMonitorFunctions,
    BusConnectionStatus ConnectionStatus)
{
    /// <summary>
    /// Builds a new instance on each read, and its empty format arrays make the derived format
    /// members return default.
    /// </summary>
    public static VideoDeviceCapabilities None => new(
        DeviceSupportCapabilities.None,
        [],
        [],
        SupportsDriverUpdates: false,
        IsVideoScalerEnabled: false,
        SupportsPassthroughMonitorFunctions: false,
        BusConnectionStatus.Unknown);

    /// <summary>
    /// Height outranks framerate, so among YUY2 1080p30, 1080p60 and 720p120 this returns 1080p60.
    /// </summary>
    public VideoFormat MaxCaptureResolution =>
        SupportedCaptureFormats
            .Where(f => f.Subtype == VideoSubtype.YUY2)
            .OrderByDescending(f => f.Height)
            .ThenByDescending(f => f.Framerate)
            .Select(f => f.ToVideoFormat())
            .FirstOrDefault();

    /// <summary>
    /// Lists every P010 format, in device order, without ranking.
    /// </summary>
    public IReadOnlyList<VideoFormat> MaxHdrCaptureFormats =>
        SupportedCaptureFormats
            .Where(f => f.Subtype == VideoSubtype.P010)
            .Select(f => f.ToVideoFormat())
            .ToList();

    /// <summary>
    /// Keeps the P010 formats at or above the requested rate and takes the tallest, then the
    /// fastest. With input 60 and formats 2160p30 and 1080p60, only 1080p60 passes and is returned.
    /// </summary>
    public VideoFormat GetMaxHdrCaptureFormatForFramerate(decimal inputFramerate)
    {
        var hdrFormats = SupportedCaptureFormats
            .Where(f => f.Subtype == VideoSubtype.P010)
            .ToList();

        if (hdrFormats.Count == 0)
        {
            // With no P010 formats the result is the default VideoFormat, the same as
            // MaxCaptureResolution on empty input.
            return default;
        }

        var filteredFormats = hdrFormats
            .Where(f => f.Framerate >= (Fraction)inputFramerate)
            .OrderByDescending(f => f.Height)
            .ThenByDescending(f => f.Framerate);

        var desiredFormat = filteredFormats.FirstOrDefault();
        // No format reaches the requested rate, so the result falls back to the fastest P010
        // format, with ties broken by height. With input 120 and the formats above, this gives
        // 1080p60. First cannot throw here because the list was checked for being non-empty above.
        if (desiredFormat == default)
        {
            desiredFormat = hdrFormats
                .OrderByDescending(f => f.Framerate)
                .ThenByDescending(f => f.Height)
                .First();
        }

        return desiredFormat.ToVideoFormat();
    }
}

internal record DeviceSupportCapabilities(bool IsColorRangeSupported, bool IsAudioInputSelectionSupported, bool IsEDIDModeSupported, bool IsHDRTonemappingSupported)
{
    public static DeviceSupportCapabilities None => new(false, false, false, false);
}
