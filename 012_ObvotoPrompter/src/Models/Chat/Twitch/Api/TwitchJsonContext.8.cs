using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Source-generated <see cref="JsonSerializerContext"/> covering the
/// concrete Twitch EventSub transport and data types.
/// Generic closed instantiations (e.g. chat message notifications) are listed as
/// concrete <see cref="JsonSerializableAttribute"/> entries with their own type info names.
/// </summary>
[JsonSourceGenerationOptions(JsonSerializerDefaults.Web)]
[JsonSerializable(typeof(EventSubEnvelope))]
[JsonSerializable(typeof(EventSubSessionPayload))]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatMessageEvent>),
                  TypeInfoPropertyName = "ChatMessageNotification")]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatMessageDeleteEvent>),
                  TypeInfoPropertyName = "ChatMessageDeleteNotification")]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatClearUserMessagesEvent>),
                  TypeInfoPropertyName = "ChatClearUserMessagesNotification")]
[JsonSerializable(typeof(EventSubSubscriptionRequest))]
[JsonSerializable(typeof(TwitchUsersResponse))]
[JsonSerializable(typeof(TwitchStreamsResponse))]
[JsonSerializable(typeof(TwitchChatBadgeSetsResponse))]
internal partial class TwitchJsonContext : JsonSerializerContext
{
}
