using System.Text.Json.Nodes;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// A single id-keyed device property exposed over WebSocket.
/// <see cref="GetDescriptor"/> flattens an implementation into the JSON shape
/// the WebSocket transport advertises.
/// </summary>
public interface IWebSocketProperty
{
  /// <summary>
  /// Matched against the ids requested over WebSocket, so it must equal the descriptor's id.
  /// </summary>
  string PropertyId { get; }
  bool ReadOnly { get; }

  WebSocketPropertyDescriptor GetDescriptor();
  /// <summary>
  /// This is synchronous, unlike IWebSocketDevice.GetPropertyAsync, so it returns a value the
  /// implementation already holds.
  /// </summary>
  JsonNode GetValue();
  Task SetValueAsync(JsonNode value);
}
