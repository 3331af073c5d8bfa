/*
 * Paywall display states, serialized as camelCase JSON strings such as noPurchase. Hidden has
 * value 0, so an unset value of this type is Hidden.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

[JsonConverter(typeof(JsonStringEnumConverter<PrompterPaywallState>))]
public enum PrompterPaywallState
{
    [JsonStringEnumMemberName("hidden")]
    Hidden,
    [JsonStringEnumMemberName("checking")]
    Checking,
    [JsonStringEnumMemberName("noPurchase")]
    NoPurchase,
    [JsonStringEnumMemberName("unreachable")]
    Unreachable,
    [JsonStringEnumMemberName("prompterDisconnected")]
    PrompterDisconnected,
}
