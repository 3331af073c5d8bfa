using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.Obs.Dto;

/// <summary>One entry of an OBS input's device list (the "device_id" property items).</summary>
internal class ObsDeviceItem
{
    [JsonPropertyName("itemValue")]
    public string ItemValue { get; set; } = string.Empty;

    [JsonPropertyName("itemName")]
    public string ItemName { get; set; } = string.Empty;
}
