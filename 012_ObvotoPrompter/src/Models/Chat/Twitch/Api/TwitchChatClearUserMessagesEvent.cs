namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

using System.Text.Json.Serialization;

/// <summary>
/// Twitch EventSub channel.chat.clear_user_messages payload. Published by Twitch, do not modify.
/// </summary>
internal sealed record TwitchChatClearUserMessagesEvent(
    [property: JsonPropertyName("broadcaster_user_id")] string BroadcasterUserId,
    [property: JsonPropertyName("target_user_id")] string TargetUserId);
