/*
 * Precondition that is met while the video device has no signal and needs no user confirmation.
 * While monitored, it passes each signal change of the device on as IsMetChanged with the current
 * value.
 */
using Obvoto.BaseClasses.Core.FirmwareUpdate;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

internal class VideoDeviceFirmwareUpdateHDMIPrecondition(VideoDeviceModel videoDevice) : IFirmwareUpdatePrecondition
{
    private readonly VideoDeviceModel _videoDevice = videoDevice;

    public PreconditionType Type => PreconditionType.DeviceHasNoSignal;
    public bool IsMet => !_videoDevice.SignalStatus.HasSignal;
    public bool RequiresUserConfirmation => false;
    public bool IsConfirmedByUser { get; set; }

    public event EventHandler<bool>? IsMetChanged;

    public void StartMonitoringIsMet()
    {
        // Each call adds another handler, so calling it twice without stopping raises IsMetChanged
        // twice per change.
        _videoDevice.SignalStatusChanged += OnSignalStatusChanged;
    }

    public void StopMonitoringIsMet()
    {
        _videoDevice.SignalStatusChanged -= OnSignalStatusChanged;
    }

    private void OnSignalStatusChanged(object? sender, EventArgs e)
    {
        IsMetChanged?.Invoke(this, IsMet);
    }
}
