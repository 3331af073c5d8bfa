/*
 * Collects firmware state for one video device and turns it into update definitions and
 * preconditions. RefreshAsync takes the camera path or the regular device path based on
 * IsCameraDevice. Each path clears the three lists, reads the installed firmware, then reads the
 * visible and hidden updates through ExecuteOnDeviceAsync. Each native info is converted by
 * CreateUpdateDefinition and disposed once its data is copied. TryAddManualUpdateAsync appends a
 * definition built from a user-chosen file without clearing anything, so the next RefreshAsync
 * drops it. Updated is raised after every refresh and after every manual addition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;

namespace Obvoto.Studio.Models.VideoDevice.FirmwareUpdate;

internal class VideoDeviceFirmwareUpdateOperation : IFirmwareUpdateOperation
{
    /// <summary>
    /// Lower bound for the update phase. A device-reported TimeOutUpdateSec of 120 is raised to 300
    /// seconds.
    /// </summary>
    private static readonly TimeSpan _minimumUpdateTimeout = TimeSpan.FromMinutes(5);
    /// <summary>
    /// Lower bound for waiting on USB reconnect. A reported value of 60 seconds becomes 120.
    /// </summary>
    private static readonly TimeSpan _minimumReconnectTimeout = TimeSpan.FromMinutes(2);

    private readonly VideoDeviceModel _videoDevice;
    private readonly IDeviceSupportService _deviceSupport;
    private readonly ITaskWrapper _task;
    /// <summary>
    /// The public read-only properties return these same list instances, so a consumer holding one
    /// sees it cleared and refilled in place by the next refresh.
    /// </summary>
    private List<FirmwareInfo> _currentFirmwareInfos = new();
    private List<IFirmwareUpdateDefinition> _potentialUpdates = new();
    private List<IFirmwareUpdatePrecondition> _preconditions = new();

    public string DeviceName => _videoDevice.Info.Name;
    public string DeviceId => _videoDevice.Info.Id;
    public IReadOnlyList<FirmwareInfo> CurrentFirmwareInfos => _currentFirmwareInfos;
    public IReadOnlyList<IFirmwareUpdatePrecondition> Preconditions => _preconditions;
    public IReadOnlyList<IFirmwareUpdateDefinition> PotentialUpdates => _potentialUpdates;
    public event EventHandler? Updated;

    public VideoDeviceFirmwareUpdateOperation(VideoDeviceModel videoDevice, IDeviceSupportService deviceSupport, ITaskWrapper task)
    {
        _videoDevice = videoDevice;
        _deviceSupport = deviceSupport;
        _task = task;
    }

    /// <summary>
    /// Updated fires only after the chosen path finishes. If that path throws, listeners are not
    /// notified.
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
    /// Returns false for an empty path, when neither handle is set, when FirmwareUpdateHandle is
    /// null, or when the device support returns no info. Handle is checked before CameraHandle, so
    /// a device with both set takes the first branch.
    /// </summary>
    public async Task<bool> TryAddManualUpdateAsync(string firmwareFilePath, FirmwareType type)
    {
        if (string.IsNullOrEmpty(firmwareFilePath))
        {
            return false;
        }

        if (_videoDevice.Handle is not null)
        {
            // The using disposes the native info only after AddManualUpdate has copied what it
            // needs into the definition.
            using var firmwareInfo = await _videoDevice.ExecuteOnDeviceAsync((EGAVDS_DEVICE_HANDLE _) =>
            {
                if (_videoDevice.FirmwareUpdateHandle is null)
                {
                    return null;
                }
                return _deviceSupport.GetFirmwareInfo(_videoDevice.FirmwareUpdateHandle, type, firmwareFilePath);
            }, operationName: nameof(TryAddManualUpdateAsync));
            if (firmwareInfo is null)
            {
                return false;
            }

            AddManualUpdate(firmwareInfo);
            return true;
        }
        else if (_videoDevice.CameraHandle is not null)
        {
            using var firmwareInfo = await _videoDevice.ExecuteOnDeviceAsync((CAMERA_DEVICE_HANDLE _) =>
            {
                if (_videoDevice.FirmwareUpdateHandle is null)
                {
                    return null;
                }
                return _deviceSupport.GetFirmwareInfo(_videoDevice.FirmwareUpdateHandle, type, firmwareFilePath);
            }, operationName: nameof(TryAddManualUpdateAsync));
            if (firmwareInfo is null)
            {
                return false;
            }

            AddManualUpdate(firmwareInfo);
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Manual entries add their preconditions one by one without checking for existing ones. Two
    /// manual files that both forbid updating while a signal is present add two HDMI preconditions.
    /// </summary>
    private void AddManualUpdate(EGAVDSFirmwareInfo firmwareInfo)
    {
        var update = CreateUpdateDefinition(firmwareInfo, isManualUpdate: true);
        _potentialUpdates.Add(update);

        if (firmwareInfo.DoNotUpdateWhileHavingSignal)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateHDMIPrecondition(_videoDevice));
        }

        if (firmwareInfo.DoNotUpdateWhileStreaming)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateStreamingPrecondition(_videoDevice));
        }

        Updated?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// When Handle is null, the lists stay empty and no preconditions are added. A refresh then
    /// reports nothing to install.
    /// </summary>
    private async Task UpdateAsync()
    {
        _currentFirmwareInfos.Clear();
        _potentialUpdates.Clear();
        _preconditions.Clear();

        bool doesDependOnHdmiSignal = false;
        bool doesDependOnStreaming = false;

        if (_videoDevice.Handle is not null)
        {
            {
                // A null result from the device call is treated like an empty list by the loop
                // below.
                var firmwareInfos = await _videoDevice.ExecuteOnDeviceAsync((EGAVDS_DEVICE_HANDLE _) =>
                {
                    if (_videoDevice.FirmwareUpdateHandle is null)
                    {
                        return new List<EGAVDSFirmwareInfo>();
                    }
                    return _deviceSupport.GetInstalledFirmwareInfos(_videoDevice.FirmwareUpdateHandle);
                }, operationName: nameof(UpdateAsync));
                foreach (var firmwareInfo in firmwareInfos ?? new List<EGAVDSFirmwareInfo>())
                {
                    var firmwareVersion = firmwareInfo.FirmwareVersion.ParseObvotoVersion();
                    _currentFirmwareInfos.Add(new FirmwareInfo(firmwareVersion, firmwareInfo.Type));
                    firmwareInfo.Dispose();
                }
            }
            {
                // Visible and hidden updates are fetched in two separate device calls here. The
                // camera path fetches both in one call.
                var visibleUpdates = await _videoDevice.ExecuteOnDeviceAsync((EGAVDS_DEVICE_HANDLE _) =>
                {
                    if (_videoDevice.FirmwareUpdateHandle is null)
                    {
                        return new List<EGAVDSFirmwareInfo>();
                    }
                    return _deviceSupport.GetVisibleUpdates(_videoDevice.FirmwareUpdateHandle);
                }, operationName: nameof(UpdateAsync));
                var hiddenUpdates = await _videoDevice.ExecuteOnDeviceAsync((EGAVDS_DEVICE_HANDLE _) =>
                {
                    if (_videoDevice.FirmwareUpdateHandle is null)
                    {
                        return new List<EGAVDSFirmwareInfo>();
                    }
                    return _deviceSupport.GetHiddenUpdates(_videoDevice.FirmwareUpdateHandle);
                }, operationName: nameof(UpdateAsync));
                // Visible updates come first in the combined sequence. The flags are OR-ed across
                // all entries, so one update that needs a condition is enough to add it.
                foreach (var firmwareInfo in (visibleUpdates ?? new()).Concat(hiddenUpdates ?? new()))
                {
                    var update = CreateUpdateDefinition(firmwareInfo, isManualUpdate: false);
                    _potentialUpdates.Add(update);
                    doesDependOnHdmiSignal |= firmwareInfo.DoNotUpdateWhileHavingSignal;
                    doesDependOnStreaming |= firmwareInfo.DoNotUpdateWhileStreaming;
                    firmwareInfo.Dispose();
                }
            }
        }

        // Preconditions are added after the loop, so a refresh adds at most one of each kind,
        // however many updates request it.
        if (doesDependOnHdmiSignal)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateHDMIPrecondition(_videoDevice));
        }

        if (doesDependOnStreaming)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateStreamingPrecondition(_videoDevice));
        }
    }

    /// <summary>
    /// Builds one definition from a native info, taking its version, type, urgency, timeouts and
    /// file or download location.
    /// </summary>
    private VideoDeviceFirmwareUpdateDefinition CreateUpdateDefinition(EGAVDSFirmwareInfo firmwareInfo, bool isManualUpdate)
    {
        var version = firmwareInfo.FirmwareVersion.ParseObvotoVersion()!;
        var firmwareType = firmwareInfo.Type;
        var urgency = GetUrgency(firmwareInfo);
        // Preparation is a fixed 8 seconds. Update is the reported preparation time plus the
        // floored update time. Reconnect is floored at two minutes. Example: preparation 30 and
        // update 120 give 30 + 300 = 330 seconds, and reconnect 200 stays 200.
        var timeouts = (Preparation: TimeSpan.FromSeconds(8),
                        Update: TimeSpan.FromSeconds(firmwareInfo.TimeOutPreparationSec) + TimeSpan.FromSeconds(Math.Max(firmwareInfo.TimeOutUpdateSec, _minimumUpdateTimeout.TotalSeconds)),
                        Reconnect: TimeSpan.FromSeconds(Math.Max(firmwareInfo.TimeOutUSBReconnectSec, _minimumReconnectTimeout.TotalSeconds)));
        Uri? downloadUri = null;
        string? downloadFilePath = null;
        string? localFilePath = firmwareInfo.FilePath;

        // Manual updates keep FilePath as the local file to flash and never get a download URI.
        if (!isManualUpdate)
        {
            var rawDownloadUrl = firmwareInfo.DownloadUrl;
            // Only a non-blank absolute URL switches to download mode. A blank or relative URL
            // leaves FilePath as the local file path.
            if (!string.IsNullOrWhiteSpace(rawDownloadUrl)
                && Uri.TryCreate(rawDownloadUrl, UriKind.Absolute, out var parsedDownloadUri))
            {
                downloadUri = parsedDownloadUri;
                downloadFilePath = GetDownloadFilePath(firmwareInfo, isManualUpdate);
                // In download mode, FilePath names the download target rather than an existing
                // file, so the local path is cleared.
                localFilePath = null;
            }
        }

        // UpdateOrder is passed through unchanged from the native info.
        var updateInfo = new FirmwareUpdateInfo(version, firmwareType)
        {
            UpdateOrder = firmwareInfo.UpdateOrder,
            FilePath = localFilePath,
            DownloadUri = downloadUri,
            DownloadFilePath = downloadFilePath,
            Urgency = urgency,
            IsManualUpdate = isManualUpdate,
        };
        return new VideoDeviceFirmwareUpdateDefinition(_deviceSupport, _task, _videoDevice, updateInfo, timeouts);
    }

    /// <summary>
    /// Any importance other than Optional or MustInstall, including unlisted values, maps to
    /// Suggested.
    /// </summary>
    internal static FirmwareUpdateUrgency GetUrgency(EGAVDSFirmwareInfo firmwareInfo) => firmwareInfo.Importance switch
    {
        EGAVDSFirmwareImportance.Optional => FirmwareUpdateUrgency.Optional,
        EGAVDSFirmwareImportance.MustInstall => FirmwareUpdateUrgency.Required,
        _ => FirmwareUpdateUrgency.Suggested,
    };

    /// <summary>
    /// Returns FilePath only for non-manual updates that have both a non-blank DownloadUrl and a
    /// non-blank FilePath. Otherwise it returns null.
    /// </summary>
    internal static string? GetDownloadFilePath(EGAVDSFirmwareInfo firmwareInfo, bool isManualUpdate)
    {
        if (isManualUpdate ||
            string.IsNullOrWhiteSpace(firmwareInfo.DownloadUrl) ||
            string.IsNullOrWhiteSpace(firmwareInfo.FilePath))
        {
            return null;
        }

        return firmwareInfo.FilePath;
    }

    /// <summary>
    /// Same steps as UpdateAsync, but run through the camera handle, with no check that
    /// CameraHandle is set. A null FirmwareUpdateHandle still yields empty lists.
    /// </summary>
    private async Task Camera_UpdateAsync()
    {
        _currentFirmwareInfos.Clear();
        _potentialUpdates.Clear();
        _preconditions.Clear();

        bool doesDependOnHdmiSignal = false;
        bool doesDependOnStreaming = false;

        {
            var firmwareInfos = await _videoDevice.ExecuteOnDeviceAsync((CAMERA_DEVICE_HANDLE _) =>
            {
                if (_videoDevice.FirmwareUpdateHandle is null)
                {
                    return new List<EGAVDSFirmwareInfo>();
                }
                return _deviceSupport.GetInstalledFirmwareInfos(_videoDevice.FirmwareUpdateHandle);
            }, operationName: nameof(Camera_UpdateAsync));
            foreach (var firmwareInfo in firmwareInfos ?? new List<EGAVDSFirmwareInfo>())
            {
                // The parsed version is stored as returned, without the null-forgiving operator
                // used in CreateUpdateDefinition.
                var firmwareVersion = firmwareInfo.FirmwareVersion.ParseObvotoVersion();
                _currentFirmwareInfos.Add(new FirmwareInfo(firmwareVersion, firmwareInfo.Type));
                firmwareInfo.Dispose();
            }
        }
        {
            var firmwareUpdates = await _videoDevice.ExecuteOnDeviceAsync((CAMERA_DEVICE_HANDLE _) =>
            {
                if (_videoDevice.FirmwareUpdateHandle is null)
                {
                    return new List<EGAVDSFirmwareInfo>();
                }
                // Both queries run inside a single device call. ToList materializes them there, so
                // neither query is left to run after the call returns.
                return _deviceSupport.GetVisibleUpdates(_videoDevice.FirmwareUpdateHandle).Concat(_deviceSupport.GetHiddenUpdates(_videoDevice.FirmwareUpdateHandle)).ToList();
            }, operationName: nameof(Camera_UpdateAsync));
            foreach (var firmwareInfo in firmwareUpdates ?? new List<EGAVDSFirmwareInfo>())
            {
                var update = CreateUpdateDefinition(firmwareInfo, isManualUpdate: false);
                _potentialUpdates.Add(update);
                doesDependOnHdmiSignal |= firmwareInfo.DoNotUpdateWhileHavingSignal;
                doesDependOnStreaming |= firmwareInfo.DoNotUpdateWhileStreaming;
                // Each native info is disposed right after its definition and flags are taken, so
                // it must not be used after this point.
                firmwareInfo.Dispose();
            }
        }

        // As on the regular path, the conditions are checked once after all updates are seen, so
        // each kind is added no more than once per refresh.
        if (doesDependOnHdmiSignal)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateHDMIPrecondition(_videoDevice));
        }

        if (doesDependOnStreaming)
        {
            _preconditions.Add(new VideoDeviceFirmwareUpdateStreamingPrecondition(_videoDevice));
        }
    }
}
