using System.Text.Json.Nodes;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Helpers for handling JSON values of device properties.
/// </summary>
internal static class WebSocketPropertyValue
{
    /// <summary>
    /// Reads a value of the given type from the JSON, throwing an argument exception if the value is
    /// missing or doesn't have the right type.
    /// </summary>
    public static T Get<T>(JsonNode? value)
    {
        // A JSON null or missing value gets ArgumentNullException, which is also an
        // ArgumentException, so callers can catch one type.
        if (value is null)
        {
            throw new ArgumentNullException(nameof(value), $"Expected a {WebSocketPropertyDataType.For<T>()} value.");
        }
        try
        {
            return value.GetValue<T>();
        }
        catch (InvalidOperationException e)
        {
            throw new ArgumentException($"Expected a {WebSocketPropertyDataType.For<T>()} value.", nameof(value), e);
        }
    }
}
