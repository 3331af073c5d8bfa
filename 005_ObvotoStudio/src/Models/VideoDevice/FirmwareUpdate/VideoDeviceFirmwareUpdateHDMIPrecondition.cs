/*
 * Treats the HDMI precondition as met while the video device reports no signal, and re-evaluates
 * it whenever the device's signal status changes between StartMonitoringIsMet and
 * StopMonitoringIsMet.
 */
using Obvoto.BaseClasses.Core.FirmwareUpdate;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

internal class VideoDeviceFirmwareUpdateHDMIPrecondition : IFirmwareUpdatePrecondition
{
    #region Public Members

    #region Overrides

    public PreconditionType Type => PreconditionType.HDMINotDisconnected;

    // For HDMI we dont need to wait for user input as we can poll a property for what we need
    public bool RequiresUserConfirmation => false;

    /// <summary>
    /// Read from the device on every access, so no state is cached here.
    /// </summary>
    public bool IsMet => !this._videoDevice.SignalStatus.HasSignal;

    public event EventHandler<bool>? IsMetChanged;

    public bool IsConfirmedByUser { get; set; }

    #endregion Overrides

    #region Constructor/Desctructors

    public VideoDeviceFirmwareUpdateHDMIPrecondition(
            VideoDeviceModel videoDevice)
    {
        this._videoDevice = videoDevice;
    }

    #endregion Constructor/Desctructors

    #endregion Public Members

    #region Private Members

    private readonly VideoDeviceModel _videoDevice;

    #endregion Private Members

    #region Public Methods

    public void StartMonitoringIsMet()
    {
        // Each call adds another subscription, so calling it twice without stopping raises
        // IsMetChanged twice per signal change.
        this._videoDevice.SignalStatusChanged += OnSignalStatusChanged;
    }

    public void StopMonitoringIsMet()
    {
        this._videoDevice.SignalStatusChanged -= OnSignalStatusChanged;
    }

    #endregion Public Methods

    #region Private Methods

    private void OnSignalStatusChanged(object? sender, EventArgs e)
    {
        // Passes the value read at event time, not anything carried in the event arguments.
        this.IsMetChanged?.Invoke(this, this.IsMet);
    }

    #endregion Private Methods
}
