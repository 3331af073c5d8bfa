/*
 * Phases of the scroll cycle, written to JSON as camelCase strings. Idle is 0, so it is the
 * default value.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

[JsonConverter(typeof(JsonStringEnumConverter<PrompterScrollPhase>))]
public enum PrompterScrollPhase
{
    [JsonStringEnumMemberName("idle")]
    Idle,
    [JsonStringEnumMemberName("countdown")]
    Countdown,
    [JsonStringEnumMemberName("scrolling")]
    Scrolling,
    [JsonStringEnumMemberName("loopWaiting")]
    LoopWaiting,
}
