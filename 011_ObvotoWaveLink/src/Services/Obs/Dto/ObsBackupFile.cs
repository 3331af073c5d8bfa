/*
 * A JSON-serializable OBS audio backup: its identifying and environment metadata, plus Slots and
 * Mixer, which carry the same JSON names as ObsBackupChangeKeyPayload. The two lists start empty,
 * so a file without those keys reads as empty lists rather than null.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.Services.Obs.Dto;

/// <summary>An OBS audio backup: the slot and mixer state, with where and when it was taken.</summary>
internal class ObsBackupFile
{
    /// <summary>Format version of the backup file.</summary>
    [JsonPropertyName("version")]
    public int Version { get; set; } = 1;

    /// <summary>
    /// Guid.Empty when the file has no "id".
    /// </summary>
    [JsonPropertyName("id")]
    public Guid Id { get; set; }

    [JsonPropertyName("displayName")]
    public string? DisplayName { get; set; }

    [JsonPropertyName("savedAt")]
    public DateTimeOffset SavedAt { get; set; }

    /// <summary>
    /// False when the key is absent from the file.
    /// </summary>
    [JsonPropertyName("isAutoBackup")]
    public bool IsAutoBackup { get; set; }

    [JsonPropertyName("obsHost")]
    public string? ObsHost { get; set; }

    [JsonPropertyName("obsVersion")]
    public string? ObsVersion { get; set; }

    [JsonPropertyName("obsWebSocketVersion")]
    public string? ObsWebSocketVersion { get; set; }

    [JsonPropertyName("sceneCollectionName")]
    public string? SceneCollectionName { get; set; }

    [JsonPropertyName("profileName")]
    public string? ProfileName { get; set; }

    [JsonPropertyName("waveLinkVersion")]
    public string? WaveLinkVersion { get; set; }

    [JsonPropertyName("machineName")]
    public string? MachineName { get; set; }

    [JsonPropertyName("osVersion")]
    public string? OsVersion { get; set; }

    /// <summary>
    /// A "slots" value that is explicitly null in the JSON replaces the empty default with null.
    /// </summary>
    [JsonPropertyName("slots")]
    public List<ObsSlotResult> Slots { get; set; } = [];

    [JsonPropertyName("mixer")]
    public List<ObsMixerSource> Mixer { get; set; } = [];
}
