using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// Source-generated STJ context for Kick API + Pusher realtime DTOs.
///
/// Scope:
/// <list type="bullet">
///   <item><description>Wire DTOs that flow through the API/webhook/pusher boundaries today</description></item>
///   <item><description>JSON-bearer webhook responses (KickUsersResponse, KickChannelsResponse)</description></item>
///   <item><description>Kick 2026 chatroom bridge response (minted broadcasterUserId for Pusher light-path)</description></item>
///   <item><description>Kick 2026 OFFICIAL API chat models (KickChatMessageEvent and children) for the api.kick.com/public/v1/chat surface</description></item>
///   <item><description>Pusher envelope types (PusherEvent, PusherRequest&lt;TData&gt; for subscribe + ping)</description></item>
///   <item><description>Realtime descriptor request/response from the /public/v1/realtime/ws-descriptor endpoint</description></item>
/// </list>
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
// Official chat models.
[JsonSerializable(typeof(KickChatMessageEvent))]
[JsonSerializable(typeof(KickMessageDeletedEvent))]
[JsonSerializable(typeof(KickUserBannedEvent))]
internal partial class KickJsonContext : JsonSerializerContext;
