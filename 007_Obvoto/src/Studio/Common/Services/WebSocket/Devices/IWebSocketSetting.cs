namespace Obvoto.Studio.Common.Services.WebSocket.Devices;

/// <summary>
/// Marker interface for driver setting metadata used by WebSocket.
/// Each host implements this for its own SettingsEnum values.
/// </summary>
public interface IWebSocketSetting
{
  /// <summary>
  /// Must match an id in one of the PropertyIds classes for clients to find the setting.
  /// </summary>
  string PropertyId { get; }
  /// <summary>
  /// The key is resolved to the name that is later passed to CreateWebSocketProperty.
  /// </summary>
  string LocalizationKey { get; }
  string ValuePropertyName { get; }

  /// <summary>
  /// Creates a WebSocketProperty with the given localized name.
  /// </summary>
  IWebSocketProperty CreateWebSocketProperty(string localizedName);
}
