using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Enumeration;

namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Represents information about an Obvoto video device.
/// </summary>
/// <param name="Id">The unique identifier of the device.</param>
/// <param name="Name">The display name of the device.</param>
/// <param name="SerialNumber">The serial number of the device.</param>
/// <param name="ParentMatchId">The parent device identifier for matching related devices.</param>
/// <param name="DeviceType">The type of Obvoto device.</param>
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
    bool IsCameraDevice = false)
{
    /// <summary>
    /// Creates a VideoDeviceInfo from an Obvoto SDK Device plus its native EGAVDS_DEVICE_INFO.
    /// Native values take precedence over the fallback <paramref name="device"/> values.
    /// </summary>
    public static VideoDeviceInfo Create(Device device, EGAVDS_DEVICE_INFO deviceInfo) => new VideoDeviceInfo(
        Id: device.Id,
        Name: device.Name,
        DeviceType: default,
        SerialNumber: string.Empty,
        ParentMatchId: device.ParentMatchId,
        VendorId: -1,
        ProductId: -1,
        BusType: default,
        DriverVersion: null,
        LastConnectedSource: string.Empty
    ).WithNativeInfo(deviceInfo);

    /// <summary>
    /// Id, ParentMatchId and IsCamLink are never taken from native info; the record copy carries
    /// them over unchanged. IdentityKey is replaced here, so SettingsKey can differ before and
    /// after this call.
    /// </summary>
    public VideoDeviceInfo WithNativeInfo(EGAVDS_DEVICE_INFO deviceInfo)
    {
        // With no native info the same instance is returned, so a device built by Create keeps its
        // placeholders: VendorId and ProductId of -1, empty serial, null DriverVersion and empty
        // IdentityKey.
        if (deviceInfo == null) return this;

        // Unlike Name, the other native strings are copied as reported, except DriverVersion,
        // where an empty value is stored as null so "no version" has a single form.
        var info = this with
        {
            // Only overwrite Name when the native side actually reported one —
            // empty / null productName should fall back to the existing name,
            // otherwise we end up with a blank tile label.
            Name = string.IsNullOrEmpty(deviceInfo.productName) ? Name : deviceInfo.productName,
            DeviceType = deviceInfo.deviceType,
            SerialNumber = deviceInfo.serialNumber,
            IdentityKey = deviceInfo.identityKey,
            VendorId = deviceInfo.vendorID,
            ProductId = deviceInfo.productID,
            BusType = deviceInfo.busType,
            DriverVersion = string.IsNullOrEmpty(deviceInfo.pciDriverVersion) ? null : deviceInfo.pciDriverVersion,
            LastConnectedSource = deviceInfo.lastConnectedSource,
            ModelName = deviceInfo.modelName,
            IsCameraDevice = deviceInfo.category == EGAVDS_DEVICE_CATEGORY.EGAVDS_DEVICE_CATEGORY_CAMERA,
        };
        return info;
    }

    /// <summary>
    /// The identity key reported by the native device info; empty until native info is applied.
    /// </summary>
    public string? IdentityKey { get; init; } = string.Empty;

    /// <summary>
    /// The device's persistence/recall key, derived from <see cref="IdentityKey"/> and <see cref="Id"/>
    /// (see <see cref="DeviceDescriptor.SettingsKeyFor"/>).
    /// </summary>
    public string SettingsKey =>
        Common.Services.Enumeration.DeviceDescriptor.SettingsKeyFor(IdentityKey, Id);

    /// <summary>
    /// True when this device is a CamLink.
    /// </summary>
    public bool IsCamLink { get; init; }
}
