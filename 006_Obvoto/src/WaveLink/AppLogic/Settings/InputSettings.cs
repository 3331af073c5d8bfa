/*
 * Stores one input's mixer state: per-mix volume and mute maps, device type and settings, the
 * pipeline device id, and its plugin and app configurations. InputName and
 * PipelineDeviceInternalId are init-only, while the mix maps, device settings and master values
 * can be reassigned.
 */
using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Settings;

namespace Obvoto.WaveLink.AppLogic.Settings
{
    public record InputSettings
    {
        public required string InputName { get; init; }

        public required IReadOnlyList<string> MixerIds { get; set; }

        public required IReadOnlyDictionary<string, float> VolumeForMix { get; set; }

        public required IReadOnlyDictionary<string, bool> MuteForMix { get; set; }

        /// <summary>
        /// System.Text.Json reads and writes this enum through WaveDeviceTypeJsonConverter.
        /// </summary>
        [System.Text.Json.Serialization.JsonConverter(typeof(WaveDeviceTypeJsonConverter))]
        public WaveDeviceType WaveDeviceType { get; set; }

        public required DeviceSettings DeviceSettings { get; set; }

        public required string PipelineDeviceInternalId { get; init; }

        public required IEnumerable<AudioPluginsSettings> AudioPluginConfigurations { get; init; }

        public required IEnumerable<AudioAppSettings> AudioAppConfigurations { get; init; }

        public string? SampleRecorderOutputDeviceId { get; init; }

        /// <summary>
        /// Null means no master volume is stored, unlike the required per-mix maps.
        /// </summary>
        public float? MasterVolume { get; set; }

        public bool? MasterMute { get; set; }

        public bool IsHiddenFromMixes { get; set; }
    }
}
