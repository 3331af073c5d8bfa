using Obvoto.Prompter.Models.Chat.Twitch;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

[JsonSourceGenerationOptions(JsonSerializerDefaults.Web)]
[JsonSerializable(typeof(EventSubEnvelope))]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatMessageEvent>), TypeInfoPropertyName = "ChatMessageNotification")]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatMessageDeleteEvent>), TypeInfoPropertyName = "ChatMessageDeleteNotification")]
[JsonSerializable(typeof(EventSubNotificationPayload<TwitchChatClearUserMessagesEvent>), TypeInfoPropertyName = "ChatClearUserMessagesNotification")]
[JsonSerializable(typeof(EventSubSessionPayload))]
[JsonSerializable(typeof(EventSubSubscriptionRequest))]
[JsonSerializable(typeof(TwitchUsersResponse))]
[JsonSerializable(typeof(TwitchStreamsResponse))]
[JsonSerializable(typeof(TwitchChatBadgeSetsResponse))]
internal partial class TwitchJsonContext : JsonSerializerContext { }
