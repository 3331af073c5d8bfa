using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Kick;

/// <summary>
/// Represents an event received over the Pusher WebSocket connection.
/// Contains the event name, the event-specific data payload, and the channel the event originated from.
/// </summary>
/// <param name="Event">The name of the event. This determines the type of data located in <see cref="Data"/>.</param>
/// <param name="Data">
/// The JSON payload associated with the event.
/// Its structure depends entirely on <see cref="Event"/> and must be parsed accordingly based on the expected event type.
/// </param>
/// <param name="Channel">The channel from which the event was sent.</param>
internal sealed record PusherEvent(
        [property: JsonPropertyName("event")]
        string Event,
        [property: JsonPropertyName("data")]
        JsonElement Data,
        [property: JsonPropertyName("channel")]
        string Channel);

/// <summary>
/// Represents a Pusher WebSocket request message with a strongly-typed event name and data payload.
/// </summary>
/// <typeparam name="TData">The type of the data payload included in the request.</typeparam>
/// <param name="Event">The name of the event type for this request.</param>
/// <param name="Data">The data payload for this request message.</param>
internal sealed record PusherRequest<TData>(
        [property: JsonPropertyName("event")]
        string Event,
        [property: JsonPropertyName("data")]
        TData Data);

/// <summary>
/// Represents the data payload included in a Pusher subscription request message.
/// </summary>
/// <param name="Auth">The authentication token used to authorize the subscription to the channel.</param>
/// <param name="Channel">The name of the channel to subscribe to.</param>
internal sealed record PusherSubscribeData(
        [property: JsonPropertyName("auth")] string Auth,
        [property: JsonPropertyName("channel")]
        string Channel);

/// <summary>
/// Represents the data payload sent in a Pusher WebSocket ping/pong heartbeat.
/// This type serves as a strongly-typed payload containing no additional properties.
/// </summary>
internal sealed record PusherPingData;
