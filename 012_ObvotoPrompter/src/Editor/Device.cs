using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

/// <summary>
/// A device sent to the editor.
/// </summary>
/// <param name="Id">The display id used in `window.innerDisplays[]`.</param>
/// <param name="Name">The display name used in UI.</param>
public record Device(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("name")] string Name);
