using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Individual chunk of chat content. For example, the message "Hello Kappa" with the Kappa emote,
/// the fragments are [text: "Hello", space text: " ", emote: "Kappa"].
/// </summary>
internal sealed record TwitchChatFragment(
    [property: JsonPropertyName("type")] TwitchChatFragmentType Type,
    [property: JsonPropertyName("text")] string? Text,
    [property: JsonPropertyName("cheermote")] TwitchChatCheermote? Cheermote,
    [property: JsonPropertyName("emote")] TwitchChatEmote? Emote,
    [property: JsonPropertyName("mention")] TwitchChatMention? Mention,
    [property: JsonPropertyName("gif")] TwitchChatGif? Gif
);
