using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Settings
{
    /// <summary>Stored the (Wave) AudioDevice information</summary>
    public record DefaultDeviceSettings
    {
        /// <summary>Whether the default device switching is disabled or not</summary>
        public required bool LockDefaultInputDevice { get; set; }

        /// <summary>Whether the default device switching is disabled or not</summary>
        public required bool LockDefaultOutputDevice { get; set; }

        /// <summary>Id of the (Wave) AudioDevice</summary>
        public string? DefaultInputDeviceId { get; set; }

        /// <summary>Name of the (Wave) AudioDevice (for visuals)</summary>
        public string? DefaultInputDeviceName { get; set; }

        /// <summary>Type of the (Wave) AudioDevice (filter by device type)</summary>
        public AudioDeviceType? DefaultInputDeviceAudioDeviceType { get; set; }

        /// <summary>Type of the (Wave) AudioDevice (filter by device type)</summary>
        [JsonConverter(typeof(WaveDeviceTypeJsonConverter))]
        public WaveDeviceType? DefaultInputDeviceWaveDeviceType { get; set; }

        /// <summary>(Wave) AudioDevice</summary>
        public IOAudioDeviceSetting? DefaultInputDevice { get; set; }

        /// <summary>Id of the (Wave) AudioDevice</summary>
        public string? DefaultOutputDeviceId { get; set; }

        /// <summary>Name of the (Wave) AudioDevice (for visuals)</summary>
        public string? DefaultOutputDeviceName { get; set; }

        /// <summary>Type of the (Wave) AudioDevice (filter by device type)</summary>
        public AudioDeviceType? DefaultOutputDeviceAudioDeviceType { get; set; }

        /// <summary>Type of the (Wave) AudioDevice (filter by device type)</summary>
        [JsonConverter(typeof(WaveDeviceTypeJsonConverter))]
        public WaveDeviceType? DefaultOutputDeviceWaveDeviceType { get; set; }

        /// <summary>(Wave) AudioDevice</summary>
        public IOAudioDeviceSetting? DefaultOutputDevice { get; set; }

        /// <summary>This will override only the DefaultInput related properties with from the matching properties from <paramref name="other"/></summary>
        public void ImportInputDevice(DefaultDeviceSettings other)
        {
            // Every input field is copied, including nulls, so importing from settings without an
            // input device clears this one's input selection.
            DefaultInputDeviceId = other.DefaultInputDeviceId;
            DefaultInputDeviceName = other.DefaultInputDeviceName;
            DefaultInputDeviceAudioDeviceType = other.DefaultInputDeviceAudioDeviceType;
            DefaultInputDeviceWaveDeviceType = other.DefaultInputDeviceWaveDeviceType;
            // Only the reference is copied, so this record and other then share one
            // IOAudioDeviceSetting instance.
            DefaultInputDevice = other.DefaultInputDevice;
        }

        /// <summary>This will override only the DefaultOutput related properties with from the matching properties from <paramref name="other"/></summary>
        public void ImportOutputDevice(DefaultDeviceSettings other)
        {
            // The output fields are copied as a group, and nulls are copied too, so output values
            // from different devices never mix.
            DefaultOutputDeviceId = other.DefaultOutputDeviceId;
            DefaultOutputDeviceName = other.DefaultOutputDeviceName;
            DefaultOutputDeviceAudioDeviceType = other.DefaultOutputDeviceAudioDeviceType;
            DefaultOutputDeviceWaveDeviceType = other.DefaultOutputDeviceWaveDeviceType;
            // The lock flags and the input fields are left untouched, so each direction can be
            // imported on its own.
            DefaultOutputDevice = other.DefaultOutputDevice;
        }
    }
}
