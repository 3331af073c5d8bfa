using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// A provider-specific group of prompter third-party emotes.
/// </summary>
/// <param name="Provider">Third-party emote provider.</param>
/// <param name="Platform">Chat platform when the emote set is platform-specific.</param>
/// <param name="BroadcasterId">Optional provider broadcaster identifier.</param>
/// <param name="Emotes">Emotes in this set.</param>
public record PrompterThirdPartyEmoteSet(
    [property: JsonPropertyName("provider")] PrompterThirdPartyEmoteProvider Provider,
    [property: JsonPropertyName("platform")] PrompterChatProvider? Platform,
    [property: JsonPropertyName("broadcasterId")] string? BroadcasterId,
    [property: JsonPropertyName("emotes")] PrompterThirdPartyEmote[] Emotes);
