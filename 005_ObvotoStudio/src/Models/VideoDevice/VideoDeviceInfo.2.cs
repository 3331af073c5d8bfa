using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Device information for a Virtual Camera driver.
/// </summary>
/// <param name="Id">Device unique identifier (DeviceId/DeviceContainerId).</param>
/// <param name="Name">Device display name.</param>
/// <param name="DeviceType">Obvoto device type enumeration.</param>
/// <param name="SerialNumber">Product serial number.</param>
/// <param name="ParentMatchId">Parent device match identifier (ParentDisplayPath).</param>
/// <param name="VendorId">USB Vendor ID.</param>
/// <param name="ProductId">USB Product ID.</param>
/// <param name="BusType">Device bus type (USB, PCI, etc.).</param>
/// <param name="DriverVersion">Driver version string.</param>
/// <param name="LastConnectedSource">Device path for connection tracking.</param>
/// <param name="ModelName">Camera model name from ModelId property.</param>
/// <param name="IsCameraDevice">True if device is discoverable via camera enumeration APIs.</param>
internal record VideoDeviceInfo(
    string Id,
    string Name,
    EGAVDS_OBVOTO_DEVICE_TYPE DeviceType,
    string SerialNumber,
    string ParentMatchId,
    int VendorId,
    int ProductId,
    EGAVDS_BUS_TYPE BusType,
    string DriverVersion,
    string LastConnectedSource,
    string ModelName = "",
    bool IsCameraDevice = false
);
