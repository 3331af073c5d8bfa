namespace Obvoto.Studio.Common.Services.Enumeration;

/// <summary>
/// Native identity for a Prompter device.
/// Built by the EGAVDS source and attached to the prompter's DeviceDescriptor.
/// </summary>
public readonly record struct PrompterNativeIdentity(
    ushort VendorId,
    ushort ProductId,
    string? SerialNumber);
