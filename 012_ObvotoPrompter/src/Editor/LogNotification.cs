/*
 * Immutable positional record holding one log entry, whose properties serialize under the JSON
 * keys level, message and tag.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor
{
	public record LogNotification([property: JsonPropertyName("level")] EditorLogLevel Level,
		[property: JsonPropertyName("message")] string Message,
		[property: JsonPropertyName("tag")] string Tag);
}
