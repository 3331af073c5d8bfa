using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Detailed information about an emote in a chat message.
/// </summary>
internal sealed record TwitchChatEmote(
    [property: JsonPropertyName("id")] string? Id,
    [property: JsonPropertyName("emote_set_id")] string? EmoteSetId,
    [property: JsonPropertyName("owner_id")] string? OwnerId,
    [property: JsonPropertyName("format")] string[] Format
);
