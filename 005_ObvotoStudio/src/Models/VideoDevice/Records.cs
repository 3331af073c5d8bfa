using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Models;
using Obvoto.Studio.DataTypes;
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
///     Represents the capabilities and settings of a video capture device.
/// </summary>
/// <param name="DeviceSupportCapabilities">The support capabilities of the device.</param>
/// <param name="PreferredColorSpaces">The preferred color spaces of the device.</param>
/// <param name="SupportedCaptureFormats">The supported capture formats of the device.</param>
/// <param name="SupportsDriverUpdates">Indicates whether the device supports driver updates.</param>
/// <param name="IsVideoScalerEnabled">Indicates whether the video scaler is enabled.</param>
/// <param name="SupportsPassthroughMonitorFunctions">Indicates whether the device supports passthrough monitor functions.</param>
/// <param name="ConnectionStatus">The connection status of the device.</param>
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
    ///     Gets a <see cref="VideoDeviceCapabilities" /> instance representing no device capabilities.
    /// </summary>
    public static VideoDeviceCapabilities None => new(DeviceSupportCapabilities.None,
       Array.Empty<EGAVDS_PREFERRED_COLOR_SPACE>(), Array.Empty<CaptureFormat>(), false, false,
       false, BusConnectionStatus.Unknown);

    /// <summary>
    /// Only YUY2 modes count, ranked by height and then frame rate; width is not compared. With no
    /// YUY2 mode, FirstOrDefault yields the default value.
    /// </summary>
    public VideoFormat MaxCaptureResolution => SupportedCaptureFormats.Where(f => f.Subtype == VideoSubtype.YUY2)
       .OrderByDescending(f => f.Height).ThenByDescending(f => f.Framerate).Select(f => f.ToVideoFormat()).FirstOrDefault();

    /// <summary>
    /// Returns every P010 mode in the supported order, unranked and unfiltered, and an empty list
    /// when there are none.
    /// </summary>
    public IReadOnlyList<VideoFormat> MaxHdrCaptureFormats => SupportedCaptureFormats
       .Where(f => f.Subtype == VideoSubtype.P010)
       .Select(f => f.ToVideoFormat())
       .ToList();

    /// <summary>
    /// Selects the P010 capture format with the highest resolution whose framerate >= the requested
    /// framerate. Ties are broken by framerate (highest framerate wins).
    /// If no P010 mode meets the requested framerate, returns the one with the highest framerate
    /// (ties broken by resolution). Returns default if no P010 modes are available.
    /// </summary>
    /// <param name="inputFramerate">Incoming signal framerate.</param>
    /// <returns>The best matching P010 capture format, or default if none exist.</returns>
    public VideoFormat GetMaxHdrCaptureFormatForFramerate(decimal inputFramerate)
    {
        // Materialized once because the list is counted, filtered and possibly searched again for
        // the fallback.
        var videoFormats = SupportedCaptureFormats
            .Where(f => f.Subtype == VideoSubtype.P010)
            .ToList();

        // This early return also guarantees the First() in the fallback always has an element.
        if (videoFormats.Count == 0)
        {
            return default;
        }

        // The decimal rate is converted to Fraction for comparison. For example, with input 59.94
        // and modes 2160p30 and 1080p60, 2160p30 is below the rate, so 1080p60 wins.
        var foundCaptureFormat = videoFormats
            .Where(f => f.Framerate >= (Fraction)inputFramerate)
            .OrderByDescending(f => f.Height)
            .ThenByDescending(f => f.Framerate)
            .FirstOrDefault();

        // FirstOrDefault yields default when no mode reaches the input rate.
        if (foundCaptureFormat == default)
        {
            // The fallback ranks frame rate before height. For example, with input 120 and modes
            // 2160p30 and 1080p60, it picks 1080p60.
            foundCaptureFormat = videoFormats
                .OrderByDescending(f => f.Framerate)
                .ThenByDescending(f => f.Height)
                .First();
        }

        return foundCaptureFormat.ToVideoFormat();
    }
}

/// <summary>
///     Represents the support capabilities and settings of a video capture device.
/// </summary>
/// <param name="IsColorRangeSupported">Indicates whether color range settings are supported.</param>
/// <param name="IsAudioInputSelectionSupported">Indicates whether Audio source selection supported.</param>
/// <param name="IsEDIDModeSupported">Indicates whether EDID settings are supported.</param>
/// <param name="IsHDRTonemappingSupported">Indicates whether HDR tonemapping is supported.</param>
/// <param name="IsVideoScalerSupported">Indicates whether scaler is supported.</param>
internal record DeviceSupportCapabilities(
    bool IsColorRangeSupported,
    bool IsAudioInputSelectionSupported,
    bool IsEDIDModeSupported,
    bool IsHDRTonemappingSupported,
    bool IsVideoScalerSupported)
{
    /// <summary>
    ///     Gets a <see cref="DeviceSupportCapabilities" /> instance representing no device capabilities.
    /// </summary>
    public static DeviceSupportCapabilities None => new(false, false, false, false, false);
}
