using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

/// <summary>
/// Represents a patch notification sent from the editor.
/// </summary>
/// <param name="Hash">The expected hash of the current content.</param>
/// <param name="Content">The patched content.</param>
public record ContentPatchNotification(
    [property: JsonPropertyName("hash")] int Hash,
    [property: JsonPropertyName("content")] string Content);
