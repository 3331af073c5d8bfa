/*
 * Fake HDMI precondition whose IsMet flips every 2 seconds and raises IsMetChanged each time. The
 * flipping runs in a background loop started by the constructor, and it goes on until the user
 * confirms or monitoring stops.
 */
using Obvoto.BaseClasses.Core.FirmwareUpdate;

namespace Obvoto.Studio.FakeDevice.Models.VideoDevice.FirmwareUpdate;

internal class VideoDeviceFirmwareUpdateHDMIPreconditionFake : IFirmwareUpdatePrecondition
{
    private bool _isRunning = true;

    public VideoDeviceFirmwareUpdateHDMIPreconditionFake()
    {
        // The loop starts at once and is not awaited. Once it exits, calling StartMonitoringIsMet
        // does not restart it.
        _ = Task.Run(MonitoringLoop);
    }
    
    public PreconditionType Type => PreconditionType.HDMINotDisconnected;
    public bool IsMet { get; private set; }
    public bool RequiresUserConfirmation => true;
    public bool IsConfirmedByUser { get; set; }

    public event EventHandler<bool>? IsMetChanged;

    public void StartMonitoringIsMet()
    {
        _isRunning = true;
    }

    public void StopMonitoringIsMet()
    {
        _isRunning = false;
    }

    private async Task MonitoringLoop()
    {
        while (!IsConfirmedByUser && _isRunning)
        {
            IsMet = !IsMet;
            IsMetChanged?.Invoke(this, IsMet);
            await Task.Delay(TimeSpan.FromSeconds(2));
        }

        // Reached whenever the loop ends, so stopping monitoring also reports the precondition as
        // met.
        IsMet = true;
        IsMetChanged?.Invoke(this, IsMet);
    }
}
