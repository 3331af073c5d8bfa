using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// A user badge attached to a chat message.
/// </summary>
/// <param name="Type">Provider-specific badge identifier, e.g. "moderator", "subscriber", "member".</param>
/// <param name="Label">Human-readable badge name.</param>
/// <param name="ImageUrl">
/// URL to badge art. For Twitch this is a Twitch CDN URL (https://static-cdn.jtvnw.net/...). For
/// YouTube this is the url from liveChatMessage.authorDetails.profileImageUrl (the author's avatar).
/// The overlay can use this to render the badge image.
/// </param>
public record PrompterChatBadge(
    [property: JsonPropertyName("type")]
    string Type,
    [property: JsonPropertyName("label")]
    string Label,
    [property: JsonPropertyName("imageUrl")]
    string? ImageUrl = null);
