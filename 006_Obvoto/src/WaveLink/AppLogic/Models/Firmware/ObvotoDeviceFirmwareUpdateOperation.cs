/*
 * Builds the list of firmware updates available for one audio device and hands it to the shared
 * firmware-update framework through the IFirmwareUpdateOperation interface. RefreshAsync rebuilds
 * the state: it reads the device's current firmware version from the device support service, then
 * asks the device update manager for server-side updates, matched to the device by its VID and
 * PID. TryAddManualUpdateAsync adds a definition built from a firmware file the user picked, with
 * the version read from the file by the audio engine. Each update found is wrapped by the
 * definition factory, and Updated is raised after each refresh and after each successful manual
 * add.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.FirmwareUpdate;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models.Hid;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Models.Firmware
{
    public class ObvotoDeviceFirmwareUpdateOperation : IFirmwareUpdateOperation
    {
        /// <summary>
        /// Every FirmwareInfo and FirmwareUpdateInfo built here carries this type, so all reported
        /// firmware is treated as device firmware.
        /// </summary>
        private const FirmwareType _obvotoDeviceFirmwareType = FirmwareType.Device;

        private readonly string _obvotoDeviceID;
        private readonly string _obvotoDeviceName;
        private readonly Version _currentAppVersion;
        private readonly IDeviceUpdateManager _updateManager;
        private readonly IObvotoDeviceFirmwareUpdateDefinitionFactory _obvotoDeviceFirmwareUpdateDefinitionFactory;

        private readonly IAudioEngine _audioEngine;
        private readonly IDeviceSupportService _deviceSupportService;

        private readonly ILogger<ObvotoDeviceFirmwareUpdateOperation> _logger;

        /// <inheritdoc/>
        public event EventHandler? Updated;

        /// <summary>
        /// The list properties below return the same list instances that UpdateAsync clears and
        /// refills, so a caller holding one of these references sees its contents change on every
        /// refresh.
        /// </summary>
        string IFirmwareUpdateOperation.DeviceName => _obvotoDeviceName;
        string IFirmwareUpdateOperation.DeviceId => _obvotoDeviceID;
        IReadOnlyList<FirmwareInfo> IFirmwareUpdateOperation.CurrentFirmwareInfos => _currentFirmwareInfos;
        IReadOnlyList<IFirmwareUpdatePrecondition> IFirmwareUpdateOperation.Preconditions => _preconditions;
        IReadOnlyList<IFirmwareUpdateDefinition> IFirmwareUpdateOperation.PotentialUpdates => _potentialUpdates;

        private List<FirmwareInfo> _currentFirmwareInfos = new();
        private List<IFirmwareUpdateDefinition> _potentialUpdates = new();
        private List<IFirmwareUpdatePrecondition> _preconditions = new();

        public ObvotoDeviceFirmwareUpdateOperation(
            string obvotoDeviceID,
            string obvotoDeviceName,
            Version currentAppVersion,
            IObvotoDeviceFirmwareUpdateDefinitionFactory obvotoDeviceFirmwareUpdateDefinitionFactory,
            IAudioEngine audioEngine,
            IDeviceSupportService deviceSupportService,
            IDeviceUpdateManager updateManager,
            ILogger<ObvotoDeviceFirmwareUpdateOperation> logger)
        {
            _obvotoDeviceID = obvotoDeviceID;
            _obvotoDeviceName = obvotoDeviceName;
            _currentAppVersion = currentAppVersion;
            _obvotoDeviceFirmwareUpdateDefinitionFactory = obvotoDeviceFirmwareUpdateDefinitionFactory;
            _audioEngine = audioEngine;
            _deviceSupportService = deviceSupportService;
            _updateManager = updateManager;
            _logger = logger;
        }

        /// <inheritdoc/>
        async Task IFirmwareUpdateOperation.RefreshAsync()
        {
            // Updated is raised even when the server lookup failed, because
            // GetFirmwareUpdateInfoFromServer logs and swallows its own errors.
            await UpdateAsync();
            Updated?.Invoke(this, EventArgs.Empty);
        }

        /// <inheritdoc/>
        async Task<bool> IFirmwareUpdateOperation.TryAddManualUpdateAsync(string firmwareFilePath, FirmwareType type)
        {
            // The body runs synchronously; this await only satisfies the async signature.
            await Task.CompletedTask;

            if (string.IsNullOrEmpty(firmwareFilePath)) { return false; }

            // The file's version is read through the audio engine; when that read fails, nothing
            // is added and Updated is not raised.
            if (GetFirmwareUpdateInfoFromFile(_obvotoDeviceID, firmwareFilePath, out var updateInfo))
            {
                // The manual definition is appended to the list without clearing it, so it sits
                // next to any server update until the next RefreshAsync clears it again.
                _potentialUpdates.Add(_obvotoDeviceFirmwareUpdateDefinitionFactory.New(_obvotoDeviceID, updateInfo));
                Updated?.Invoke(this, EventArgs.Empty);
                return true;
            }
            return false;
        }


        private async Task UpdateAsync()
        {
            // clear out previous findings
            _currentFirmwareInfos.Clear();
            // Clearing first means a refresh also drops manually added updates, and a failed
            // server lookup leaves no potential updates rather than stale ones.
            _potentialUpdates.Clear();
            _preconditions.Clear();

            // The current version is recorded before the server query, so it is present even when
            // the lookup returns early.
            _currentFirmwareInfos.Add(GetFirmwareInfoForDevice());
            await GetFirmwareUpdateInfoFromServer(_obvotoDeviceID);
        }

        private FirmwareInfo GetFirmwareInfoForDevice()
        {
            return new FirmwareInfo(_deviceSupportService.GetFirmwareVersionOfDevice(_obvotoDeviceID), _obvotoDeviceFirmwareType);
        }

        /// <summary>
        /// Reads the firmware file via the Obvoto Engine and builds a manual firmware update info
        /// from the version contained in the file.
        /// </summary>
        /// <param name="obvotoDeviceID">The Obvoto device ID.</param>
        /// <param name="manualFilePath">The path to the manually chosen firmware file.</param>
        /// <param name="firmwareUpdateInfo">The resulting firmware update info when the file could be read.</param>
        /// <returns>True when the file was read successfully, false otherwise.</returns>
        private bool GetFirmwareUpdateInfoFromFile(string obvotoDeviceID, string manualFilePath, out FirmwareUpdateInfo firmwareUpdateInfo)
        {
            firmwareUpdateInfo = new FirmwareUpdateInfo(new Version(0, 0, 0, 0), _obvotoDeviceFirmwareType);

            // get firmware update info from file, resulting in a different, manual update definition
            var fileInfoResult = _audioEngine.GetFirmwareFileInfo(obvotoDeviceID, manualFilePath);
            // Item1 is the success flag and Item2 the parsed file header; both must hold for the
            // file to count as readable.
            bool obvotoEngineResIsSuccess = fileInfoResult.Item1;
            EWLWFirmwareInfo? firmwareInfo = fileInfoResult.Item2;

            if (obvotoEngineResIsSuccess && firmwareInfo is not null)
            {
                int minor = firmwareInfo.minor;
                int patch = firmwareInfo.patch;

                // VOXARA firmware file info has minor and patch in swapped order
                if (IsVoxaraDevice(obvotoDeviceID))
                {
                    (minor, patch) = (patch, minor);
                }

                // Patch goes into the Build component and Revision is fixed at 0, so these
                // versions compare like three-part versions.
                var firmwareFileVersion = new Version(
                    major: firmwareInfo.major,
                    minor: minor,
                    build: patch,
                    revision: 0);

                // Marked as a manual update with no download URI; the definition uses FilePath to
                // reach the firmware.
                firmwareUpdateInfo = new FirmwareUpdateInfo(firmwareFileVersion, _obvotoDeviceFirmwareType)
                {
                    Urgency = FirmwareUpdateUrgency.Recommended,
                    FilePath = manualFilePath,
                    DownloadUri = null,
                    IsManualUpdate = true
                };
            }
            else
            {
                _logger.LogError("Failed to prepare firmware update for device " + obvotoDeviceID + " and file path " + manualFilePath);
            }

            // Same condition as the branch above, so true always comes with a fully populated
            // update info.
            return obvotoEngineResIsSuccess && firmwareInfo is not null;
        }

        /// <summary>
        /// Determines whether the device with the given Obvoto ID is a VOXARA device.
        /// </summary>
        /// <param name="obvotoDeviceID">The Obvoto device ID to check.</param>
        /// <returns><c>true</c> if the device is a VOXARA, otherwise <c>false</c>.</returns>
        private bool IsVoxaraDevice(string obvotoDeviceID)
        {
            var wavedeviceHandle = _audioEngine.GetDeviceHandleByInputId(obvotoDeviceID);
            // With no handle, the device type cannot be read from the engine, so the check falls
            // back to matching the end of the ID string, ignoring case.
            if (wavedeviceHandle is null)
            {
                // Fall back to the device ID itself (e.g. "VID_0x320F\\ELMETEC_VOXARA")
                // in case the device handle is not resolvable.
                return obvotoDeviceID.EndsWith("\\\\ELMETEC_VOXARA", StringComparison.OrdinalIgnoreCase);
            }

            // The device info is disposed as soon as its PID has been mapped to a device type.
            using var deviceInfo = _audioEngine.GetDeviceInfo(wavedeviceHandle);
            return WaveDeviceType.ElmetecVoxara == ((uint)deviceInfo.PID).GetWaveDeviceTypeFromDevicePID();
        }

        /// <summary>
        /// Updates the device info from the online response - so far this only contains firmware update info if any is available
        /// </summary>
        /// <param name="obvotoDeviceID">The Obvoto device ID obtained from the audio engine.</param>
        private async Task GetFirmwareUpdateInfoFromServer(string obvotoDeviceID)
        {
            try
            {
                // Describes the client (app version, OS and architecture) to the update manager
                // when it fetches the available device updates.
                var updateConfig = new DeviceUpdateConfiguration
                {
                    CurrentAppVersion = _currentAppVersion,
                    OSVersion = Environment.OSVersion,
                    OSArchitecture = RuntimeInformation.OSArchitecture, // client architecture
                    ProcessArchitecture = RuntimeInformation.ProcessArchitecture
                };

                var result = await _updateManager.GetDeviceUpdatesAsync(updateConfig);
                // A failed outcome or missing update data ends the lookup quietly; the potential
                // update list stays empty.
                if (result.Outcome != DeviceUpdateOutcome.Success || result.UpdateData == null)
                {
                    _logger.LogWarning("Failed to get device updates: {ErrorMessage}", result.ErrorMessage);
                    return;
                }

                // The device's VID and PID come from the engine's device info when the input ID
                // resolves to a handle.
                var deviceHandle = _audioEngine.GetDeviceHandleByInputId(_obvotoDeviceID);
                PelnenixDeviceInfo? deviceInfo = null;

                if (deviceHandle is null)
                {
                    _logger.LogWarning("Device with ID {DeviceID} not found in audio engine", _obvotoDeviceID);
                }
                else
                {
                    deviceInfo = _audioEngine.GetDeviceInfo(deviceHandle);
                }

                // A VOXARA device with no engine device info gets its VID and PID from
                // VoxaraDeviceInfo instead, wrapped in a new device info object.
                if (deviceInfo is null && IsVoxaraDevice(_obvotoDeviceID))
                {
                    if (VoxaraDeviceInfo.TryGetVidPid(_obvotoDeviceID, _audioEngine, out var vid, out var pid))
                    {
                         deviceInfo = new PelnenixDeviceInfo { VID = vid, PID = pid };
                    }
                    else
                    {
                        _logger.LogWarning("VOXARA device with ID {DeviceID} found but HID info unavailable", _obvotoDeviceID);
                        return;
                    }
                }

                // Reached when the handle lookup failed and the device is not a VOXARA device.
                if (deviceInfo is null)
                {
                    _logger.LogWarning("Could not resolve device info for device ID {DeviceID}", _obvotoDeviceID);
                    return;
                }

                // Matches the server's update data against this device's VID and PID.
                var firmwareDetails = _updateManager.GetFirmwareForDevice(deviceInfo.VID, deviceInfo.PID, result.UpdateData);

                // Dispose after VID/PID fields are consumed
                deviceInfo.Dispose();

                // Zero matches or more than one both end the lookup, so exactly one server update
                // can be offered.
                if (firmwareDetails.Count != 1)
                {
                    _logger.LogWarning("Unexpected number of firmware updates ({Count}) for device ID {DeviceID}", firmwareDetails.Count, _obvotoDeviceID);
                    return;
                }

                var firmwareDetail = firmwareDetails[0];

                // A version string that does not parse is dropped without a log entry. An empty
                // URL gives a null DownloadUri, and a malformed one makes new Uri throw, which the
                // catch below logs.
                if (Version.TryParse(firmwareDetail.Version, out var version))
                {
                    var firmwareUpdateInfo = new FirmwareUpdateInfo(version, _obvotoDeviceFirmwareType)
                    {
                        Urgency = FirmwareUpdateUrgency.Recommended,
                        DownloadUri = string.IsNullOrEmpty(firmwareDetail.DownloadUrl) ? null : new Uri(firmwareDetail.DownloadUrl),
                        FilePath = null,
                        IsManualUpdate = false
                    };

                    _potentialUpdates.Add(_obvotoDeviceFirmwareUpdateDefinitionFactory.New(_obvotoDeviceID, firmwareUpdateInfo));
                }
            }
            catch (Exception ex)
            {
                // All failures in the server lookup end here, so RefreshAsync completes normally
                // with no server update listed.
                _logger.LogError(ex, "Failed to get updates from DeviceUpdateManager");
            }
        }
    }
}
