using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Payload for the <c>scriptReady</c> notification message sent after the script DOM has been
/// built and styled. Carries the totals the host needs for its initial layout pass.
/// </summary>
/// <param name="WordCount">Total number of word spans.</param>
/// <param name="LineCount">Total number of line boxes.</param>
/// <param name="TotalHeight">Total content height in pixels.</param>
public record ScriptReadyNotification(
    [property: JsonPropertyName("wordCount")] int WordCount,
    [property: JsonPropertyName("lineCount")] int LineCount,
    [property: JsonPropertyName("totalHeight")] int TotalHeight);
