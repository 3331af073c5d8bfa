using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Metadata of a Twitch EventSub WebSocket message. Published by Twitch.
/// </summary>
internal sealed record EventSubMetadata(
    [property: JsonPropertyName("message_id")] string MessageId,
    [property: JsonPropertyName("message_type")] EventSubMessageType MessageType,
    [property: JsonPropertyName("message_timestamp")] string MessageTimestamp,
    [property: JsonPropertyName("subscription_type")] string? SubscriptionType);

/// <summary>
/// Payload of the session_welcome and session_reconnect messages.
/// </summary>
internal sealed record EventSubSessionPayload([property: JsonPropertyName("session")] EventSubSession Session);

internal sealed record EventSubSession(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("keepalive_timeout_seconds")] int? KeepaliveTimeoutSeconds,
    [property: JsonPropertyName("reconnect_url")] string? ReconnectUrl);

/// <summary>
/// Body of a subscription request sent to the Helix EventSub endpoint.
/// </summary>
internal sealed record EventSubSubscriptionRequest(
    [property: JsonPropertyName("type")] string Type,
    [property: JsonPropertyName("version")] string Version,
    [property: JsonPropertyName("condition")] EventSubCondition Condition,
    [property: JsonPropertyName("transport")] EventSubTransport Transport);

internal sealed record EventSubCondition(
    [property: JsonPropertyName("broadcaster_user_id")] string BroadcasterUserId,
    [property: JsonPropertyName("user_id")] string UserId);

internal sealed record EventSubTransport(
    [property: JsonPropertyName("method")] string Method,
    [property: JsonPropertyName("session_id")] string SessionId);
