/*
 * Records that map the snake_case JSON fields of Twitch chat message parts to properties through
 * JsonPropertyName, each a flat immutable value with no behaviour.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Bits and Tier are non-nullable ints, so with default serializer options an absent field becomes
/// 0.
/// </summary>
internal sealed record TwitchChatCheermote([property: JsonPropertyName("prefix")] string Prefix, [property: JsonPropertyName("bits")] int Bits, [property: JsonPropertyName("tier")] int Tier);

/// <summary>
/// Every field is nullable, so an omitted Format array yields null rather than an empty array.
/// </summary>
internal sealed record TwitchChatEmote([property: JsonPropertyName("id")] string? Id, [property: JsonPropertyName("emote_set_id")] string? EmoteSetId, [property: JsonPropertyName("owner_id")] string? OwnerId, [property: JsonPropertyName("format")] string[]? Format);

/// <summary>
/// Only UserName is declared non-nullable; the id and login may be null.
/// </summary>
internal sealed record TwitchChatMention([property: JsonPropertyName("user_id")] string? UserId, [property: JsonPropertyName("user_name")] string UserName, [property: JsonPropertyName("user_login")] string? UserLogin);

/// <summary>
/// SetId and Id are declared non-nullable, while Info is optional.
/// </summary>
internal sealed record TwitchChatBadge([property: JsonPropertyName("set_id")] string SetId, [property: JsonPropertyName("id")] string Id, [property: JsonPropertyName("info")] string? Info);

internal sealed record TwitchChatCheer([property: JsonPropertyName("bits")] int Bits);

/// <summary>
/// Parent and thread user names are declared non-nullable; every id, login and body may be null.
/// </summary>
internal sealed record TwitchChatReply([property: JsonPropertyName("parent_message_id")] string? ParentMessageId, [property: JsonPropertyName("parent_message_body")] string? ParentMessageBody, [property: JsonPropertyName("parent_user_id")] string? ParentUserId, [property: JsonPropertyName("parent_user_name")] string ParentUserName, [property: JsonPropertyName("parent_user_login")] string? ParentUserLogin, [property: JsonPropertyName("thread_message_id")] string? ThreadMessageId, [property: JsonPropertyName("thread_user_id")] string? ThreadUserId, [property: JsonPropertyName("thread_user_name")] string ThreadUserName, [property: JsonPropertyName("thread_user_login")] string? ThreadUserLogin);
