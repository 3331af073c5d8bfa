using Obvoto.BaseClasses.Hid;

namespace Obvoto.WaveLink.AppLogic.Definitions;

/// <summary>
/// Indicates a HID device that the service handles.
/// </summary>
/// <param name="VendorId">The vendor id of the HID device.</param>
/// <param name="ProductId">The product id of the HID device.</param>
/// <param name="Name">The name of the device.</param>
/// <param name="ResolveSerialFallbackAsync">An optional resolver for the device's serial number.</param>
internal sealed record HidDeviceDefinition(ushort VendorId, ushort ProductId, string Name,
    Func<IHidDeviceModel, Task<string?>>? ResolveSerialFallbackAsync = null);
