/*
 * Payload giving the index of the word to seek to.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record MirrorSeekToWordAction(
    [property: JsonPropertyName("wordIndex")]
    int WordIndex
);
