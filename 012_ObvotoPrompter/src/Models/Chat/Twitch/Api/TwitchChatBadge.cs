namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

using System.Text.Json.Serialization;

/// <summary>
/// Twitch EventSub badge object. Published by Twitch, do not modify.
/// </summary>
internal sealed record TwitchChatBadge(
    [property: JsonPropertyName("set_id")] string SetId,
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("info")] string Info);
