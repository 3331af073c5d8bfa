/*
 * Converts a deserialized Twitch chat fragment into the prompter's own fragment model.
 * ToPrompterChatFragment copies the text and maps each optional emote, cheermote and mention
 * payload into its prompter counterpart. The type mapping and the GIF conversion both depend on
 * the GIF having a non-empty URL, so a GIF fragment without one becomes text with no GIF data.
 */
using Obvoto.Prompter.Rendering;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

internal static class TwitchFragmentExtension
{
    internal static PrompterChatFragment ToPrompterChatFragment(this TwitchChatFragment twitchChatFragment)
    {
        var type = ToPrompterChatFragmentType(twitchChatFragment);
        var text = twitchChatFragment.Text;
        PrompterChatEmoteData? emote = twitchChatFragment.Emote is { } twitchEmote
            ? new PrompterChatEmoteData(twitchEmote.Id, twitchEmote.EmoteSetId, twitchEmote.OwnerId, twitchEmote.Format)
            : null;
        PrompterChatCheermoteData? cheermote = twitchChatFragment.Cheermote is { } twitchCheermote
            ? new PrompterChatCheermoteData(twitchCheermote.Prefix, twitchCheermote.Bits, twitchCheermote.Tier)
            : null;
        PrompterChatMentionData? mention = twitchChatFragment.Mention is { } twitchMention
            ? new PrompterChatMentionData(twitchMention.UserId, twitchMention.UserName, twitchMention.UserLogin)
            : null;
        var gif = twitchChatFragment.Gif?.ToPrompterChatGifData();

        return new PrompterChatFragment(type, text, emote, cheermote, mention, gif);
    }

    private static PrompterChatFragmentType ToPrompterChatFragmentType(this TwitchChatFragment twitchChatFragment)
    {
        return twitchChatFragment.Type switch
        {
            TwitchChatFragmentType.Cheermote => PrompterChatFragmentType.Cheermote,
            TwitchChatFragmentType.Emote => PrompterChatFragmentType.Emote,
            TwitchChatFragmentType.Mention => PrompterChatFragmentType.Mention,
            TwitchChatFragmentType.Gif when twitchChatFragment.Gif?.HasUrl == true => PrompterChatFragmentType.Gif,
            _ => PrompterChatFragmentType.Text
        };
    }

    private static PrompterChatGifData? ToPrompterChatGifData(this TwitchChatGif twitchChatGif)
    {
        if (!twitchChatGif.HasUrl)
        {
            return null;
        }

        // The identifier falls back from Id to GifId to the URL itself, so a GIF with neither id
        // still gets a non-null identifier.
        return new PrompterChatGifData(twitchChatGif.Id ?? twitchChatGif.GifId ?? twitchChatGif.Url, twitchChatGif.Url);
    }
}
