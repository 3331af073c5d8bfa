/*
 * Adapts typed getter and setter callbacks to the WebSocket property contract. Values are
 * converted between T and JsonNode on the way out and on the way in. Read-only state and value
 * info can be computed live by optional callbacks. Each GetDescriptor call re-invokes them, so the
 * descriptor reflects current device state.
 */
using System.Text.Json.Nodes;
using Obvoto.Studio.Common.Services.Devices;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// A device property backed by value accessors.
/// </summary>
/// <typeparam name="T"> The CLR type of the property value, see <see cref="WebSocketPropertyDataType"/>. </typeparam>
public sealed partial class WebSocketProperty<T> : IWebSocketProperty
{
    private readonly Func<T?> _getValue;
    private readonly Func<T, Task>? _setValue;
    private readonly Func<bool>? _getReadOnly;
    private readonly Func<WebSocketValueInfo?>? _getValueInfo;
    private readonly PropertyShortcutNames? _shortcutNames;

    public WebSocketProperty(
        string propertyId,
        string name,
        Func<T?> getValue,
        Func<T, Task>? setValue = null,
        Func<bool>? getReadOnly = null,
        Func<WebSocketValueInfo?>? getValueInfo = null,
        PropertyShortcutNames? shortcutNames = null)
    {
        PropertyId = propertyId;
        Name = name;
        _getValue = getValue;
        _setValue = setValue;
        _getReadOnly = getReadOnly;
        _getValueInfo = getValueInfo;
        _shortcutNames = shortcutNames;
    }

    public string PropertyId { get; }

    public string Name { get; }

    /// <summary>
    /// For&lt;T&gt; unwraps Nullable. For example, int? maps to "int". Any T other than bool, int,
    /// long, double or string throws NotSupportedException on each access, including inside
    /// GetDescriptor.
    /// </summary>
    public string DataType => WebSocketPropertyDataType.For<T>();

    /// <summary>
    /// The callback, when given, overrides the default. For example, with a setter and a callback
    /// that returns true, the property is read-only for now but still settable.
    /// </summary>
    public bool ReadOnly => _getReadOnly?.Invoke() ?? _setValue is null;

    public JsonNode? GetValue()
    {
        var value = _getValue();
        // A null from the getter is sent as a JSON null, not as a default value.
        return value is null ? null : JsonValue.Create(value);
    }

    public async Task SetValueAsync(JsonNode? value)
    {
        // The checks run in order. A missing setter is permanent and throws
        // InvalidOperationException. A temporary read-only state throws
        // DeviceInvalidStateException instead.
        if (_setValue is null)
        {
            throw new InvalidOperationException($"Property '{PropertyId}' is read-only.");
        }
        if (ReadOnly)
        {
            throw new DeviceInvalidStateException($"Property '{PropertyId}' can't be set right now.");
        }
        // Get throws ArgumentNullException for a null input and ArgumentException for a value of
        // the wrong type.
        var typedValue = WebSocketPropertyValue.Get<T>(value);
        // Value info is fetched at set time, so validation uses the current range or enum options.
        ValidateValue(typedValue, _getValueInfo?.Invoke());
        await _setValue(typedValue);
    }

    public WebSocketPropertyDescriptor GetDescriptor()
    {
        return new WebSocketPropertyDescriptor
        {
            PropertyId = PropertyId,
            Name = Name,
            DataType = DataType,
            Value = GetValue(),
            ReadOnly = ReadOnly,
            ValueInfo = _getValueInfo?.Invoke(),
            IsSettable = _setValue is not null,
            ShortcutNames = _shortcutNames
        };
    }
}
