using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// A Twitch chat message with emotes, reply and badges.
/// </summary>
public record PrompterTwitchChatMessage(
    string Id,
    string SourceId,
    string BroadcasterId,
    string MessageType,
    string UserId,
    string Username,
    string UserColor,
    string Text,
    PrompterChatFragment[] Fragments,
    PrompterChatReplyData Reply,
    PrompterChatBadge[] Badges) : PrompterIncomingChatMessage
{
    /// <summary>
    /// The message ID.
    /// </summary>
    [JsonPropertyName("id")]
    public string Id { get; init; } = Id;

    /// <summary>
    /// The source ID.
    /// </summary>
    [JsonPropertyName("sourceId")]
    public string SourceId { get; init; } = SourceId;

    /// <summary>
    /// The ID of the broadcaster this message is from.
    /// </summary>
    [JsonPropertyName("broadcasterId")]
    public string BroadcasterId { get; init; } = BroadcasterId;

    /// <summary>
    /// The type of message.
    /// </summary>
    [JsonPropertyName("messageType")]
    public string MessageType { get; init; } = MessageType;

    /// <summary>
    /// The sending user's ID.
    /// </summary>
    [JsonPropertyName("userId")]
    public string UserId { get; init; } = UserId;

    /// <summary>
    /// The sending user's name.
    /// </summary>
    [JsonPropertyName("username")]
    public string Username { get; init; } = Username;

    /// <summary>
    /// The user's color represented as a hexadecimal string.
    /// </summary>
    [JsonPropertyName("userColor")]
    public string UserColor { get; init; } = UserColor;

    /// <summary>
    /// The raw message text.
    /// </summary>
    [JsonPropertyName("text")]
    public string Text { get; init; } = Text;

    /// <summary>
    /// The parsed fragments of the chat message, where fragments are pieces of text or emotes.
    /// </summary>
    [JsonPropertyName("fragments")]
    public PrompterChatFragment[] Fragments { get; init; } = Fragments;

    /// <summary>
    /// <para>The reply thread data, if any.</para>
    ///
    /// <para>Contains threading information (who the user is replying to, and the original message the
    /// user is replying to) if the chat message is a reply.</para>
    /// </summary>
    [JsonPropertyName("reply")]
    public PrompterChatReplyData Reply { get; init; } = Reply;

    /// <summary>
    /// <para>The parsed chat badges of the sender.</para>
    ///
    /// <para>List of "badges" attached to the user, such as "Subscriber" and other accolades like
    /// Twitch staff indication.</para>
    /// </summary>
    [JsonPropertyName("badges")]
    public PrompterChatBadge[] Badges { get; init; } = Badges;
}
