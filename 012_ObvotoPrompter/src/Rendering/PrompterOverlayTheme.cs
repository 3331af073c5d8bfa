/*
 * Overlay color theme, serialized as the JSON strings dark or light rather than as integers.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

[JsonConverter(typeof(JsonStringEnumConverter<PrompterOverlayTheme>))]
public enum PrompterOverlayTheme
{
    [JsonStringEnumMemberName("dark")]
    Dark,
    [JsonStringEnumMemberName("light")]
    Light,
}
