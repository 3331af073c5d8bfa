using System.Text.Json.Nodes;
using Obvoto.Studio.Common.Services.Devices;

namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// A device that exposes typed, capability-gated properties over the
/// WebSocket API — and participates in the SDK's Device Control Surface
/// model. <see cref="IDeviceControlSurface.DeviceClass"/> determines which
/// tree the device appears in (prompter / capture / camera); each host
/// supplies its own implementation.
///
/// Property values are <see cref="JsonNode"/> — the same shape that
/// appears on the wire as "setting" and "value" fields in the
/// device request bodies.
/// </summary>
public interface IWebSocketDevice : IDeviceControlSurface
{
  /// <summary>
  /// Properties the device supports right now — independent of whether
  /// each is currently reachable. Drives the getSettings response, which
  /// always enumerates every named control even when its current value
  /// can't be read.
  /// </summary>
  IReadOnlyList<WebSocketPropertyDescriptor> GetSupportedProperties();

  /// <summary>
  /// Current value of a single property. Returns JsonNull when the
  /// property is supported but its value cannot be currently read —
  /// the same contract the WebSocket getSettings response uses to
  /// keep every named control present.
  /// </summary>
  Task<JsonNode> GetPropertyAsync(string propertyId);

  /// <summary>
  /// Set a single property. The device adapter resolves the id against
  /// its driver of this device type, parses the value, and applies it.
  /// </summary>
  Task SetPropertyAsync(string propertyId, JsonNode value);

  /// <summary>
  /// Reset a single property to its documented default.
  /// </summary>
  Task ResetPropertyAsync(string propertyId);

  /// <summary>
  /// Reset every property in a category to its documented default.
  /// </summary>
  Task ResetCategoryAsync(string categoryId);

  /// <summary>
  /// Raised when a property value changes. The transport adapter
  /// translates this to "propertyDidChange" events.
  /// </summary>
  event EventHandler<WebSocketPropertyChangedEventArgs>? PropertyChanged;

  /// <summary>
  /// Raised when the set of supported properties changes. The transport
  /// adapter rebuilds its monitoring state on this signal.
  /// </summary>
  event EventHandler? SupportedPropertiesChanged;
}
