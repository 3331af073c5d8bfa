using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// A YouTube chat message with super chat, super sticker and badges.
/// </summary>
public record PrompterYouTubeChatMessage(
    string Id,
    string SourceId,
    string BroadcasterId,
    string MessageType,
    string UserId,
    string Username,
    string UserColor,
    string Text,
    PrompterSuperChatData SuperChat,
    PrompterSuperStickerData SuperSticker,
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
    /// The Super Chat details.
    /// </summary>
    [JsonPropertyName("superChat")]
    public PrompterSuperChatData SuperChat { get; init; } = SuperChat;

    /// <summary>
    /// The Super Sticker details.
    /// </summary>
    [JsonPropertyName("superSticker")]
    public PrompterSuperStickerData SuperSticker { get; init; } = SuperSticker;

    /// <summary>
    /// <para>The parsed custom and service badges of the sender.</para>
    ///
    /// <para>List of "badges" attached to the user, such as "Subscriber" and other accolades like
    /// YouTube staff indication.</para>
    /// </summary>
    [JsonPropertyName("badges")]
    public PrompterChatBadge[] Badges { get; init; } = Badges;
}
