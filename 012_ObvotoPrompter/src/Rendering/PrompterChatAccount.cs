using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Payload sent to the overlay when a linked account becomes the active chat source.
/// </summary>
public record PrompterChatAccount(
    [property: JsonPropertyName("provider")]
    PrompterChatProvider Provider,
    [property: JsonPropertyName("sourceId")]
    string SourceId,
    [property: JsonPropertyName("displayName")]
    string DisplayName);
