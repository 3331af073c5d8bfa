/*
 * Groups the chat view's display text into one JSON object whose camelCase keys map to init-only
 * string properties, so the whole set is built in one object initializer and changed by copying it
 * with `with`.
 */
namespace Obvoto.Prompter.Rendering;

using System.Text.Json.Serialization;

/// <summary>
/// The empty parameter list gives a parameterless constructor. A key missing from the JSON keeps
/// its empty-string default, so a property is null only when the JSON itself gives null for it.
/// </summary>
public record PrompterChatStrings()
{
    [JsonPropertyName("listAriaLabel")]
    public string ListAriaLabel { get; init; } = "";

    [JsonPropertyName("statusLive")]
    public string StatusLive { get; init; } = "";

    [JsonPropertyName("statusOffline")]
    public string StatusOffline { get; init; } = "";

    /// <summary>
    /// Holds a template rather than finished text. This record does no formatting of its own, and a
    /// missing key leaves the template empty.
    /// </summary>
    [JsonPropertyName("totalViewersAriaLabelFormat")]
    public string TotalViewersAriaLabelFormat { get; init; } = "";

    [JsonPropertyName("platformViewersAriaLabelFormat")]
    public string PlatformViewersAriaLabelFormat { get; init; } = "";

    [JsonPropertyName("jumpToLatestText")]
    public string JumpToLatestText { get; init; } = "";

    [JsonPropertyName("badgeSinceFormat")]
    public string BadgeSinceFormat { get; init; } = "";

    [JsonPropertyName("emoteProviderFormat")]
    public string EmoteProviderFormat { get; init; } = "";

    [JsonPropertyName("replyFormat")]
    public string ReplyFormat { get; init; } = "";

    [JsonPropertyName("removedMessageText")]
    public string RemovedMessageText { get; init; } = "";

    [JsonPropertyName("standbyNoAccountText")]
    public string StandbyNoAccountText { get; init; } = "";

    [JsonPropertyName("standbyNoAccountHint")]
    public string StandbyNoAccountHint { get; init; } = "";

    [JsonPropertyName("standbyAddAccountButton")]
    public string StandbyAddAccountButton { get; init; } = "";

    [JsonPropertyName("standbyOfflineHint")]
    public string StandbyOfflineHint { get; init; } = "";

    [JsonPropertyName("standbyLiveHint")]
    public string StandbyLiveHint { get; init; } = "";

    [JsonPropertyName("standbyEndedHint")]
    public string StandbyEndedHint { get; init; } = "";

    [JsonPropertyName("streamEndedFormat")]
    public string StreamEndedFormat { get; init; } = "";

    [JsonPropertyName("streamResumedFormat")]
    public string StreamResumedFormat { get; init; } = "";
}
