namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// A numeric value with a human-readable name, for rendering device options such as a profile or scene.
/// </summary>
/// <param name="Value">The value the device expects to be set.</param>
/// <param name="DisplayName">The name shown to the user.</param>
public sealed record WebSocketEnumValue(int Value, string DisplayName);
