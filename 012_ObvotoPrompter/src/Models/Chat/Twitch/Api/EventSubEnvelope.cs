namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

using System.Text.Json;
using System.Text.Json.Serialization;

/// <summary>
/// Envelope for the Twitch EventSub WebSocket messages. Published by Twitch, do not modify.
/// </summary>
internal sealed record EventSubEnvelope(
    [property: JsonPropertyName("metadata")] EventSubMetadata Metadata,
    [property: JsonPropertyName("payload")] JsonElement Payload);
