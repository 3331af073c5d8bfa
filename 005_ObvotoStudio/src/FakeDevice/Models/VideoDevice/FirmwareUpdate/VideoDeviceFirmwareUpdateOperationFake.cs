/*
 * Stands in for a video device's firmware update operation. It reports fixed MCU and FPGA
 * versions, offers one built-in update and lets callers add manual updates. RefreshAsync drops
 * manual updates, and once every fake definition has set WasInstalled through FinishAsync, it
 * swaps the MCU version to the offered one. Both RefreshAsync and TryAddManualUpdateAsync raise
 * Updated afterwards.
 */
using Obvoto.BaseClasses.Core.FirmwareUpdate;

namespace Obvoto.Studio.FakeDevice.Models.VideoDevice.FirmwareUpdate;

public class VideoDeviceFirmwareUpdateOperationFake : IFirmwareUpdateOperation
{
    public string DeviceName { get; }
    public string? DeviceId { get; }
    public IReadOnlyList<FirmwareInfo> CurrentFirmwareInfos => _currentFirmwareInfos;
    public IReadOnlyList<IFirmwareUpdateDefinition> PotentialUpdates => _potentialUpdates;

    private FirmwareInfo _mcuInfo = new(new Version(1, 0, 3, 340), FirmwareType.Microcontroller);

    /// <summary>
    /// One precondition per operation, and its flipping loop starts as soon as this object is
    /// created.
    /// </summary>
    public IReadOnlyList<IFirmwareUpdatePrecondition> Preconditions { get; } =
    [
        new VideoDeviceFirmwareUpdateHDMIPreconditionFake()
    ];

    private List<FirmwareInfo> _currentFirmwareInfos;
    private List<IFirmwareUpdateDefinition> _potentialUpdates;

    public event EventHandler? Updated;

    public VideoDeviceFirmwareUpdateOperationFake(string deviceName, string? deviceId = null)
    {
        DeviceName = deviceName;
        DeviceId = deviceId;
        _currentFirmwareInfos =
        [
            new FirmwareInfo(new Version(1, 0, 3, 340), FirmwareType.Microcontroller),
            new FirmwareInfo(new Version(1, 0, 3, 240), FirmwareType.Fpga)
        ];
        _potentialUpdates =
        [
            new VideoDeviceFirmwareUpdateDefinitionFake(
                new FirmwareUpdateInfo(new Version(1, 0, 3, 342), FirmwareType.Microcontroller)
                {
                    FilePath = @"C:\sample.bin"
                }
            )
        ];
    }
    
    public async Task RefreshAsync()
    {
        // Remove any manual updates posted to the mock.
        _potentialUpdates.RemoveAll(u => u.Info.IsManualUpdate);
        
        // Set an updated version of the firmware info if all firmwares are installed
        // (So, if device has all updates, set the versions as updated).
        if (_potentialUpdates.OfType<VideoDeviceFirmwareUpdateDefinitionFake>().All(d => d.WasInstalled))
        {
            _currentFirmwareInfos = [
                new FirmwareInfo(new Version(1, 0, 3, 342), FirmwareType.Microcontroller),
                new FirmwareInfo(new Version(1, 0, 3, 240), FirmwareType.Fpga)
            ];
        }
        
        await Task.CompletedTask;
        Updated?.Invoke(this, EventArgs.Empty);
    }

    public async Task<bool> TryAddManualUpdateAsync(string firmwareFilePath, FirmwareType type)
    {
        // A null or empty path is refused without raising Updated.
        if (string.IsNullOrEmpty(firmwareFilePath))
        {
            return false;
        }

        _potentialUpdates.Add(new VideoDeviceFirmwareUpdateDefinitionFake(
            new FirmwareUpdateInfo(new Version(1, 0, 3, 111), FirmwareType.Microcontroller)
            {
                FilePath = firmwareFilePath,
                IsManualUpdate = true
            })
        );

        await Task.CompletedTask;
        Updated?.Invoke(this, EventArgs.Empty);

        return true;
    }
}
