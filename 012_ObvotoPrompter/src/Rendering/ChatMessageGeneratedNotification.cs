/*
 * Wraps one incoming chat message object under the JSON key "message".
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record ChatMessageGeneratedNotification([property: JsonPropertyName("message")] PrompterIncomingChatMessage Message);
