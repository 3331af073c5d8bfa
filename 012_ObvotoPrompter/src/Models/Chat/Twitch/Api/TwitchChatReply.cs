namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

using System.Text.Json.Serialization;

/// <summary>
/// Twitch EventSub reply object. Published by Twitch, do not modify.
/// </summary>
internal sealed record TwitchChatReply(
    [property: JsonPropertyName("parent_message_id")] string ParentMessageId,
    [property: JsonPropertyName("parent_message_body")] string ParentMessageBody,
    [property: JsonPropertyName("parent_user_id")] string ParentUserId,
    [property: JsonPropertyName("parent_user_name")] string ParentUserName,
    [property: JsonPropertyName("parent_user_login")] string ParentUserLogin,
    [property: JsonPropertyName("thread_message_id")] string ThreadMessageId,
    [property: JsonPropertyName("thread_user_id")] string ThreadUserId,
    [property: JsonPropertyName("thread_user_name")] string ThreadUserName,
    [property: JsonPropertyName("thread_user_login")] string ThreadUserLogin);
