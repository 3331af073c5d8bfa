using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Represents the collection of accessibility labels and user-visible strings used in the Prompter chat UI.
/// </summary>
public record PrompterChatStrings
{
    /// <summary>
    /// Initializes a new instance of the PrompterChatStrings record with empty string values for all chat-related
    /// properties.
    /// </summary>
    public PrompterChatStrings()
    {
        // Every property starts as an empty string rather than null, so a default instance
        // serialises to JSON strings and code reading it never needs a null check. A caller that
        // sets only some values through an initializer still sends empty text for the rest, so the
        // display shows nothing there, not a missing property.
        this.ListAriaLabel = "";
        this.StatusLive = "";
        this.StatusOffline = "";
        this.TotalViewersAriaLabelFormat = "";
        this.PlatformViewersAriaLabelFormat = "";
        // Stays empty until a caller supplies localised text; an empty label is sent as is and is
        // never replaced by a fallback.
        this.JumpToLatestText = "";
    }

    /// <summary>
    /// Gets the ARIA label text for identifying chat message lists in user interfaces.
    /// </summary>
    [JsonPropertyName("listAriaLabel")]
    public string ListAriaLabel { get; init; }

    /// <summary>
    /// Gets the text displayed to indicate the live status.
    /// </summary>
    [JsonPropertyName("statusLive")]
    public string StatusLive { get; init; }

    /// <summary>
    /// Gets the text that should be displayed to indicate the offline status.
    /// </summary>
    [JsonPropertyName("statusOffline")]
    public string StatusOffline { get; init; }

    /// <summary>
    /// Gets the format string used to generate accessible labels for total viewer counts in the user interface.
    /// </summary>
    [JsonPropertyName("totalViewersAriaLabelFormat")]
    public string TotalViewersAriaLabelFormat { get; init; }

    /// <summary>
    /// Gets the format string used to generate platform-specific viewer ARIA labels for accessibility purposes.
    /// </summary>
    [JsonPropertyName("platformViewersAriaLabelFormat")]
    public string PlatformViewersAriaLabelFormat { get; init; }

    /// <summary>
    /// Gets the text displayed on the button or link that allows users to navigate to the latest content.
    /// </summary>
    [JsonPropertyName("jumpToLatestText")]
    public string JumpToLatestText { get; init; }
}
