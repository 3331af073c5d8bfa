/*
 * Holds a log entry for JSON under the keys level, message and tag, where only tag may be null.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record LogNotification(
    [property: JsonPropertyName("level")]
    PrompterLogLevel Level,
    [property: JsonPropertyName("message")]
    string Message,
    [property: JsonPropertyName("tag")]
    string? Tag
);
