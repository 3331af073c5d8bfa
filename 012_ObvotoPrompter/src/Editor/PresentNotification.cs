/*
 * Immutable record carrying one device identifier, which serializes under the JSON key deviceId.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor
{
	public record PresentNotification([property: JsonPropertyName("deviceId")] string DeviceId);
}
