using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// A Twitch chat message forwarded to the prompter chat renderer.
/// </summary>
/// <param name="Id">Twitch message identifier.</param>
/// <param name="SourceId">Optional Streamer.bot or service source identifier.</param>
/// <param name="BroadcasterId">Optional Twitch broadcaster identifier.</param>
/// <param name="MessageType">Twitch message type, usually chat or action.</param>
/// <param name="Username">Display name for the sending user.</param>
/// <param name="UserColor">Twitch user color, preferably as a hex value.</param>
/// <param name="Text">Plain message text.</param>
/// <param name="Fragments">Structured Twitch message fragments such as text and native emotes.</param>
public record PrompterTwitchChatMessage(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("sourceId")] string? SourceId,
    [property: JsonPropertyName("broadcasterId")] string? BroadcasterId,
    [property: JsonPropertyName("messageType")] string MessageType,
    [property: JsonPropertyName("username")] string Username,
    [property: JsonPropertyName("userColor")] string? UserColor,
    [property: JsonPropertyName("text")] string Text,
    [property: JsonPropertyName("fragments")] PrompterChatFragment[] Fragments)
    : PrompterIncomingChatMessage;
