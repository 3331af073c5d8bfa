using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.WebSocket.Dto;

/// <summary>
/// The type of the channel, inside a SetChannel and AddToChannel request.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter<ChannelType>))]
internal enum ChannelType
{
    /// <summary>
    /// Releases any software route on the channel; WAVE Link applies its configured hardware/soft signal path preference (Gain Reduction behavior).
    /// </summary>
    [JsonStringEnumMemberName("Hardware")]
    Hardware = 0,

    /// <summary>
    /// Routes the physical input device to the channel through WAVE Link software, which prevents hardware amplification, for example by Gain Reduction.
    /// </summary>
    [JsonStringEnumMemberName("Software")]
    Software
}
