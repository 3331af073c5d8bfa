/*
 * Payload giving a scroll amount, counted in lines.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record MirrorScrollAction(
    [property: JsonPropertyName("lines")]
    int Lines
);
