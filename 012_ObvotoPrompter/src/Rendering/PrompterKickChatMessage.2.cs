using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Represents a chat message received from a Kick chat channel.
/// </summary>
/// <remarks>This type is typically used to convert and transmit chat messages from Kick to other components or
/// services. All properties are immutable after initialization.</remarks>
/// <param name="Id">The unique identifier for the chat message.</param>
/// <param name="SourceId">The identifier of the message source, such as a specific chat group or room.</param>
/// <param name="BroadcasterId">The unique identifier of the broadcaster who owns the chat channel.</param>
/// <param name="MessageType">The type or category of the chat message, such as text or system notification.</param>
/// <param name="Username">The display name of the user who sent the chat message.</param>
/// <param name="UserColor">The color associated with the user's identity in chat, expressed as a string value.</param>
/// <param name="Text">The content of the chat message as sent by the user.</param>
/// <param name="Fragments">An array of message fragments representing the components of the chat message, such as text, emotes, or other content types.</param>
public record PrompterKickChatMessage(
    [property: JsonPropertyName("id")]
    string Id,
    [property: JsonPropertyName("sourceId")]
    string SourceId,
    [property: JsonPropertyName("broadcasterId")]
    string BroadcasterId,
    [property: JsonPropertyName("messageType")]
    string MessageType,
    [property: JsonPropertyName("username")]
    string Username,
    [property: JsonPropertyName("userColor")]
    string UserColor,
    [property: JsonPropertyName("text")]
    string Text,
    [property: JsonPropertyName("fragments")]
    PrompterChatFragment[] Fragments) : PrompterIncomingChatMessage;
