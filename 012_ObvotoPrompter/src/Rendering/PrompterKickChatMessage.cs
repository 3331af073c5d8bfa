using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Always passes IncomingMessageType.KickReceived to the base, whatever the messageType field
/// holds. Only SourceId, BroadcasterId, Id and Username go to the base; every other field lives
/// only on this record.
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
    [property: JsonPropertyName("badges")] PrompterChatBadge[] Badges) : PrompterIncomingChatMessage (
        IncomingMessageType.KickReceived,
        SourceId,
        BroadcasterId,
        Id, Username
    );
