using System;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// The message sent to the conversation by the user.
/// </summary>
/// <param name="BroadcasterUserId">
/// The requested broadcaster ID. return string. example user id
/// </param>
/// <param name="BroadcasterUserName">
/// The requested broadcaster display name. return string. example user
/// </param>
/// <param name="BroadcasterUserLogin">
/// The requested broadcaster login. return string. example user
/// </param>
/// <param name="ChatterUserId">
/// The user ID for the user who sent the message. return string. example 1234
/// </param>
/// <param name="ChatterUserName">
/// The user display name for the user who sent the message. return string. example sender display
/// </param>
/// <param name="ChatterUserLogin">
/// The user login for the user who sent the message. return string. example sender
/// </param>
/// <param name="MessageId">
/// The chat message ID. return string. example b34ccfc7-4977-403a-8a94-33c6bac34fb8
/// </param>
/// <param name="Message">
/// The structured chat message.
/// </param>
/// <param name="MessageType">
/// The type of message. return enum. example text
/// </param>
/// <param name="Badges">
/// Optional. The list of chat badges. return array. example
/// </param>
/// <param name="Cheer">
/// Optional. Metadata if this message is a Cheer.
/// </param>
/// <param name="Color">
/// The color of the user's name in the chat room. return string. example #00FF7F
/// </param>
/// <param name="Reply">
/// Optional. Metadata if this message is a reply.
/// </param>
/// <param name="ChannelPointsCustomRewardId">
/// Optional. The ID of a channel points custom reward that was redeemed. return string. example 92a8e05d-b949-4d77-afbc-8afd5a6ef764, null
/// </param>
/// <param name="SourceBroadcasterUserId">
/// Optional. The broadcaster user ID of the channel the message was sent from. return string. example 1234
/// </param>
/// <param name="SourceBroadcasterUserName">
/// Optional. The broadcaster display name of the channel the message was sent from. return string. example sender display
/// </param>
/// <param name="SourceBroadcasterUserLogin">
/// Optional. The broadcaster login of the channel the message was sent from. return string. example sender
/// </param>
/// <param name="SourceMessageId">
/// Optional. The UUID that identifies the source message from the channel the message was sent from. return string. example b34ccfc7-4977-403a-8a94-33c6bac34fb8
/// </param>
/// <param name="SourceBadges">
/// Optional. The list of chat badges for the chatter in the channel the message was sent from. return array
/// </param>
/// <param name="IsSourceOnly">
/// Optional. Indicates if the message was sent to only the source channel during Shared Chat. null if it is not sent during a Shared Chat session. return boolean. example true, null
/// </param>
internal sealed record TwitchChatMessageEvent(
	[property: JsonPropertyName("broadcaster_user_id")] string BroadcasterUserId,
	[property: JsonPropertyName("broadcaster_user_name")] string BroadcasterUserName,
	[property: JsonPropertyName("broadcaster_user_login")] string BroadcasterUserLogin,
	[property: JsonPropertyName("chatter_user_id")] string ChatterUserId,
	[property: JsonPropertyName("chatter_user_name")] string ChatterUserName,
	[property: JsonPropertyName("chatter_user_login")] string ChatterUserLogin,
	[property: JsonPropertyName("message_id")] string MessageId,
	[property: JsonPropertyName("message")] TwitchChatMessageBody Message,
	[property: JsonPropertyName("message_type")] TwitchChatMessageType MessageType,
	[property: JsonPropertyName("badges")] TwitchChatBadge[] Badges,
	[property: JsonPropertyName("cheer")] TwitchChatCheer? Cheer,
	[property: JsonPropertyName("color")] string Color,
	[property: JsonPropertyName("reply")] TwitchChatReply? Reply,
	[property: JsonPropertyName("channel_points_custom_reward_id")] string? ChannelPointsCustomRewardId,
	[property: JsonPropertyName("source_broadcaster_user_id")] string? SourceBroadcasterUserId,
	[property: JsonPropertyName("source_broadcaster_user_name")] string? SourceBroadcasterUserName,
	[property: JsonPropertyName("source_broadcaster_user_login")] string? SourceBroadcasterUserLogin,
	[property: JsonPropertyName("source_message_id")] string? SourceMessageId,
	[property: JsonPropertyName("source_badges")] TwitchChatBadge[]? SourceBadges,
	[property: JsonPropertyName("is_source_only")] bool? IsSourceOnly
);

/// <summary>
/// A chat message body.
/// </summary>
/// <param name="Text">
/// The chat message in plain text. example hello
/// </param>
/// <param name="Fragments">
/// Ordered list of chat message fragments. return array
/// </param>
internal sealed record TwitchChatMessageBody(
	[property: JsonPropertyName("text")] string Text,
	[property: JsonPropertyName("fragments")] TwitchChatFragment[] Fragments
);

/// <summary>
/// Chat message fragments.
/// </summary>
/// <param name="Type">
/// The type of message fragment. return enum. example text
/// </param>
/// <param name="Text">
/// Message text in fragment. return string. example missed it
/// </param>
/// <param name="Cheermote">
/// Optional. Metadata for a Cheermote. null if not a Cheermote fragment. return object
/// </param>
/// <param name="Emote">
/// Optional. Metadata for an Emote. null if not an Emote fragment. return object
/// </param>
/// <param name="Mention">
/// Optional. Metadata for a mention. null if not a mention fragment. return object
/// </param>
internal sealed record TwitchChatFragment(
	[property: JsonPropertyName("type")] TwitchChatFragmentType Type,
	[property: JsonPropertyName("text")] string Text,
	[property: JsonPropertyName("cheermote")] TwitchChatCheermote? Cheermote,
	[property: JsonPropertyName("emote")] TwitchChatEmote? Emote,
	[property: JsonPropertyName("mention")] TwitchChatMention? Mention,
	[property: JsonPropertyName("gif")] TwitchChatGif? Gif = null
);
