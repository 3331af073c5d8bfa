using System.Text.Json;
using System.Text.Json.Serialization;
using Obvoto.Prompter.Models.Chat.Kick;

namespace Obvoto.Prompter.Models.Chat.Kick;

[JsonSourceGenerationOptions(JsonSerializerDefaults.Web)]
[JsonSerializable(typeof(KickUsersResponse))]
[JsonSerializable(typeof(KickChannelsResponse))]
[JsonSerializable(typeof(KickChatroomBridgeResponse))]
[JsonSerializable(typeof(KickRealtimeDescriptorRequest))]
[JsonSerializable(typeof(KickRealtimeDescriptorResponse))]
[JsonSerializable(typeof(PusherEvent))]
[JsonSerializable(typeof(PusherRequest<PusherSubscribeData>), TypeInfoPropertyName = "PusherSubscribeRequest")]
[JsonSerializable(typeof(PusherRequest<PusherPingData>), TypeInfoPropertyName = "PusherPingRequest")]
[JsonSerializable(typeof(KickChatMessageEvent))]
[JsonSerializable(typeof(KickMessageDeletedEvent))]
[JsonSerializable(typeof(KickUserBannedEvent))]
internal partial class KickJsonContext:JsonSerializerContext { }
