using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Represents the scroll state of the chat mirror display, including the current scroll position, whether the view is
/// at the bottom, and the identifier of the selected message.
/// </summary>
/// <param name="ScrollFraction">The fraction of the chat history that has been scrolled, as a value between 0.0 and 1.0.</param>
/// <param name="AtBottom">A value indicating whether the chat view is currently scrolled to the bottom of the message list.</param>
/// <param name="SelectedMessageId">The unique identifier of the currently selected chat message, or null if no message is selected.</param>
public record PrompterMirrorChatScrollState(
    [property: JsonPropertyName("scrollFraction")]
    double ScrollFraction,
    [property: JsonPropertyName("atBottom")]
    bool AtBottom,
    [property: JsonPropertyName("selectedMessageId")]
    string? SelectedMessageId);
