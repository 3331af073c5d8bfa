using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// A Kick chat message as the renderer receives it; like the Twitch and YouTube messages it
/// derives the parameterless base, whose "provider" discriminator names it "kick".
/// </summary>
public record PrompterKickChatMessage(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("sourceId")] string SourceId,
    [property: JsonPropertyName("broadcasterId")] string BroadcasterId,
    [property: JsonPropertyName("messageType")] string MessageType,
    [property: JsonPropertyName("userId")] string UserId,
    [property: JsonPropertyName("username")] string Username,
    [property: JsonPropertyName("userColor")] string UserColor,
    [property: JsonPropertyName("text")] string Text,
    [property: JsonPropertyName("fragments")] PrompterChatFragment[] Fragments,
    [property: JsonPropertyName("reply")] PrompterChatReplyData Reply,
    [property: JsonPropertyName("badges")] PrompterChatBadge[] Badges) : PrompterIncomingChatMessage;
