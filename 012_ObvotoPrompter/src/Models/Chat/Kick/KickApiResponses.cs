using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// Kick users lookup; users arrive in the top-level "data" array.
/// </summary>
internal sealed record KickUsersResponse([property: JsonPropertyName("data")] KickUser[] Data);

internal sealed record KickUser(
    [property: JsonPropertyName("user_id")] int UserId,
    [property: JsonPropertyName("name")] string Name,
    [property: JsonPropertyName("profile_picture")] string ProfilePicture);

/// <summary>
/// Kick channels lookup; channels arrive in the top-level "data" array.
/// </summary>
internal sealed record KickChannelsResponse([property: JsonPropertyName("data")] KickChannel[] Data);

/// <summary>
/// The chatroom bridge's answer for a channel slug: the id of the channel's chatroom.
/// </summary>
internal sealed record KickChatroomBridgeResponse([property: JsonPropertyName("chatroomId")] long ChatroomId);

/// <summary>
/// Realtime providers a client can accept; Kick's chatrooms are served over Pusher.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<KickRealtimeProvider>))]
internal enum KickRealtimeProvider
{
    [JsonStringEnumMemberName("pusher")]
    Pusher,
}

/// <summary>
/// Where and how to open the realtime connection: the provider and its WebSocket URL.
/// </summary>
internal sealed record KickRealtimeDescriptorResponse(
    [property: JsonPropertyName("provider")] KickRealtimeProvider Provider,
    [property: JsonPropertyName("url")] string Url);
