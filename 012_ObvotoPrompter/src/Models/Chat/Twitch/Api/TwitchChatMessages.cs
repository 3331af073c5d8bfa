using Obvoto.Prompter.Rendering;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Models.Chat.Twitch.Api;

/// <summary>
/// Represents the events sent in a Twitch chat.
/// </summary>
internal sealed record EventSubNotificationPayload<TEvent>(
    [property: JsonPropertyName("event")]
    TEvent Event
);

/// <summary>
/// Translates Twitch chat fragment kinds into the renderer's fragment types.
/// </summary>
internal static class TwitchChatFragmentTypeExtensions
{
    /// <summary>
    /// Only the five known kinds are mapped. Any other value, including a kind added later, throws
    /// NotSupportedException, so callers must handle or filter it.
    /// </summary>
    internal static PrompterChatFragmentType ToPrompterChatFragmentType(this TwitchChatFragmentType twitchChatFragmentType) =>
        twitchChatFragmentType switch
        {
            TwitchChatFragmentType.Text => PrompterChatFragmentType.Text,
            TwitchChatFragmentType.Cheermote => PrompterChatFragmentType.Cheermote,
            TwitchChatFragmentType.Emote => PrompterChatFragmentType.Emote,
            TwitchChatFragmentType.Mention => PrompterChatFragmentType.Mention,
            TwitchChatFragmentType.Gif => PrompterChatFragmentType.Gif,
            _ => throw new NotSupportedException($"Unsupported TwitchChatFragmentType: {twitchChatFragmentType}"),
        };
}
