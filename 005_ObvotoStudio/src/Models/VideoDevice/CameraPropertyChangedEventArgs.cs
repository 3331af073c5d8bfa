using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// A per-device change event about a UVC property, together with the raw event type it
/// arrived with.
/// </summary>
internal sealed class CameraPropertyChangedEventArgs(
    EGAVDS_EVENT_TYPE eventType,
    CAMERA_UVC_PROPERTY_ID propertyId) : EventArgs
{
    /// <summary>
    /// Kept next to the property so handlers can tell which raw event type delivered it.
    /// </summary>
    public EGAVDS_EVENT_TYPE EventType { get; } = eventType;

    public CAMERA_UVC_PROPERTY_ID PropertyId { get; } = propertyId;
}
