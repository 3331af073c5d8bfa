/*
 * Carries one scroll offset value, mapped to the JSON key "scrollTop" by System.Text.Json.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Editor;

public record ScrollChangedNotification([property: JsonPropertyName("scrollTop")] double ScrollTop);
