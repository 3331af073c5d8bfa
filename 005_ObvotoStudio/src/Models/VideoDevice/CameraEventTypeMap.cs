using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Which device events are camera specific.
/// </summary>
internal static class CameraEventTypeMap
{
    /// <summary>
    /// Whether the event reports that a camera is ready to take control commands.
    /// </summary>
    public static bool IsCameraDeviceReadyEvent(EGAVDS_EVENT_TYPE eventType)
        => eventType == EGAVDS_EVENT_TYPE.EGAVDS_EVENT_TYPE_CAMERA_DEVICE_READY;
}
