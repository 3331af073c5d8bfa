using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.Obs.Dto;

/// <summary>The part of a backup that decides whether OBS changed since the last auto backup.</summary>
internal class ObsBackupChangeKeyPayload
{
    [JsonPropertyName("slots")]
    public List<ObsSlotResult> Slots { get; set; } = [];

    [JsonPropertyName("mixer")]
    public List<ObsMixerSource> Mixer { get; set; } = [];
}
