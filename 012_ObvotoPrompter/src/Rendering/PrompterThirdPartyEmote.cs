using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// A third-party emote available for live prompter overlay rendering.
/// </summary>
/// <param name="Id">Stable provider-specific emote identifier.</param>
/// <param name="Name">Emote name inserted in prompter text.</param>
/// <param name="Width">Native emote image width in pixels.</param>
/// <param name="Height">Native emote image height in pixels.</param>
/// <param name="Animated">Indicates whether the emote is animated.</param>
/// <param name="ZeroWidth">Indicates whether the emote is zero-width in chat.</param>
/// <param name="Modifier">Indicates whether the emote is an emote modifier.</param>
/// <param name="MaxScale">Maximum renderer scale the provider makes available.</param>
public record PrompterThirdPartyEmote(
    [property: JsonPropertyName("id")] string Id,
    [property: JsonPropertyName("name")] string Name,
    [property: JsonPropertyName("width")] int Width,
    [property: JsonPropertyName("height")] int Height,
    [property: JsonPropertyName("animated")] bool Animated,
    [property: JsonPropertyName("zeroWidth")] bool ZeroWidth,
    [property: JsonPropertyName("modifier")] bool Modifier,
    [property: JsonPropertyName("maxScale")] int MaxScale);
