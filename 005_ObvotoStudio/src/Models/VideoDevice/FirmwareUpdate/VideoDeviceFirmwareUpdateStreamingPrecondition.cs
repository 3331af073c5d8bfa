/*
 * Reports a firmware-update precondition that holds only while the video device is not flagged as
 * possibly used by another app. Between StartMonitoringIsMet and StopMonitoringIsMet, the device's
 * change event is relayed as IsMetChanged carrying the recomputed value.
 */
using System;
using Obvoto.BaseClasses.Core.FirmwareUpdate;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate
{
    internal class VideoDeviceFirmwareUpdateStreamingPrecondition : IFirmwareUpdatePrecondition
    {
        private readonly VideoDeviceModel _videoDevice;

        public PreconditionType Type => PreconditionType.StreamingInThirdParty;
        /// <summary>
        /// Computed from the device on every read, never cached.
        /// </summary>
        public bool IsMet => !_videoDevice.IsPotentiallyInUseByOtherApp;
        public bool RequiresUserConfirmation => false;
        public bool IsConfirmedByUser { get; set; }

        public event EventHandler<bool> IsMetChanged;

        public VideoDeviceFirmwareUpdateStreamingPrecondition(VideoDeviceModel videoDevice)
        {
            _videoDevice = videoDevice;
        }

        public void StartMonitoringIsMet()
        {
            _videoDevice.IsPotentiallyInUseByOtherAppChanged += OnIsPotentiallyInUseByOtherAppChanged;
        }

        public void StopMonitoringIsMet()
        {
            _videoDevice.IsPotentiallyInUseByOtherAppChanged -= OnIsPotentiallyInUseByOtherAppChanged;
        }

        private void OnIsPotentiallyInUseByOtherAppChanged(object sender, EventArgs e)
        {
            // Sends the current IsMet value rather than anything from the device event's
            // arguments.
            IsMetChanged?.Invoke(this, IsMet);
        }
    }
}
