using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Twitch cheermote metadata attached to a message segment when it contains a cheermote.
/// </summary>
public record PrompterChatCheermoteData(
    [property: JsonPropertyName("prefix")]
    string Prefix,
    [property: JsonPropertyName("bits")]
    int Bits,
    [property: JsonPropertyName("tier")]
    int Tier);
