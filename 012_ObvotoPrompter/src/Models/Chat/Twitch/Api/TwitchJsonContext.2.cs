using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

// Source-generated JSON context for the Twitch API payloads.
[JsonSourceGenerationOptions(JsonSerializerDefaults.Web)]
// Top-level EventSub envelope handling.
[JsonSerializable(typeof(EventSubEnvelope))]
[JsonSerializable(typeof(EventSubSessionPayload))]
// Chat notification payloads, one per subscription type we deserialize.
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatMessageEvent>), TypeInfoPropertyName = "ChatMessageNotification")]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatMessageDeleteEvent>), TypeInfoPropertyName = "ChatMessageDeleteNotification")]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatClearUserMessagesEvent>), TypeInfoPropertyName = "ChatClearUserMessagesNotification")]
// Subscription bootstrap request.
[JsonSerializable(typeof(EventSubSubscriptionRequest))]
// Helix Get Users response shape.
[JsonSerializable(typeof(TwitchUsersResponse))]
// Helix Get Streams response shape.
[JsonSerializable(typeof(TwitchStreamsResponse))]
// Helix Get Chat Badge Sets response shape.
[JsonSerializable(typeof(TwitchChatBadgeSetsResponse))]
internal partial class TwitchJsonContext : JsonSerializerContext
{
}
