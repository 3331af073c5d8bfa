using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Body for PRIVMSG, which contains the user's message.
/// </summary>
internal sealed record TwitchChatMessageBody(
    [property: JsonPropertyName("text")] string Text,
    [property: JsonPropertyName("fragments")] TwitchChatFragment[] Fragments
);
