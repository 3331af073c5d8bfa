using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// A single visible line with start/end word indices.
/// </summary>
public record PrompterVisibleLine(string Text, int LineIndex, int FirstWordIndex, int LastWordIndex)
{
    /// <summary>
    /// The text displayed on this line.
    /// </summary>
    [JsonPropertyName("text")]
    public string Text { get; init; } = Text;

    /// <summary>
    /// The visible line index.
    /// </summary>
    [JsonPropertyName("lineIndex")]
    public int LineIndex { get; init; } = LineIndex;

    /// <summary>
    /// The index in the full text of the first word on this line.
    /// </summary>
    [JsonPropertyName("firstWordIndex")]
    public int FirstWordIndex { get; init; } = FirstWordIndex;

    /// <summary>
    /// The index in the full text of the last word on this line.
    /// </summary>
    [JsonPropertyName("lastWordIndex")]
    public int LastWordIndex { get; init; } = LastWordIndex;
}
