using Obvoto.WaveLink.AppLogic.Models;

namespace Obvoto.WaveLink.AppLogic.Settings
{
    /// <summary>
    /// Stored record of a remembered device. Only the required members must be present, and the
    /// four identifiers below default to empty strings rather than null when they are not known.
    /// </summary>
    public record DeviceSettings
    {
        /// <summary>
        /// The deviceId of a hwDevice, the output route, it points to
        /// </summary>
        public required string DeviceId { get; init; }

        /// <summary>
        /// the device name
        /// </summary>
        public required string DeviceName { get; init; }

        /// <summary>
        /// In case of Wave Link 2.0 these are the only parameters stored,
        /// the backend is able to reproduce the inputs with this &lt; kvp &gt;. 
        /// </summary>
        public string DeviceSerialKey { get; init; } = string.Empty;

        /// <summary>
        /// Input or output device
        /// </summary>
        public required AudioDeviceType DeviceType { get; init; }

        /// <summary>
        /// Any of these identifiers may be empty, so code matching a stored device must not assume
        /// each one is set.
        /// </summary>
        public string ContainerId { get; init; } = string.Empty;
        public string WaveLinkDeviceId { get; init; } = string.Empty;
        public string InstancePath { get; init; } = string.Empty;
        public string StableId { get; init; } = string.Empty;
    }
}
