using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.Obs.Dto;

/// <summary>An audio capture input of the OBS mixer with its audio settings and scene membership.</summary>
internal class ObsMixerSource
{
    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;

    [JsonPropertyName("kind")]
    public string Kind { get; set; } = string.Empty;

    [JsonPropertyName("uuid")]
    public string? Uuid { get; set; }

    [JsonPropertyName("volumePct")]
    public int VolumePct { get; set; }

    /// <summary>Absent in backups written before the raw multiplier was saved; readers fall back to VolumePct.</summary>
    [JsonPropertyName("volumeMul")]
    public double? VolumeMul { get; set; }

    [JsonPropertyName("volumeDb")]
    public double VolumeDb { get; set; }

    [JsonPropertyName("muted")]
    public bool Muted { get; set; }

    [JsonPropertyName("balance")]
    public double Balance { get; set; } = 0.5;

    [JsonPropertyName("syncOffset")]
    public int SyncOffset { get; set; }

    [JsonPropertyName("monitorType")]
    public string? MonitorType { get; set; }

    [JsonPropertyName("audioTracks")]
    public Dictionary<string, bool>? AudioTracks { get; set; }

    [JsonPropertyName("deviceId")]
    public string? DeviceId { get; set; }

    [JsonPropertyName("deviceName")]
    public string? DeviceName { get; set; }

    [JsonPropertyName("containerId")]
    public string? ContainerId { get; set; }

    [JsonPropertyName("stableId")]
    public string? StableId { get; set; }

    [JsonPropertyName("fullSettings")]
    public JsonObject? FullSettings { get; set; }

    [JsonPropertyName("scenes")]
    public List<ObsSceneRef>? Scenes { get; set; }

    /// <summary>Live data only; not saved in backups.</summary>
    [JsonIgnore]
    public List<ObsDeviceItem> DeviceList { get; set; } = [];
}
