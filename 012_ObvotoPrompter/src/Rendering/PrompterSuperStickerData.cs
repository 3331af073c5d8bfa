using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Super Sticker celebration payload.
/// </summary>
public record PrompterSuperStickerData(
    [property: JsonPropertyName("stickerId")] string StickerId,
    [property: JsonPropertyName("altText")] string AltText,
    [property: JsonPropertyName("amountMicros")] long AmountMicros,
    [property: JsonPropertyName("currency")] string Currency,
    [property: JsonPropertyName("amountDisplayString")] string AmountDisplayString,
    [property: JsonPropertyName("tier")] int Tier);
