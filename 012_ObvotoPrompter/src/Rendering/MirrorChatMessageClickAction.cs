/*
 * Payload naming the clicked chat message by its messageId.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record MirrorChatMessageClickAction(
    [property: JsonPropertyName("messageId")]
    string MessageId
);
