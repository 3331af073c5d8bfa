using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// A YouTube live chat message delivered to the prompter. Mirrors the YouTube chat-message shape.
/// </summary>
/// <param name="Id">YouTube chat message identifier.</param>
/// <param name="SourceId">Source identifier of the YouTube channel the message arrived from.</param>
/// <param name="BroadcasterId">YouTube channel id of the broadcaster (the channel receiving the chat).</param>
/// <param name="MessageType">Wire <c>message_type</c> value (<c>text</c>, <c>sticker</c>, <c>superchat</c>, etc.).</param>
/// <param name="Username">Display name of the user that posted the message.</param>
/// <param name="UserColor">Resolved display colour.</param>
/// <param name="Text">Message body text.</param>
/// <param name="SuperChat">Details of a paid SuperChat attached to this message, or <c>null</c> if the message isn't a SuperChat.</param>
/// <param name="SuperSticker">Details of a paid SuperSticker attached to this message, or <c>null</c> if the message isn't a SuperSticker.</param>
public record PrompterYouTubeChatMessage(
    [property: JsonPropertyName("id")] string? Id,
    [property: JsonPropertyName("sourceId")] string? SourceId,
    [property: JsonPropertyName("broadcasterId")] string? BroadcasterId,
    [property: JsonPropertyName("messageType")] string? MessageType,
    [property: JsonPropertyName("username")] string? Username,
    [property: JsonPropertyName("userColor")] string? UserColor,
    [property: JsonPropertyName("text")] string? Text,
    [property: JsonPropertyName("superChat")] PrompterSuperChatData? SuperChat,
    [property: JsonPropertyName("superSticker")] PrompterSuperStickerData? SuperSticker)
    : PrompterIncomingChatMessage;
