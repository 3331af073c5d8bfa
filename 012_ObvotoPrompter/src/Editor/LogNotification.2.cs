/*
 * Carries one log entry's level, message and tag, each bound to its lowercase JSON key.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

public record LogNotification(
    [property: JsonPropertyName("level")] EditorLogLevel Level,
    [property: JsonPropertyName("message")] string Message,
    [property: JsonPropertyName("tag")] string Tag);
