/*
 * Builds the firmware-update picture for one video device: installed firmware versions, candidate
 * updates and the preconditions those updates require. RefreshAsync takes one of two refresh
 * paths, depending on whether the device is a camera. Each path clears the three lists, reads
 * installed firmware and then visible and hidden updates through the device's firmware-update
 * handle, turns each native info into an update definition and disposes the native object.
 * TryAddManualUpdateAsync appends a file-based update to the same lists without clearing them, so
 * the next refresh discards it. The Updated event fires after every refresh and every manual add.
 */
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using System.Runtime.InteropServices;
using VersionExtensions = Obvoto.BaseClasses.Core.Extensions.VersionExtensions;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

internal class VideoDeviceFirmwareUpdateOperation : IFirmwareUpdateOperation
{
    /// <summary>
    /// Floors for device-reported timeouts: a reported update timeout of 120 s becomes 300 s, while
    /// a reported 600 s is kept as is.
    /// </summary>
    private static readonly TimeSpan _minimumUpdateTimeout = TimeSpan.FromMinutes(5);
    private static readonly TimeSpan _minimumReconnectTimeout = TimeSpan.FromMinutes(2);

    private readonly VideoDeviceModel _videoDevice;
    private readonly IDeviceSupportService _deviceSupport;
    private readonly ITaskWrapper _task;

    /// <summary>
    /// Rebuilt from scratch by each refresh path and exposed unchanged through the read-only
    /// properties, so consumers see later additions without re-reading.
    /// </summary>
    private List<FirmwareInfo> _currentFirmwareInfos = new();
    private List<IFirmwareUpdateDefinition> _potentialUpdates = new();
    private List<IFirmwareUpdatePrecondition> _preconditions = new();

    public VideoDeviceFirmwareUpdateOperation(VideoDeviceModel videoDevice, IDeviceSupportService deviceSupport, ITaskWrapper task)
    {
        _videoDevice = videoDevice;
        _deviceSupport = deviceSupport;
        _task = task;
    }

    public string DeviceName => _videoDevice.Info.Name;
    public string DeviceId => _videoDevice.Info.SettingsKey;
    public IReadOnlyList<FirmwareInfo> CurrentFirmwareInfos => _currentFirmwareInfos;
    public IReadOnlyList<IFirmwareUpdatePrecondition> Preconditions => _preconditions;
    public IReadOnlyList<IFirmwareUpdateDefinition> PotentialUpdates => _potentialUpdates;
    public event EventHandler? Updated;

