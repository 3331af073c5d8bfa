using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// Describes devices grouped under one parent device. ParentSettingsKey uses the same fallback rule
/// as DeviceDescriptor.SettingsKey, so a group and its parent's descriptor share a key.
/// </summary>
public readonly record struct DeviceGroupInfo(
    string GroupName,
    string ParentDevicePath,
    int ChildCount,
    ushort VendorID,
    ushort ProductID,
    EGAVDS_OBVOTO_DEVICE_TYPE DeviceType,
    EGAVDS_BUS_TYPE BusType,
    string? ParentIdentityKey)
{
    /// <summary>
    /// The settings key the multi-device group UX persists its settings under: the parent
    /// hardware's stable identity key, which is what the devices' own settings keys use
    /// currently. Falls back to the parent device path for callers that did not supply an
    /// identity key.
    /// </summary>
    public string ParentSettingsKey => DeviceDescriptor.SettingsKeyFor(ParentIdentityKey, ParentDevicePath);
}
