/*
 * Wraps one emote set object, read and written under the JSON key "set".
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record ChatEmoteSetChangedNotification([property: JsonPropertyName("set")] PrompterThirdPartyEmoteSet Set);
