/*
 * Carries chat scroll state as JSON: a scroll fraction, an at-bottom flag and a nullable selected
 * message id.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record ChatScrollStateNotification(
    [property: JsonPropertyName("scrollFraction")] double ScrollFraction,
    [property: JsonPropertyName("atBottom")] bool AtBottom,
    [property: JsonPropertyName("selectedMessageId")] string? SelectedMessageId);
