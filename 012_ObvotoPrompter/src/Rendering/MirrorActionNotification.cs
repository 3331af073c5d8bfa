/*
 * Pairs an action name with its payload, which is kept as an unparsed JsonElement.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record MirrorActionNotification(
    [property: JsonPropertyName("action")]
    string Action,
    [property: JsonPropertyName("value")]
    JsonElement Value
);
