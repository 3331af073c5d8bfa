/*
 * Maps Twitch chat and EventSub JSON string values onto enums: message fragment kinds, chat
 * message kinds and EventSub session message types. The converter matches only the listed
 * snake_case names, so an unlisted string from Twitch fails to deserialize with a JSON exception
 * instead of falling back to a default member.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

[JsonConverter(typeof(JsonStringEnumConverter<TwitchChatFragmentType>))]
internal enum TwitchChatFragmentType
{
    [JsonStringEnumMemberName("text")]
    Text,
    [JsonStringEnumMemberName("cheermote")]
    Cheermote,
    [JsonStringEnumMemberName("emote")]
    Emote,
    [JsonStringEnumMemberName("mention")]
    Mention
}

/// <summary>
/// Each message kind must appear here with its exact wire name to parse.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<TwitchChatMessageType>))]
internal enum TwitchChatMessageType
{
    [JsonStringEnumMemberName("text")]
    Text,
    [JsonStringEnumMemberName("channel_points_highlighted")]
    ChannelPointsHighlighted,
    [JsonStringEnumMemberName("channel_points_sub_only")]
    ChannelPointsSubOnly,
    [JsonStringEnumMemberName("user_intro")]
    UserIntro,
    [JsonStringEnumMemberName("power_ups_message_effect")]
    PowerUpsMessageEffect,
    [JsonStringEnumMemberName("power_ups_gigantified_emote")]
    PowerUpsGigantifiedEmote
}

[JsonConverter(typeof(JsonStringEnumConverter<EventSubMessageType>))]
internal enum EventSubMessageType
{
    [JsonStringEnumMemberName("session_welcome")]
    SessionWelcome,
    [JsonStringEnumMemberName("session_keepalive")]
    SessionKeepalive,
    [JsonStringEnumMemberName("notification")]
    Notification,
    [JsonStringEnumMemberName("session_reconnect")]
    SessionReconnect,
    [JsonStringEnumMemberName("revocation")]
    Revocation
}
