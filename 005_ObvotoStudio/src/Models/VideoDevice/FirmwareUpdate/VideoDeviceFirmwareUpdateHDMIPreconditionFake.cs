/*
 * Simulates the HDMI precondition by flipping IsMet every two seconds on a background task,
 * started once in the constructor, until the user confirms or monitoring stops; it then settles on
 * met.
 */
using Obvoto.BaseClasses.Core.FirmwareUpdate;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

internal class VideoDeviceFirmwareUpdateHDMIPreconditionFake : IFirmwareUpdatePrecondition
{
    #region Private Members

    private bool _isRunning = true;

    #endregion Private Members

    #region Constructor/Desctructors

    public VideoDeviceFirmwareUpdateHDMIPreconditionFake()
    {
        // The loop starts before any subscriber can attach, so the first change events may go
        // unheard.
        _ = Task.Run(this.MonitoringLoop);
    }

    #endregion Constructor/Desctructors

    #region Public Members

    #region Implementations

    public PreconditionType Type => PreconditionType.HDMINotDisconnected;
    public bool RequiresUserConfirmation => true;

    public event EventHandler<bool>? IsMetChanged;

    public bool IsMet { get; private set; }
    public bool IsConfirmedByUser { get; set; }

    #endregion Implementations

    #endregion Public Members

    #region Public Methods

    /// <summary>
    /// Only sets the flag; once the loop has exited it is not restarted.
    /// </summary>
    public void StartMonitoringIsMet()
    {
        _isRunning = true;
    }

    public void StopMonitoringIsMet()
    {
        _isRunning = false;
    }

    #endregion Public Methods

    #region Private Methods

    private async Task MonitoringLoop()
    {
        while (!IsConfirmedByUser && _isRunning)
        {
            IsMet = !IsMet;
            // Raised on a thread-pool thread, not the caller's.
            IsMetChanged?.Invoke(this, IsMet);
            await Task.Delay(TimeSpan.FromSeconds(2));
        }

        IsMet = true;
        IsMetChanged?.Invoke(this, IsMet);
    }

    #endregion Private Methods
}
