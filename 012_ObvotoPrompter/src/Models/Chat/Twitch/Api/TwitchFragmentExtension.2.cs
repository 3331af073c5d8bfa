/*
 * Converts a deserialized Twitch chat fragment into the prompter's own fragment model. It maps the
 * type through ToPrompterChatFragmentType, keeps the text as is, and rebuilds each metadata record
 * field by field.
 */
using Obvoto.Prompter.Rendering;
namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Extension methods that let Twitch API fragment records be turned into PrompterChatFragment
/// values.
/// </summary>
internal static class TwitchFragmentExtension
{
	/// <summary>
	/// The GIF id takes the first non-null of Id, GifId and Url. For example, with Id and GifId
	/// both null, the Url fills both Id and Url.
	/// </summary>
	internal static PrompterChatFragment ToPrompterChatFragment(this TwitchChatFragment twitchChatFragment)
	{
		// Each metadata block is copied only when present; a plain text fragment carries null
		// emote, cheermote, mention and GIF data.
		return new PrompterChatFragment(
			Type: twitchChatFragment.Type.ToPrompterChatFragmentType(),
			Text: twitchChatFragment.Text,
			Emote: twitchChatFragment.Emote is not null
				? new PrompterChatEmoteData(
					Id: twitchChatFragment.Emote.Id,
					EmoteSetId: twitchChatFragment.Emote.EmoteSetId,
					OwnerId: twitchChatFragment.Emote.OwnerId,
					Format: twitchChatFragment.Emote.Format)
				: null,
			Cheermote: twitchChatFragment.Cheermote is not null
				? new PrompterChatCheermoteData(
					Prefix: twitchChatFragment.Cheermote.Prefix,
					Bits: twitchChatFragment.Cheermote.Bits,
					Tier: twitchChatFragment.Cheermote.Tier)
				: null,
			Mention: twitchChatFragment.Mention is not null
				? new PrompterChatMentionData(
					UserId: twitchChatFragment.Mention.UserId,
					UserName: twitchChatFragment.Mention.UserName,
					UserLogin: twitchChatFragment.Mention.UserLogin)
				: null,
			Gif: twitchChatFragment.Gif is not null
				? new PrompterChatGifData(
					Id: twitchChatFragment.Gif.Id ?? twitchChatFragment.Gif.GifId ?? twitchChatFragment.Gif.Url,
					Url: twitchChatFragment.Gif.Url)
				: null);
	}
}
