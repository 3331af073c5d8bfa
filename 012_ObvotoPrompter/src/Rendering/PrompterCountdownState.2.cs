using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Represents the state of a countdown timer, including its running status, remaining time, and display text.
/// </summary>
/// <param name="Running">true to indicate that the countdown is running; otherwise, false.</param>
/// <param name="Seconds">The number of seconds remaining in the countdown.</param>
/// <param name="PrimaryText">The primary text displayed alongside the countdown, such as a status message or label.</param>
/// <param name="SecondaryText">Additional text displayed with the countdown, such as supplementary information or instructions.</param>
public record PrompterCountdownState(
    [property: JsonPropertyName("running")]
    bool Running,
    [property: JsonPropertyName("seconds")]
    int Seconds,
    [property: JsonPropertyName("primaryText")]
    string PrimaryText,
    [property: JsonPropertyName("secondaryText")]
    string SecondaryText);
