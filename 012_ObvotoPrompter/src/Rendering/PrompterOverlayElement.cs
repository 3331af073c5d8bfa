/*
 * Overlay element kinds, serialized through the string enum converter as lowercase kebab-case
 * names such as voice-sync.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

[JsonConverter(typeof(JsonStringEnumConverter<PrompterOverlayElement>))]
public enum PrompterOverlayElement
{
    [JsonStringEnumMemberName("voice-sync")]
    VoiceSync,
    [JsonStringEnumMemberName("timer")]
    Timer,
    [JsonStringEnumMemberName("progress")]
    Progress,
}
