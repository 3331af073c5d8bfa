using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// AOT-compatible JSON context for Kick.com API serialization/deserialization.
/// </summary>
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
internal partial class KickJsonContext : JsonSerializerContext;
