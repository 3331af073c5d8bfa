/*
 * Maps Twitch EventSub wire strings to C# types. Message types and chat message types use the
 * standard string enum converter with the snake_case names on their members. Subscription types
 * are plain string constants, and fragment types go through a custom converter.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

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
    Revocation,
}

/// <summary>
/// Constants rather than an enum, so each value is the subscription type string itself.
/// </summary>
internal static class EventSubSubscriptionType
{
    internal const string ChatMessage = "channel.chat.message";
    internal const string ChatMessageDelete = "channel.chat.message_delete";
    internal const string ChatClearUserMessages = "channel.chat.clear_user_messages";
    internal const string ChatClear = "channel.chat.clear";
}

/// <summary>
/// Uses its own converter, unlike the generic string enum converter on the other enums here.
/// </summary>
[JsonConverter(typeof(TwitchChatFragmentTypeConverter))]
internal enum TwitchChatFragmentType
{
    /// <summary>
    /// Unknown has no wire name and, as the first member, holds 0, the enum's default value.
    /// </summary>
    Unknown,
    [JsonStringEnumMemberName("text")]
    Text,
    [JsonStringEnumMemberName("cheermote")]
    Cheermote,
    [JsonStringEnumMemberName("emote")]
    Emote,
    [JsonStringEnumMemberName("mention")]
    Mention,
    [JsonStringEnumMemberName("gif")]
    Gif,
}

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
    PowerUpsGigantifiedEmote,
}
