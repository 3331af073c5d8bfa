/*
 * Holds countdown state for JSON, under camel-case keys: whether it is running, the seconds, a
 * primary text and an optional secondary text.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record CountdownStateNotification(
    [property: JsonPropertyName("running")]
    bool Running,
    [property: JsonPropertyName("seconds")]
    int Seconds,
    [property: JsonPropertyName("primaryText")]
    string PrimaryText,
    [property: JsonPropertyName("secondaryText")]
    string? SecondaryText
);
