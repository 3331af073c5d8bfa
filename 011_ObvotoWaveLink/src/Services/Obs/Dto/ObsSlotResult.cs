/*
 * Serializable description of one slot's resolved source, with the JSON property names set
 * explicitly.
 */
using System.Collections.Generic;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.Obs.Dto;

/// <summary>A single slot’s resolved state.</summary>
internal class ObsSlotResult
{
    [JsonPropertyName("key")]
    public string Key { get; set; } = string.Empty;

    [JsonPropertyName("label")]
    public string Label { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to "unassigned", so a slot whose resolution sets nothing still carries that value.
    /// </summary>
    [JsonPropertyName("resolvedVia")]
    public string ResolvedVia { get; set; } = "unassigned";

    [JsonPropertyName("sourceName")]
    public string? SourceName { get; set; }

    [JsonPropertyName("inputKind")]
    public string? InputKind { get; set; }

    [JsonPropertyName("deviceId")]
    public string? DeviceId { get; set; }

    [JsonPropertyName("deviceName")]
    public string? DeviceName { get; set; }

    [JsonPropertyName("containerId")]
    public string? ContainerId { get; set; }

    [JsonPropertyName("stableId")]
    public string? StableId { get; set; }

    /// <summary>
    /// Kept as a raw JSON object rather than a typed model.
    /// </summary>
    [JsonPropertyName("fullSettings")]
    public JsonObject? FullSettings { get; set; }

    /// <summary>
    /// DeviceList and Error are left out of JSON and only carry data in memory; DeviceList starts
    /// empty rather than null.
    /// </summary>
    [JsonIgnore]
    public List<ObsDeviceItem> DeviceList { get; set; } = [];

    [JsonIgnore]
    public string? Error { get; set; }
}
