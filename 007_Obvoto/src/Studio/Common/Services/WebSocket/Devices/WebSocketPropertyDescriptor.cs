using System.Text.Json.Nodes;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Describes a single device property sent to the WebSocket API.
/// </summary>
public sealed record WebSocketPropertyDescriptor
{
    /// <summary>
    /// The stable property identifier, e.g. "fancontrol.currentFanSpeed".
    /// </summary>
    public required string PropertyId { get; init; }

    /// <summary>
    /// The human readable property name, e.g. "Active Mode".
    /// </summary>
    public required string Name { get; init; }

    /// <summary>
    /// The data type of the property, see <see cref="WebSocketPropertyDataType"/>.
    /// </summary>
    public required string DataType { get; init; }

    /// <summary>
    /// The current property value, or null if there's no value yet.
    /// </summary>
    public required JsonNode? Value { get; init; }

    /// <summary>
    /// Whether the property can only be read but not set.
    /// </summary>
    public required bool ReadOnly { get; init; }

    /// <summary>
    /// Additional type specific info, e.g. the enum values or the range of allowed values.
    /// </summary>
    public WebSocketValueInfo? ValueInfo { get; init; }

    /// <summary>
    /// The id of the category the property belongs to, e.g. "main" or "advanced".
    /// </summary>
    public string? CategoryId { get; init; }

    /// <summary>
    /// Whether the property can be set via set-properties.
    /// </summary>
    public bool IsSettable { get; init; }

    /// <summary>
    /// Whether a 'reset' gives the property a meaningful new value.
    /// </summary>
    public bool CanReset { get; init; }

    /// <summary>
    /// The per-action names for a property action. Null for properties without a dedicated property action.
    /// </summary>
    public PropertyShortcutNames? ShortcutNames { get; init; }
}
