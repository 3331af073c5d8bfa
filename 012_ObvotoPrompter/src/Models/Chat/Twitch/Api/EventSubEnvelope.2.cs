/*
 * Holds one EventSub message: optional metadata plus a payload kept as an unparsed JsonElement.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

internal sealed record EventSubEnvelope([property: JsonPropertyName("metadata")] EventSubMetadata? Metadata, [property: JsonPropertyName("payload")] JsonElement Payload);
