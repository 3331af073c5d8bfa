/*
 * Carries a single boolean flag under the JSON key "atStart" when serialized.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record AtStartChangedNotification([property: JsonPropertyName("atStart")] bool AtStart);