    /// <summary>
    /// If the chosen path throws, the exception propagates through the await and Updated is not
    /// raised.
    /// </summary>
    public async Task RefreshAsync()
    {
        if (_videoDevice.IsCameraDevice)
        {
            await Camera_UpdateAsync();
        }
        else
        {
            await UpdateAsync();
        }
        Updated?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Returns false for an empty path, when neither handle is present, or when the firmware-update
    /// handle is null, in which case the lambda yields null. Handle is tested before CameraHandle,
    /// so a device with both takes the first branch.
    /// </summary>
    public async Task<bool> TryAddManualUpdateAsync(string firmwareFilePath, FirmwareType type)
    {
        if (string.IsNullOrEmpty(firmwareFilePath)) return false;

        if (_videoDevice.Handle is not null)
        {
            // The using disposes the native info once AddManualUpdate has copied what it needs
            // into the definition.
            using var nativeInfo = await _videoDevice.ExecuteOnDeviceAsync(
                (EGAVDS_DEVICE_HANDLE handle) => _videoDevice.FirmwareUpdateHandle is null ? null : _deviceSupport.GetFirmwareInfo(_videoDevice.FirmwareUpdateHandle, (EGAVDSFirmwareType)type, firmwareFilePath),
                callerMemberName: nameof(TryAddManualUpdateAsync));

            if (nativeInfo is null) return false;
            AddManualUpdate(nativeInfo);
            return true;
        }

        if (_videoDevice.CameraHandle is not null)
        {
            using var nativeInfo = await _videoDevice.ExecuteOnDeviceAsync(
                (CAMERA_DEVICE_HANDLE handle) => _videoDevice.FirmwareUpdateHandle is null ? null : _deviceSupport.GetFirmwareInfo(_videoDevice.FirmwareUpdateHandle, (EGAVDSFirmwareType)type, firmwareFilePath),
                callerMemberName: nameof(TryAddManualUpdateAsync));

            if (nativeInfo is null) return false;
            AddManualUpdate(nativeInfo);
            return true;
        }

        return false;
    }

    private void AddManualUpdate(EGAVDSFirmwareInfo firmwareInfo)
    {
        // With isManualUpdate set, the definition never gets a download URI and uses the info's
        // FilePath directly.
        var definition = CreateUpdateDefinition(firmwareInfo, isManualUpdate: true);
        _potentialUpdates.Add(definition);

        // Manual fw updates still require the device to be not streaming & no HDMI input present currently.
        if (firmwareInfo.DoNotUpdateWhileHavingSignal)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateHDMIPrecondition(_videoDevice));
        }
        if (firmwareInfo.DoNotUpdateWhileStreaming)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateStreamingPrecondition(_videoDevice));
        }

        // Raised before TryAddManualUpdateAsync returns true, so subscribers see the new entry
        // first.
        Updated?.Invoke(this, EventArgs.Empty);
    }

    private async Task UpdateAsync()
    {
        const string operationName = "UpdateAsync";
        // Clearing happens before the handle check, so a device without a handle ends with empty
        // lists, and RefreshAsync still raises Updated.
        _currentFirmwareInfos.Clear();
        _potentialUpdates.Clear();
        _preconditions.Clear();
        bool hasHdmiPrecondition = false;
        bool hasStreamingPrecondition = false;

        if (_videoDevice.Handle is null)
        {
            return;
        }

        // Current firmware from device handle
        var firmwareInfos = await _videoDevice.ExecuteOnDeviceAsync(
            (EGAVDS_DEVICE_HANDLE handle) => _videoDevice.FirmwareUpdateHandle is null ? new List<EGAVDSFirmwareInfo>() : _deviceSupport.GetInstalledFirmwareInfos(_videoDevice.FirmwareUpdateHandle),
            callerMemberName: operationName);
        // Stays null when no Base entry is installed. If several Base entries appear, the last one
        // wins.
        NativeFirmwareVersion? mainFirmwareVersion = null;
        foreach (var firmwareInfo in firmwareInfos ?? new List<EGAVDSFirmwareInfo>())
        {
            if (firmwareInfo.Type == EGAVDSFirmwareType.EGAVDSFirmwareType_Base)
            {
                mainFirmwareVersion = NativeFirmwareVersion.FromInfo(firmwareInfo);
            }

            var version = VersionExtensions.ParseObvotoVersion(firmwareInfo.FirmwareVersion);
            _currentFirmwareInfos.Add(new FirmwareInfo(version, (FirmwareType)firmwareInfo.Type));
            // Disposed only after FromInfo and the version parse have read from it.
            firmwareInfo.Dispose();
        }

        // Must run before the update loop, because IsPendingColdBootUpdate below depends on the
        // state this refreshes.
        await _videoDevice.RefreshColdBootPendingAsync(mainFirmwareVersion);

        // Visible updates from server
        var updateInfos = await _videoDevice.ExecuteOnDeviceAsync(
            (EGAVDS_DEVICE_HANDLE handle) => _videoDevice.FirmwareUpdateHandle is null ? new List<EGAVDSFirmwareInfo>() : _deviceSupport.GetVisibleUpdates(_videoDevice.FirmwareUpdateHandle),
            callerMemberName: operationName);
        // A null result from the device call is treated as no updates.
        updateInfos ??= new List<EGAVDSFirmwareInfo>();

        // Hidden updates from server
        var hiddenUpdateInfos = await _videoDevice.ExecuteOnDeviceAsync(
            (EGAVDS_DEVICE_HANDLE handle) => _videoDevice.FirmwareUpdateHandle is null ? new List<EGAVDSFirmwareInfo>() : _deviceSupport.GetHiddenUpdates(_videoDevice.FirmwareUpdateHandle),
            callerMemberName: operationName);
        hiddenUpdateInfos ??= new List<EGAVDSFirmwareInfo>();

        // Visible updates come first, then hidden ones. The finally block disposes every native
        // info, including those skipped by continue and any whose definition creation throws.
        foreach (var updateInfo in updateInfos.Concat(hiddenUpdateInfos))
        {
            try
            {
                var definition = CreateUpdateDefinition(updateInfo, isManualUpdate: false);
                // An update whose type already awaits a cold boot is dropped and contributes no
                // precondition flags.
                if (_videoDevice.IsPendingColdBootUpdate(definition.Info.Type))
                {
                    continue;
                }
                _potentialUpdates.Add(definition);
                hasHdmiPrecondition |= updateInfo.DoNotUpdateWhileHavingSignal;
                hasStreamingPrecondition |= updateInfo.DoNotUpdateWhileStreaming;
            }
            finally
            {
                updateInfo?.Dispose();
            }
        }

        // At most one precondition of each kind is added, however many updates request it.
        if (hasHdmiPrecondition)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateHDMIPrecondition(_videoDevice));
        }
        if (hasStreamingPrecondition)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateStreamingPrecondition(_videoDevice));
        }
    }

    /// <summary>
    /// Converts one native info into a definition; the caller stays responsible for disposing the
    /// info.
    /// </summary>
    private VideoDeviceFirmwareUpdateDefinition CreateUpdateDefinition(EGAVDSFirmwareInfo firmwareInfo, bool isManualUpdate)
    {
        // Basic properties
        var version = VersionExtensions.ParseObvotoVersion(firmwareInfo.FirmwareVersion);
        var type = (FirmwareType)firmwareInfo.Type;
        var urgency = GetUrgency(firmwareInfo);

        // TimeOut settings (adjusted to make sure there won't be cases of us shutting down things too soon).
        var timeoutUpToDecisionPoint = TimeSpan.FromSeconds(firmwareInfo.TimeOutPreparationSec);
        // Example: TimeOutPreparationSec 30, TimeOutUpdateSec 120 and TimeOutUSBReconnectSec 60
        // give UpToDecisionPoint 8 s, UpdateTransition 30 + 300 = 330 s and UpdateFinished 120 s.
        var timeoutUpdateTransition = TimeSpan.FromSeconds(Math.Max((double)firmwareInfo.TimeOutUpdateSec, _minimumUpdateTimeout.TotalSeconds));
        var timeoutUpdateFinished = TimeSpan.FromSeconds(Math.Max((double)firmwareInfo.TimeOutUSBReconnectSec, _minimumReconnectTimeout.TotalSeconds));
        // The device's preparation time is folded into UpdateTransition, while UpToDecisionPoint
        // is a fixed 8 seconds.
        var timeouts = (UpToDecisionPoint: TimeSpan.FromSeconds(8), UpdateTransition: timeoutUpToDecisionPoint + timeoutUpdateTransition, UpdateFinished: timeoutUpdateFinished);

        // Determine download vs offline update file path
        Uri? downloadUri = null;
        string? downloadFilePath = null;
        var updateFilePath = firmwareInfo.FilePath;
        // A download is chosen only for server updates with an absolute URL. A blank or relative
        // URL fails here, and FilePath stays as the offline update file.
        if (!isManualUpdate &&
            !string.IsNullOrWhiteSpace(firmwareInfo.DownloadUrl) &&
            Uri.TryCreate(firmwareInfo.DownloadUrl, UriKind.Absolute, out var uri))
        {
            downloadUri = uri;
            // The info's FilePath becomes the download target rather than the update source. If
            // FilePath is blank, the download target is null and updateFilePath is still cleared.
            downloadFilePath = GetDownloadFilePath(firmwareInfo, isManualUpdate);
            updateFilePath = null;
        }

        // The definition receives DownloadUri, DownloadFilePath and FilePath together; in the
        // download case FilePath is null.
        var updateInfo = new FirmwareUpdateInfo(version, type)
        {
            UpdateOrder = firmwareInfo.UpdateOrder,
            PostAction = GetPostAction(firmwareInfo.PostAction),
            FilePath = updateFilePath,
            DownloadUri = downloadUri,
            DownloadFilePath = downloadFilePath,
            Urgency = urgency,
            IsManualUpdate = isManualUpdate,
        };

        return new VideoDeviceFirmwareUpdateDefinition(_deviceSupport, _task, _videoDevice, updateInfo, timeouts);
    }

    /// <summary>
    /// Critical maps to Mandatory and Regular to Recommended; every other importance value,
    /// including any added later, maps to Optional.
    /// </summary>
    internal static FirmwareUpdateUrgency GetUrgency(EGAVDSFirmwareInfo firmwareInfo)
    {
        return firmwareInfo.Importance switch
        {
            EGAVDSFirmwareImportance.EGAVDSFirmwareImportance_Critical => FirmwareUpdateUrgency.Mandatory,
            EGAVDSFirmwareImportance.EGAVDSFirmwareImportance_Regular => FirmwareUpdateUrgency.Recommended,
            _ => FirmwareUpdateUrgency.Optional
        };
    }

    /// <summary>
    /// Returns null for manual updates, for a blank download URL or for a blank file path;
    /// otherwise it returns FilePath unchanged.
    /// </summary>
    internal static string? GetDownloadFilePath(EGAVDSFirmwareInfo firmwareInfo, bool isManualUpdate)
    {
        if (isManualUpdate || string.IsNullOrWhiteSpace(firmwareInfo.DownloadUrl) || string.IsNullOrWhiteSpace(firmwareInfo.FilePath))
        {
            return null;
        }
        return firmwareInfo.FilePath;
    }

    /// <summary>
    /// Any post-action value not listed maps to Unknown rather than throwing.
    /// </summary>
    internal static FirmwareUpdatePostAction GetPostAction(EGAVDSFirmwarePostAction postAction)
    {
        return postAction switch
        {
            EGAVDSFirmwarePostAction.EGAVDS_FIRMWARE_POST_ACTION_NONE => FirmwareUpdatePostAction.None,
            EGAVDSFirmwarePostAction.EGAVDS_FIRMWARE_POST_ACTION_NEEDS_USB_REPLUG => FirmwareUpdatePostAction.NeedsReconnect,
            EGAVDSFirmwarePostAction.EGAVDS_FIRMWARE_POST_ACTION_NEEDS_REBOOT => FirmwareUpdatePostAction.NeedsReboot,
            _ => FirmwareUpdatePostAction.Unknown
        };
    }

    /// <summary>
    /// Unlike UpdateAsync, this path has no early return on a missing handle, tracks no main
    /// firmware version and never skips updates pending a cold boot.
    /// </summary>
    private async Task Camera_UpdateAsync()
    {
        const string operationName = "Camera_UpdateAsync";
        _currentFirmwareInfos.Clear();
        _potentialUpdates.Clear();
        _preconditions.Clear();
        bool hasHdmiPrecondition = false;
        bool hasStreamingPrecondition = false;

        // Current firmware from device handle
        var firmwareInfos = await _videoDevice.ExecuteOnDeviceAsync(
            (CAMERA_DEVICE_HANDLE handle) => _videoDevice.FirmwareUpdateHandle is null ? new List<EGAVDSFirmwareInfo>() : _deviceSupport.GetInstalledFirmwareInfos(_videoDevice.FirmwareUpdateHandle),
            callerMemberName: operationName);
        // Each native info is disposed right after its version and type are copied.
        foreach (var firmwareInfo in firmwareInfos ?? new List<EGAVDSFirmwareInfo>())
        {
            var version = VersionExtensions.ParseObvotoVersion(firmwareInfo.FirmwareVersion);
            _currentFirmwareInfos.Add(new FirmwareInfo(version, (FirmwareType)firmwareInfo.Type));
            firmwareInfo.Dispose();
        }

        // Visible/Hidden Updates from server
        var updateInfos = await _videoDevice.ExecuteOnDeviceAsync(
            (CAMERA_DEVICE_HANDLE handle) => _videoDevice.FirmwareUpdateHandle is null ? new List<EGAVDSFirmwareInfo>() : _deviceSupport.GetVisibleUpdates(_videoDevice.FirmwareUpdateHandle).Concat(_deviceSupport.GetHiddenUpdates(_videoDevice.FirmwareUpdateHandle)).ToList(),
            callerMemberName: operationName);
        // A null result from the device call is treated as an empty list.
        foreach (var updateInfo in updateInfos ?? new List<EGAVDSFirmwareInfo>())
        {
            var definition = CreateUpdateDefinition(updateInfo, isManualUpdate: false);
            _potentialUpdates.Add(definition);
            hasHdmiPrecondition |= updateInfo.DoNotUpdateWhileHavingSignal;
            hasStreamingPrecondition |= updateInfo.DoNotUpdateWhileStreaming;
            updateInfo.Dispose();
        }

        // As in UpdateAsync, one precondition per kind is added when any update requests it.
        if (hasHdmiPrecondition)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateHDMIPrecondition(_videoDevice));
        }
        if (hasStreamingPrecondition)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateStreamingPrecondition(_videoDevice));
        }
    }
}
