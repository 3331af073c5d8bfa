using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// Source-generated JSON serializer context for Kick API responses.
/// </summary>
[JsonSerializable(typeof(KickUsersResponse))]
[JsonSerializable(typeof(KickChannelsResponse))]
[JsonSerializable(typeof(KickChatroomBridgeResponse))]
[JsonSerializable(typeof(KickRealtimeDescriptorRequest))]
[JsonSerializable(typeof(KickRealtimeDescriptorResponse))]
[JsonSerializable(typeof(PusherEvent))]
[JsonSerializable(typeof(PusherRequest<PusherSubscribeData>), TypeInfoPropertyName = nameof(PusherSubscribeRequest))]
[JsonSerializable(typeof(PusherRequest<PusherPingData>), TypeInfoPropertyName = nameof(PusherPingRequest))]
[JsonSerializable(typeof(KickChatMessageEvent))]
[JsonSerializable(typeof(KickMessageDeletedEvent))]
[JsonSerializable(typeof(KickUserBannedEvent))]
[JsonSourceGenerationOptions(JsonSerializerDefaults.Web)]
internal partial class KickJsonContext : JsonSerializerContext;
