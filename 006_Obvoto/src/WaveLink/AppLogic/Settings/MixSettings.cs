using Obvoto.WaveLink.AppLogic.Models;
using System.Text.Json.Serialization;

namespace Obvoto.WaveLink.AppLogic.Settings
{
    /// <summary>
    /// Stored mix state. Volume, mute and the WaveCast members are settable, so the same instance
    /// is changed in place rather than replaced.
    /// </summary>
    public record MixSettings
    {
        /// <summary>
        /// The mixId, calculated by the device (hwDevice) which is the mix/output
        /// </summary>
        public required string Id { get; init; }

        /// <summary>
        /// The deviceId of a hwDevice, the output route, it points to
        /// </summary>
        public required string DeviceId { get; init; }

        /// <summary>
        /// the mix/device name
        /// </summary>
        public required string Name { get; init; }

        /// <summary>
        /// Defaults to 1, so a mix stored without a volume comes back at that level, not silent.
        /// </summary>
        public float Volume { get; set; } = 1;

        public bool IsMuted { get; set; }

        /// <summary>
        /// Required, but it may be empty when the mix has no output device.
        /// </summary>
        public required IList<IOAudioDeviceSetting> OutputDevices { get; init; }

        public bool HasWaveCastOutput { get; set; }

        /// <summary>
        /// Both destination members are skipped while null, so a mix without a WaveCast target
        /// stores neither.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? WaveCastDestinationComputerName { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
        public string? WaveCastDestinationChannelId { get; set; }
    }
}
