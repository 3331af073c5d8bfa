namespace Obvoto.Studio.Common.Services.Devices;

/// <summary>
/// Raised when a device call is refused because the device cannot act
/// in its current state.
/// </summary>
/// <remarks>
/// Distinct from the generic <see cref="InvalidOperationException"/> so
/// callers can tell a refusal the device reported apart from a failure
/// of the call itself.
/// </remarks>
public sealed class DeviceInvalidStateException(string message) : InvalidOperationException(message)
{
}
