/*
 * Models a GIF attached to a chat message; HasUrl reports a non-empty Url and tells nullable
 * analysis that Url is then non-null.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// GIF attached to a chat message.
/// </summary>
internal sealed record TwitchChatGif(
    [property: JsonPropertyName("id")] string? Id,
    [property: JsonPropertyName("gif_id")] string? GifId,
    [property: JsonPropertyName("url")] string Url
)
{
    [MemberNotNullWhen(true, nameof(Url))]
    internal bool HasUrl => !string.IsNullOrEmpty(Url);
}
