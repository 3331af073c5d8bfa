using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Super Chat celebration payload.
/// </summary>
public record PrompterSuperChatData(
    [property: JsonPropertyName("amountMicros")] long AmountMicros,
    [property: JsonPropertyName("currency")] string Currency,
    [property: JsonPropertyName("amountDisplayString")] string AmountDisplayString,
    [property: JsonPropertyName("tier")] int Tier);
