using System.Text.Json.Nodes;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Arguments for when a device property changed, carrying the property id and its current value.
/// </summary>
public sealed class WebSocketPropertyChangedEventArgs : EventArgs
{
    /// <summary>
    /// Non-nullable, so a change notice always carries a value, unlike a descriptor's Value, which
    /// may be null.
    /// </summary>
    public required string PropertyId { get; init; }

    public required JsonNode Value { get; init; }
}
