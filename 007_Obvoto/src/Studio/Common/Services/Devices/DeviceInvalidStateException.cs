namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// An operation against a device could not be carried out in the current state.
/// </summary>
public sealed class DeviceInvalidStateException(string message) : InvalidOperationException(message);
