using Obvoto.BaseClasses.Core.Helper;
using Obvoto.Studio.DataTypes;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Which formats the camera's HDR pipeline can handle, per device model.
/// </summary>
internal static class CameraHdrCapabilities
{
    private static readonly Fraction ThirtyFps = new(30, 1);
    private static readonly Fraction SixtyFps = new(60, 1);

    /// <summary>
    /// The highest framerate HDR output is offered at, or null when the device has no such
    /// limit.
    /// </summary>
    public static Fraction? GetHdrMaxFramerate(EGAVDS_OBVOTO_DEVICE_TYPE? deviceType)
    {
        // Null and unlisted device types have no ceiling. Callers then skip the framerate filter.
        switch (deviceType)
        {
            case EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMERA_CLCAM4KH:
                return SixtyFps;
            case EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMERA_CLCAM4KC:
            case EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMERA_CLCAM4KH30:
            case EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_CAMERA_CLCAM4KA:
                return ThirtyFps;
            default:
                return null;
        }
    }

    /// <summary>
    /// Whether the given format is reachable in HDR on this device: at or below the device's HDR
    /// ceiling.
    /// </summary>
    public static bool IsHdrCapable(VideoFormat format, Fraction hdrMaxFramerate) =>
        format.Framerate <= hdrMaxFramerate;
}
