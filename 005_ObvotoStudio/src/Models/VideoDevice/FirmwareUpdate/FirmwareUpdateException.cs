/*
 * Carries a firmware update failure together with the device support status that caused it,
 * exposed as Result.
 */
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

[System.Serializable]
internal class FirmwareUpdateException : Exception
{
    #region Public Members

    /// <summary>
    /// Without a status, Result becomes Invalid and the message reads Firmware update failed
    /// (Invalid).
    /// </summary>
    public FirmwareUpdateException() : this(EGAVDeviceSupport.FWUpdateStatus.Invalid) { }

    public FirmwareUpdateException(FWUpdateStatus result) : base($"Firmware update failed ({result})") =>
        this.Result = result;

    public FirmwareUpdateException(FWUpdateStatus result, string message) : base(message) =>
        this.Result = result;

    public FirmwareUpdateException(FWUpdateStatus result, string message, Exception inner) : base(message, inner) =>
        this.Result = result;

    public FWUpdateStatus Result { get; private set; }

    #endregion Public Members
}
