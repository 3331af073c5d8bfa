    /*
     * Contract for one audio device: identity, connection, status, peak level, mute and volume
     * with change events, plus async initialize and teardown.
     */
    using Obvoto.BaseClasses.WinUI;
    using Obvoto.EventTracking;

    namespace Obvoto.Studio.Common.Models.AudioDevice
    {
        public enum AudioDeviceStatus
        {
            Uninitalized, InitializationFailed, Initialized
        }

        public interface IAudioDeviceModel
        {
            AudioDeviceInfo Info { get; }
            DeviceConnection Connection { get; }

            AudioDeviceStatus Status { get; }
            event EventHandler<AudioDeviceStatus> StatusChanged;
            bool IsInitialized { get; }

            AudioVolumeData PeakVolume { get; }
            event EventHandler PeakVolumeChanged;

            bool IsMuted { get; set; }
            float Volume { get; set; }
            event EventHandler<bool> MuteChanged;

            /// <summary>
            /// Completes with the same AudioDeviceStatus type reported by Status and StatusChanged.
            /// </summary>
            Task<AudioDeviceStatus> InitializeAsync();
            Task UninitializeAsync();
        }
    }
