using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Represents a message containing information about the chat state, including the message itself and the time it was
/// received.
/// </summary>
/// <param name="Message">The incoming chat message associated with this state update.</param>
/// <param name="ReceivedAtMs">The timestamp, in milliseconds, indicating when the message was received.</param>
public record PrompterChatStateMessage(
    [property: JsonPropertyName("message")]
    PrompterIncomingChatMessage Message,
    [property: JsonPropertyName("receivedAtMs")]
    double ReceivedAtMs);
