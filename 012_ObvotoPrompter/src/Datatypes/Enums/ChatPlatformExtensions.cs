/*
 * Maps ChatPlatform to a lowercase provider key, to the rendering layer's provider and to the
 * event-tracking provider. The first two throw ArgumentOutOfRangeException for an unmapped value,
 * while the tracking mapping returns Invalid instead.
 */
using Obvoto.Prompter.Rendering;
using Obvoto.EventTracking;

namespace Obvoto.Prompter.Datatypes.Enums;

internal static class ChatPlatformExtensions
{
    public static string ToProviderKey(this ChatPlatform provider)
    {
        // For example, ChatPlatform.YouTube yields "youtube" and Kick yields "kick".
        return provider switch
        {
            ChatPlatform.Twitch => "twitch",
            ChatPlatform.YouTube => "youtube",
            ChatPlatform.Kick => "kick",
            _ => throw new ArgumentOutOfRangeException(nameof(provider))
        };
    }

    /// <summary>
    /// Matched by member rather than by name, so the rendering enum's Youtube spelling needs no
    /// special handling.
    /// </summary>
    public static PrompterChatProvider ToPrompterChatProvider(this ChatPlatform platform) => platform switch
    {
        ChatPlatform.Twitch => PrompterChatProvider.Twitch,
        ChatPlatform.YouTube => PrompterChatProvider.Youtube,
        ChatPlatform.Kick => PrompterChatProvider.Kick,
        _ => throw new ArgumentOutOfRangeException(nameof(platform), $"Unsupported chat platform: {platform}")
    };

    /// <summary>
    /// Falls back to Invalid instead of throwing, so tracking never fails on a new platform.
    /// </summary>
    public static ChatProvider ToTrackingChatProvider(this ChatPlatform platform) => platform switch
    {
        ChatPlatform.Twitch => ChatProvider.Twitch,
        ChatPlatform.YouTube => ChatProvider.YouTube,
        ChatPlatform.Kick => ChatProvider.Kick,
        _ => ChatProvider.Invalid
    };
}
