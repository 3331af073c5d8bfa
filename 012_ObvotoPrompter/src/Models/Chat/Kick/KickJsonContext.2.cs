namespace Obvoto.Prompter.Models.Chat.Kick;

using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// Serializer context configuration for reflection-free serialization.
/// </summary>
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
[JsonSourceGenerationOptions(JsonSerializerDefaults.Web)]
internal partial class KickJsonContext : JsonSerializerContext
{
}
