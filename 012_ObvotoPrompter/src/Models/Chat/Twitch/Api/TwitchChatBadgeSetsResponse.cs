/*
 * Maps the "data" array of a chat badge sets reply onto a record.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

internal sealed record TwitchChatBadgeSetsResponse(
    [property: JsonPropertyName("data")] TwitchChatBadgeSet[] Data);
