using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

/// <summary>
/// Represents the save notification sent from the editor.
/// </summary>
/// <param name="Content">The current editor content.</param>
/// <param name="Hash">The computed content hash.</param>
public record ContentSavedNotification(
    [property: JsonPropertyName("content")] string Content,
    [property: JsonPropertyName("hash")] int Hash);
