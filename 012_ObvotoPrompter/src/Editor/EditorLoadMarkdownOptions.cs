using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;
using System.Text.Json;

/// <summary>
/// The options to send to the editor when setting the markdown.
/// </summary>
/// <param name="Position">The position of the scroll.</param>
/// <param name="Selection">The position of the cursor.</param>
/// <param name="ScrollTop">The top position of the scroll viewport.</param>
public record EditorLoadMarkdownOptions(
    [property: JsonPropertyName("position"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    double? Position = null,
    [property: JsonPropertyName("selection"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    double? Selection = null,
    [property: JsonPropertyName("scrollTop"), JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    double? ScrollTop = null)
{
    /// <inheritdoc />
    public override string ToString()
        => JsonSerializer.Serialize(this, PrompterEditorJsonContext.Default.EditorLoadMarkdownOptions);
}
