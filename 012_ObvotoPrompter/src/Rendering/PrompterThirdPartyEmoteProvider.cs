/*
 * Third-party chat emote providers, each serialized to JSON under a short lowercase identifier
 * rather than its integer value.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

[JsonConverter(typeof(JsonStringEnumConverter<PrompterThirdPartyEmoteProvider>))]
public enum PrompterThirdPartyEmoteProvider
{
    [JsonStringEnumMemberName("seventv")]
    Seventv,
    [JsonStringEnumMemberName("bttv")]
    Bttv,
    [JsonStringEnumMemberName("ffz")]
    Ffz,
}
