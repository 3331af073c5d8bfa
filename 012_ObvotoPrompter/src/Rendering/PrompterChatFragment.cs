using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering
{
    /// <summary>
    /// A single, already tokenized piece of a chat message body, e.g.
    /// <c>{"type":"text","text":"…"}</c> for plain text.
    /// </summary>
    /// <param name="Type">Which fragment kind this is.</param>
    /// <param name="Text">The visible text of the fragment.</param>
    /// <param name="Emote">Emote metadata; populated when <see cref="Type"/> is <see cref="PrompterChatFragmentType.Emote"/>.</param>
    /// <param name="Cheermote">Cheermote metadata; populated when <see cref="Type"/> is <see cref="PrompterChatFragmentType.Cheermote"/>.</param>
    /// <param name="Mention">Mention metadata; populated when <see cref="Type"/> is <see cref="PrompterChatFragmentType.Mention"/>.</param>
    /// <param name="Gif">GIF metadata; populated when <see cref="Type"/> is <see cref="PrompterChatFragmentType.Gif"/>.</param>
    public record PrompterChatFragment(
        [property: JsonPropertyName("type")] PrompterChatFragmentType Type,
        [property: JsonPropertyName("text")] string Text,
        [property: JsonPropertyName("emote")] PrompterChatEmoteData Emote,
        [property: JsonPropertyName("cheermote")] PrompterChatCheermoteData Cheermote,
        [property: JsonPropertyName("mention")] PrompterChatMentionData Mention,
        [property: JsonPropertyName("gif")] PrompterChatGifData Gif);
}
