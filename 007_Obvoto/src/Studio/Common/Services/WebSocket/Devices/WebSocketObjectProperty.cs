/*
 * Wraps a pair of callbacks as a device property whose value is a JSON object. Reads call the
 * getter each time, and writes call the optional setter. The descriptor reports the wire type as
 * Object and does not call WebSocketPropertyDataType.For.
 */
using System.Text.Json.Nodes;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// A device property whose value is JSON object, see <see cref="WebSocketPropertyDataType.Object"/> for the wire type.
/// </summary>
public sealed class WebSocketObjectProperty : IWebSocketProperty
{
    private readonly Func<JsonObject> _getValue;
    private readonly Func<JsonObject, Task>? _setValue;

    public WebSocketObjectProperty(string propertyId, string name, Func<JsonObject> getValue, Func<JsonObject, Task>? setValue = null)
    {
        PropertyId = propertyId;
        Name = name;
        _getValue = getValue;
        _setValue = setValue;
    }

    public string PropertyId { get; }

    public string Name { get; }

    /// <summary>
    /// Whether the property is read-only depends only on whether a setter was passed to the
    /// constructor. It cannot change at run time.
    /// </summary>
    public bool ReadOnly => _setValue is null;

    public JsonNode? GetValue() => _getValue();

    public async Task SetValueAsync(JsonNode? value)
    {
        // Both checks reduce to a missing setter, which raises InvalidOperationException.
        if (_setValue is null || ReadOnly)
        {
            throw new InvalidOperationException($"Property '{PropertyId}' is read-only.");
        }
        // Null, arrays and primitive values are rejected with ArgumentException before the setter
        // is called.
        if (value is not JsonObject obj)
        {
            throw new ArgumentException($"Expected an object value for property '{PropertyId}'.", nameof(value));
        }
        await _setValue(obj);
    }

    public WebSocketPropertyDescriptor GetDescriptor()
    {
        // Value is read fresh on each call. ValueInfo and ShortcutNames stay null for object
        // properties.
        return new WebSocketPropertyDescriptor
        {
            PropertyId = PropertyId,
            Name = Name,
            DataType = WebSocketPropertyDataType.Object,
            Value = GetValue(),
            ReadOnly = ReadOnly,
            IsSettable = _setValue is not null
        };
    }
}
