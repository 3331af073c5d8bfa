using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Logger;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

public class VideoDeviceFirmwareUpdateOperationFake : IFirmwareUpdateOperation
{
    #region Public Members

    #region Overrides

    public string DeviceName { get; }

    public string DeviceId { get; }

    public IReadOnlyList<FirmwareInfo> CurrentFirmwareInfos => this._currentFirmwareInfos;

    public IReadOnlyList<IFirmwareUpdateDefinition> PotentialUpdates => this._potentialUpdates;

    public event EventHandler? Updated;

    #endregion Overrides

    #region Constructor/Desctructors

    public VideoDeviceFirmwareUpdateOperationFake(
        string deviceName,
        string? deviceId = null
    )
    {
        this.DeviceName = deviceName;
        this.DeviceId = deviceId;
        this._currentFirmwareInfos =
        [
            new FirmwareInfo
                (
                    new Version(1, 0, 3, 340),
                    FirmwareType.MCU
                ),
            new FirmwareInfo
                (
                    new Version(1, 0, 3, 240),
                    FirmwareType.FPGA
                )
        ];

        // The built-in entry is not marked manual, so RefreshAsync keeps it.
        this._potentialUpdates =
        [
            new VideoDeviceFirmwareUpdateDefinitionFake(
                    new FirmwareUpdateInfo(
                        new Version(1, 0, 3, 342),
                        FirmwareType.MCU)
                    {
                        FilePath = "C:\\sample.bin"
                    }
                )
        ];
    }

    #endregion Constructor/Desctructors

    #endregion Public Members

    #region Private Members

    private List<FirmwareInfo> _currentFirmwareInfos;
    private List<IFirmwareUpdateDefinition> _potentialUpdates;

    #endregion Private Members

    #region Public Methods

    #region Implementations

    private FirmwareInfo _mcuInfo =
                new FirmwareInfo
                    (
                        new Version(1, 0, 3, 340),
                        FirmwareType.MCU
                    );

    /// <summary>
    /// Built with the object, so its background loop is already running before anyone reads the
    /// list.
    /// </summary>
    public IReadOnlyList<IFirmwareUpdatePrecondition> Preconditions { get; } = [new VideoDeviceFirmwareUpdateHDMIPreconditionFake()];

    #endregion Implementations

    #endregion Public Methods

    #region Private Methods
    public async Task RefreshAsync()
    {
        // remove manual entries on refresh
        this._potentialUpdates.RemoveAll(u => u.Info.IsManualUpdate);

        // Only fake definitions count, and manual ones are gone by now; All is true on an empty
        // sequence, so the versions also switch when no fake entry remains.
        if (this._potentialUpdates.OfType<VideoDeviceFirmwareUpdateDefinitionFake>()
            .All(d => d.WasInstalled))
        {
            // The new list replaces the old one rather than changing it, so a reference taken
            // earlier from CurrentFirmwareInfos keeps the old versions.
            this._currentFirmwareInfos = new List<FirmwareInfo>(2)
                                         {
                                             new FirmwareInfo
                                                 (
                                                     new Version(1, 0, 3, 342),
                                                     FirmwareType.MCU
                                                 ),
                                             new FirmwareInfo
                                                 (
                                                     new Version(1, 0, 3, 240),
                                                     FirmwareType.FPGA
                                                 )
                                         };
        }

        await Task.CompletedTask;
        // Raised synchronously on the caller's thread after the lists have been updated.
        this.Updated?.Invoke(this, EventArgs.Empty);
    }

    public async Task<bool> TryAddManualUpdateAsync(string firmwareFilePath, FirmwareType type)
    {
        // Null or empty paths are rejected without raising Updated.
        if (string.IsNullOrEmpty(firmwareFilePath))
        {
            return false;
        }

        this._potentialUpdates.Add(new VideoDeviceFirmwareUpdateDefinitionFake(
                                       new FirmwareUpdateInfo(
                                           new Version(1, 0, 3, 111),
                                           FirmwareType.MCU)
                                       {
                                           FilePath = firmwareFilePath,
                                           IsManualUpdate = true
                                       }
                                   ));

        await Task.CompletedTask;
        this.Updated?.Invoke(this, EventArgs.Empty);

        return true;
    }
    #endregion Private Methods
}
