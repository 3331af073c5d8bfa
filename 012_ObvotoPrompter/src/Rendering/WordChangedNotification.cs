/*
 * Reports a word index change, serialized as wordIndex.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record WordChangedNotification(
    int WordIndex)
{
    [JsonPropertyName("wordIndex")]
    public int WordIndex { get; init; } = WordIndex;
}
