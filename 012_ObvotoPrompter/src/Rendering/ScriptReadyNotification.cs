/*
 * Payload for a ready script with word and line counts, total height and language, using camelCase
 * JSON names.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Positional parameters are redeclared as init properties so that each one can carry a
/// JsonPropertyName.
/// </summary>
public record ScriptReadyNotification(
    int WordCount,
    int LineCount,
    int TotalHeight,
    string Language)
{
    [JsonPropertyName("wordCount")]
    public int WordCount { get; init; } = WordCount;

    [JsonPropertyName("lineCount")]
    public int LineCount { get; init; } = LineCount;

    [JsonPropertyName("totalHeight")]
    public int TotalHeight { get; init; } = TotalHeight;

    [JsonPropertyName("language")]
    public string Language { get; init; } = Language;
}
