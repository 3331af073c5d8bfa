namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

using System.Text.Json.Serialization;

/// <summary>
/// Twitch EventSub channel.chat.message_delete payload. Published by Twitch, do not modify.
/// </summary>
internal sealed record TwitchChatMessageDeleteEvent(
    [property: JsonPropertyName("broadcaster_user_id")] string BroadcasterUserId,
    [property: JsonPropertyName("target_user_id")] string TargetUserId,
    [property: JsonPropertyName("message_id")] string MessageId);
