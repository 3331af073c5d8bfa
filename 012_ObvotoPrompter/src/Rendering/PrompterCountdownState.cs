/*
 * Countdown snapshot under camelCase JSON keys: a running flag, a seconds count, and primary and
 * secondary text.
 */
namespace Obvoto.Prompter.Rendering;

using System.Text.Json.Serialization;

public record PrompterCountdownState(
    [property: JsonPropertyName("running")] bool Running,
    [property: JsonPropertyName("seconds")] int Seconds,
    [property: JsonPropertyName("primaryText")] string PrimaryText,
    [property: JsonPropertyName("secondaryText")] string SecondaryText);
