/*
 * Holds prompter display settings, script text and UI strings as immutable records whose JSON keys
 * are fixed by attributes, so System.Text.Json reads and writes them under these camelCase names.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// System.Text.Json deserializes this positional record through its constructor, so a missing key
/// yields the parameter default: 0 for each percent, false for each flag, null for each string.
/// </summary>
public record PrompterScriptState(
    [property: JsonPropertyName("fontSizePt")] int FontSizePt,
    [property: JsonPropertyName("fontFamily")] PrompterFontFamily FontFamily,
    [property: JsonPropertyName("foregroundColor")] string? ForegroundColor,
    [property: JsonPropertyName("backgroundColor")] string? BackgroundColor,
    [property: JsonPropertyName("backgroundAlphaPercent")] int BackgroundAlphaPercent,
    [property: JsonPropertyName("horizontalPaddingPercent")] int HorizontalPaddingPercent,
    [property: JsonPropertyName("verticalPaddingPercent")] int VerticalPaddingPercent,
    [property: JsonPropertyName("lineSpacingPercent")] int LineSpacingPercent,
    [property: JsonPropertyName("paragraphSpacingPercent")] int ParagraphSpacingPercent,
    [property: JsonPropertyName("readingLinePositionPercent")] int ReadingLinePositionPercent,
    [property: JsonPropertyName("dimmingEnabled")] bool DimmingEnabled,
    [property: JsonPropertyName("centerHighlightEnabled")] bool CenterHighlightEnabled,
    [property: JsonPropertyName("script")] string? Script,
    [property: JsonPropertyName("scriptName")] string? ScriptName,
    [property: JsonPropertyName("strings")] PrompterScriptStrings? Strings);

/// <summary>
/// Each init-only property starts as an empty string, so a key absent from the JSON leaves it
/// empty, while an explicit JSON null still sets null.
/// </summary>
public record PrompterScriptStrings
{
    [JsonPropertyName("outlineAriaLabel")]
    public string? OutlineAriaLabel { get; init; } = "";

    [JsonPropertyName("outlineStartFormat")]
    public string? OutlineStartFormat { get; init; } = "";

    [JsonPropertyName("outlineStartFallback")]
    public string? OutlineStartFallback { get; init; } = "";

    [JsonPropertyName("countdownPrimaryText")]
    public string? CountdownPrimaryText { get; init; } = "";

    [JsonPropertyName("countdownSecondaryText")]
    public string? CountdownSecondaryText { get; init; } = "";
}
