/*
 * Holds a Twitch streams response, mapping the JSON "data" array to stream entries.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// The property: target puts the name mapping on the generated Data property.
/// </summary>
internal sealed record TwitchStreamsResponse([property: JsonPropertyName("data")] TwitchStream[] Data);
