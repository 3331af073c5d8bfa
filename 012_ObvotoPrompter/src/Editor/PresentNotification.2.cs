/*
 * Wraps a single device identifier, bound to the JSON key "deviceId" when serialized.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

public record PresentNotification([property: JsonPropertyName("deviceId")] string DeviceId);
