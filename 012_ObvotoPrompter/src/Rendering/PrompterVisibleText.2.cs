using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// A prompter visible text line or word span forwarded to the prompter renderer.
/// </summary>
/// <param name="Text">Visible text for the line.</param>
/// <param name="LineIndex">Zero-based line index.</param>
/// <param name="FirstWordIndex">Zero-based first word index on the line.</param>
/// <param name="LastWordIndex">Zero-based last word index on the line.</param>
public record PrompterVisibleLine(
    [property: JsonPropertyName("text")] string Text,
    [property: JsonPropertyName("lineIndex")] int LineIndex,
    [property: JsonPropertyName("firstWordIndex")] int FirstWordIndex,
    [property: JsonPropertyName("lastWordIndex")] int LastWordIndex);

/// <summary>
/// A prompter visible text projection forwarded to the prompter renderer.
/// </summary>
/// <param name="Lines">Visible prompter text lines.</param>
public record PrompterVisibleText(
    [property: JsonPropertyName("lines")] PrompterVisibleLine[] Lines);
