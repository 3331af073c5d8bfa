namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// The data types a device property value can have, these are the values the WebSocket API
/// uses in the "dataType" field of a property.
/// </summary>
public static class WebSocketPropertyDataType
{
    /// <summary>
    /// A boolean value, see <see cref="bool"/>.
    /// </summary>
    public const string Boolean = "bool";

    /// <summary>
    /// A (potentially) big integer, see <see cref="long"/>.
    /// </summary>
    public const string Integer = "int";

    /// <summary>
    /// A floating pointer value, see <see cref="double"/>.
    /// </summary>
    public const string Double = "double";

    /// <summary>
    /// Human readable string, see <see cref="string"/>.
    /// </summary>
    public const string String = "string";

    /// <summary>
    /// A structured JSON object value.
    /// </summary>
    public const string Object = "object";

    /// <summary>
    /// The wire data type for a CLR type, e.g. long -> int.
    /// </summary>
    /// <exception cref="NotSupportedException"> So it doesn't fail silently if a device can't handle it. </exception>
    public static string For<T>() => For(typeof(T));

    private static string For(Type type)
    {
        // Strips Nullable<T>, so int? and int both map to "int"; reference types such as string
        // pass through unchanged.
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (type == typeof(bool))
        {
            return Boolean;
        }
        // Both int and long share "int", so the wire type alone doesn't tell which CLR width a
        // setter expects.
        if (type == typeof(int) || type == typeof(long))
        {
            return Integer;
        }
        if (type == typeof(double))
        {
            return Double;
        }
        if (type == typeof(string))
        {
            return String;
        }
        // Any other type, including float, decimal and enums, is rejected here rather than
        // serialized under a guessed wire type.
        throw new NotSupportedException($"CLR type '{type.Name}' is not supported as a WebSocket property type.");
    }
}
