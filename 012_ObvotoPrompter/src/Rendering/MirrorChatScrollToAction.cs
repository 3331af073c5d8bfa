/*
 * Payload giving a chat scroll position as a double.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record MirrorChatScrollToAction(
    [property: JsonPropertyName("position")]
    double Position
);
