/*
 * Reports a word position as an integer under the JSON property "wordIndex".
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record WordChangedNotification([property: JsonPropertyName("wordIndex")] int WordIndex);
