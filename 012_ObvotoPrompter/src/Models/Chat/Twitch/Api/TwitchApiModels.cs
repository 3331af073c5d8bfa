/*
 * Records describe the JSON exchanged with Twitch: EventSub envelopes, session and notification
 * payloads, subscription requests, and data-wrapped lookups of users, streams and chat badge sets.
 * They are serialized through TwitchJsonContext, whose Web defaults apply camelCase naming and
 * case-insensitive matching. Properties that must match snake_case wire names either carry
 * JsonPropertyName attributes or are declared in snake_case, which camelCase leaves unchanged
 * apart from the first letter. Nested records such as fragments, badges, replies and stream
 * channel data are reached through the root types the context registers.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Bound to the camelCase names subscription and challenge; Challenge stays null when the JSON has
/// no challenge field.
/// </summary>
public sealed record EventSubEnvelope(TwitchSubscriptionStatus Subscription, string? Challenge);

/// <summary>
/// Snake_case fields carry explicit attributes, while Color, Badges, Cheer, Reply, BadgesTier and
/// IsMessageBackToBack are matched under camelCase names such as badgesTier. The Web defaults also
/// read numbers written in quotes, so a reward id sent as "123" still fills the int?.
/// </summary>
internal sealed record TwitchChatMessageEvent(
	[property: JsonPropertyName("broadcaster_user_id")] string BroadcasterUserId,
	[property: JsonPropertyName("broadcaster_user_name")] string BroadcasterUserName,
	[property: JsonPropertyName("broadcaster_user_login")] string? BroadcasterUserLogin,
	[property: JsonPropertyName("chatter_user_id")] string ChatterUserId,
	[property: JsonPropertyName("chatter_user_name")] string ChatterUserName,
	[property: JsonPropertyName("chatter_user_login")] string ChatterUserLogin,
	[property: JsonPropertyName("message_id")] string MessageId,
	TwitchChatFragment[] Message,
	string Color,
	TwitchChatBadge[] Badges,
	TwitchChatTier? BadgesTier,
	[property: JsonPropertyName("message_type")] string MessageType,
	TwitchChatCheer? Cheer,
	TwitchChatReply? Reply,
	[property: JsonPropertyName("channel_points_custom_reward_id")] int? ChannelPointsCustomRewardId,
	[property: JsonPropertyName("source_broadcaster_user_id")] string? SourceBroadcasterUserId,
	bool? IsMessageBackToBack);

/// <summary>
/// One generic shape covers every notification kind. The context registers one closed form per
/// event, such as ChatMessageNotification for TwitchChatMessageEvent, so the caller picks the type
/// info that matches the subscription type.
/// </summary>
internal sealed record EventSubNotificationPayload<TEvent>(TEvent Event, EventSubSubscription Subscription);

/// <summary>
/// With no JsonPropertyName attributes, these properties bind under camelCase names such as
/// broadcasterUserId and isMessageBackToBack.
/// </summary>
public sealed record TwitchChatMessageDeleteEvent(
	string BroadcasterUserId,
	string BroadcasterUserName,
	string? BroadcasterUserLogin,
	string TargetUserId,
	string TargetUserName,
	string TargetUserLogin,
	string MessageId,
	bool IsMessageBackToBack
);

/// <summary>
/// Parameter names are already snake_case, so camelCase naming leaves connected_at and
/// keepalive_timeout_seconds as written and they match the wire names directly.
/// </summary>
internal sealed record EventSubSessionPayload(string id, string status, string connected_at, int keepalive_timeout_seconds, string? reconnect_url);
sealed record EventSubConditions(
	string broadcasterUserId
);
sealed record EventSubConditionsChatMessage(
	string broadcasterUserId,
	string userId
);
/// <summary>
/// Serialized outbound: names like session_status are written unchanged, and the condition's
/// broadcasterUserId is emitted in camelCase. Null optional fields are written as null, because the
/// Web defaults do not skip nulls.
/// </summary>
sealed record EventSubSubscriptionRequest(
	string type, 
	string version, 
	EventSubConditions condition, 
	EventSubTransportRequest transport,
	string session_status,
	string? connected_at_from,
	string? disconnected_at_from
);
/// <summary>
/// Its condition uses the chat-message shape, with both broadcasterUserId and userId, unlike the
/// single-field EventSubConditions sent in requests.
/// </summary>
internal sealed record EventSubSubscription(
	string id,
	string status,
	string type,
	string version,
	string cost,
	EventSubConditionsChatMessage condition,
	EventSubTransport transport,
	string created_at
);

public sealed record EventSubTransport(string Method, string SessionId, string? Secret);
public sealed record EventSubTransportRequest(
	string method,
	string callback,
	string secret
);
/// <summary>
/// Each response record wraps its items in a list bound to the data field.
/// </summary>
sealed record TwitchChatBadgeSetsResponse(List<TwitchChatBadgeSet> Data);
sealed record TwitchChatCheer(int Bits);
sealed record TwitchChatCheermote(string Prefix, int Bits, int Tier);
sealed record TwitchChatEmote(string Id, [property: JsonPropertyName("emote_set_id")] string EmoteSetId, [property: JsonPropertyName("owner_id")] string OwnerId, string[] Format);
sealed record TwitchChatGif(string id, string url);
sealed record TwitchChatMention(string MentionUserId, string MentionUserLogin, string MentionUserName);
sealed record TwitchChatReply(string ParentMessageId, string ParentMessageBody, string ParentUserId, string ParentUserName, string ParentUserLogin, string ThreadMessageId, string ThreadUserId, string ThreadUserName, string ThreadUserLogin);
sealed record TwitchChatClearUserMessagesEvent([property: JsonPropertyName("broadcaster_user_id")] string BroadcasterUserId, [property: JsonPropertyName("target_user_id")] string TargetUserId);
sealed record TwitchStreamInfo(string user_id, string user_name, string login, TwitchStreamInfo_channel channel, TwitchStreamInfo_commercial commercial);
sealed record TwitchStreamsResponse(List<TwitchStreamInfo> Data);
sealed record TwitchUser(string id, string login, string display_name, string? type, string? broadcaster_type);
sealed record TwitchUsersResponse(List<TwitchUser> Data);
sealed record TwitchChatBadge(string SetId, string Id, string Info);
/// <summary>
/// Set_id and Image_url_1x keep their underscores; case-insensitive matching lets them bind to
/// set_id and image_url_1x.
/// </summary>
sealed record TwitchChatBadgeSet(string Set_id, List<TwitchChatBadgeSetData> Versions);
internal sealed record TwitchChatBadgeSetData(
    string Id,
    string Image_url_1x,
    string Image_url_2x,
    string Image_url_4x,
    string Title,
    string Description,
    string Click_action,
    string Click_url
);
/// <summary>
/// A chat message body is an array of these fragments. Text holds the fragment's text, and the
/// cheermote, emote, mention and gif parts are nullable.
/// </summary>
sealed record TwitchChatFragment(TwitchChatFragmentType Type, string Text, TwitchChatCheermote? Cheermote, TwitchChatEmote? Emote, TwitchChatMention? Mention, TwitchChatGif? Gif);
/// <summary>
/// Followers is a double and viewer_count a nested TwitchStreamInfo_viewers, so the JSON must
/// supply a number in the first place and an object in the second.
/// </summary>
sealed record TwitchStreamInfo_channel(string broadcaster_id, string broadcaster_login, string? broadcaster_name, double followers, string game_id, string? game_name, string title, string tags, TwitchStreamInfo_viewers viewer_count, string thumbnail, string started_at, string live_message, string live_message_star);
sealed record TwitchChatFragmentType();
sealed record TwitchStreamInfo_commercial(string length, string date, bool isRunning, double secondsRemaining);
sealed record TwitchChatTier();
sealed record TwitchStreamInfo_viewers(int viewer_count);
