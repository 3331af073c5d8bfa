/*
 * Six overlay anchor positions: the top or bottom row crossed with left, center or right. Each is
 * written to JSON as a kebab-case string like top-left.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

[JsonConverter(typeof(JsonStringEnumConverter<PrompterOverlayPosition>))]
public enum PrompterOverlayPosition
{
    [JsonStringEnumMemberName("top-left")]
    TopLeft,
    [JsonStringEnumMemberName("top-center")]
    TopCenter,
    [JsonStringEnumMemberName("top-right")]
    TopRight,
    [JsonStringEnumMemberName("bottom-left")]
    BottomLeft,
    [JsonStringEnumMemberName("bottom-center")]
    BottomCenter,
    [JsonStringEnumMemberName("bottom-right")]
    BottomRight,
}
