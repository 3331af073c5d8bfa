/*
 * Handles per-device actions and stored device settings: starting XLR Pro auto gain, writing a
 * parameter by serial, DFU detection and the firmware update hand-off to the audio engine,
 * firmware version and hardware colour lookups, and loading or exporting stored device parameters.
 * Lookups resolve an input id in a fixed order. Voxara inputs go through the HID registry,
 * presentation fakes answer from their own models, and the audio engine's device handle for that
 * id is used last. LoadConfiguration walks every registry device at startup.
 * LoadDeviceConfiguration does the same for one input and works with
 * MarkDeviceSettingsPendingReload through _inactiveWaveDevices, clearing the entry when settings
 * reach an open device or the input has nothing to reload, and leaving it for closed devices and
 * Voxara inputs. GetDeviceParameterConfiguration builds the list to persist, reusing the previous
 * saved entry where live state is unavailable.
 */
using System.Collections.Concurrent;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.Hid;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.Hid;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;
using static Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

internal partial class DeviceSupportService : IDeviceSupportService, IConfigurationChangeSource, IDisposable
{
    public bool TryStartXlrProAutoGainWizard(AudioInputId inputId, DeviceSettingParameterTriggerEvent triggerEvent)
    {
        // The trigger event selects the status path handed to the engine and a method id equal to
        // the event's integer value. Any other event throws, so callers may only pass the two XLR
        // Pro auto gain start events.
        var (muteStatus, methodId) = triggerEvent switch
        {
            DeviceSettingParameterTriggerEvent.StartAutoGainWizard => ("/status/xlr1_connected", (int)triggerEvent),
            DeviceSettingParameterTriggerEvent.StartAutoGainWizardXLR2 => ("/status/xlr2_connected", (int)triggerEvent),
            _ => throw new ArgumentOutOfRangeException(nameof(triggerEvent), triggerEvent, "Only XLR Pro Auto Gain start events are supported.")
        };

        // Presentation fake XLR Pro inputs never reach the audio engine. The fake auto gain runs
        // in-process and writes each parameter it produces back through
        // SetDeviceSettingsParameterByInputId for the same input.
        if (_audioMixer.Value.Inputs.OfType<IPresentationFakeXlrProInput>()
            .Any(input => input.InputId.Id == inputId.Id))
        {
            return _presentationFakeAutoGain.TryStart(
                inputId.Id,
                (parameter, value) => SetDeviceSettingsParameterByInputId(inputId, parameter, value));
        }

        var deviceHandle = _audioEngine.GetDeviceHandleByInputId(inputId.Id);
        if (deviceHandle is null)
        {
            _logger.LogWarning("Could not start XLR Pro Auto Gain for input {InputId}: device is not open", inputId.Id);
            return false;
        }

        // Every start attempt takes a new id from a counter shared by all inputs. Interlocked
        // makes concurrent starts get distinct values.
        var eventId = Interlocked.Increment(ref _nextAutoGainEventId);
        var timeoutMs = 1_000;
        // The engine's false result does not say which cause applied, so the warning below names
        // all of them.
        if (_audioEngine.TryStartAutoGain(deviceHandle, muteStatus, methodId, eventId, timeoutMs))
        {
            return true;
        }

        _logger.LogWarning("Could not start XLR Pro Auto Gain for input {InputId}: microphone is disconnected, Auto Gain is busy, or device is unavailable", inputId.Id);
        return false;
    }

    public void SetDeviceSettingsParameterByDeviceSerial(string deviceSerial, WaveDeviceType waveDeviceType, DeviceSettingParameter parameter, object value)
    {
        // A match needs the same device type and the serial appearing anywhere in the input id,
        // ignoring case, so serial "ab12" matches an id containing "AB12". If several inputs of
        // that type contain the serial, the first in ObvotoHardwareInputs order wins.
        var input = ObvotoHardwareInputs()
            .OfType<IObvotoHardwareAudioInputModel>()
            .FirstOrDefault(i => i.WaveDeviceType == waveDeviceType
                                && i.InputId.Id.Contains(deviceSerial, StringComparison.OrdinalIgnoreCase));

        // An unknown serial is only logged and nothing is written; no exception reaches the
        // caller.
        if (input is null)
        {
            _logger.LogWarning("Could not find input for WaveDeviceType {WaveDeviceType} with serial {Serial} to set parameter {Parameter}", waveDeviceType, deviceSerial, parameter.Name);
            return;
        }

        SetDeviceSettingsParameterByInputId(input.InputId, parameter, value);
    }

    public bool IsDFUDeviceConnected()
    {
        return _audioEngine.IsDFUDeviceConnected();
    }

    public string? GetDFUDeviceId()
    {
        // The DFU id is a fixed string, returned only while the engine reports a DFU device.
        // GetWaveDeviceTypeForDFUDevice looks the handle up with that same string.
        if (!IsDFUDeviceConnected())
            return null;

        return "WAVE_DFU";
    }

    /// <summary>
    /// The device type is derived from the USB PID of the device open under the DFU id. With no
    /// handle or no device info, NoWaveDevice is returned.
    /// </summary>
    public WaveDeviceType GetWaveDeviceTypeForDFUDevice()
    {
        var handle = _audioEngine.GetDeviceHandleByInputId("WAVE_DFU");
        if (handle is not null)
        {
            using var info = _audioEngine.GetDeviceInfo(handle);
            if (info is not null)
                return ((uint)info.PID).GetWaveDeviceTypeFromDevicePID();
        }
        return WaveDeviceType.NoWaveDevice;
    }

    public bool PrepareFirmwareUpdate(string inputId, string firmwareFilePath)
    {
        // A missing file returns false before the engine is asked for anything.
        if (!File.Exists(firmwareFilePath))
        {
            _logger.LogError("Firmware file does not exist at path: {firmwareFilePath}", firmwareFilePath);
            return false;
        }

        var deviceHandle = _audioEngine.GetDeviceHandleByInputId(inputId);
        // A missing handle is only logged at information level. The null handle is still passed to
        // the engine, so the engine's own result is what the caller gets.
        if (deviceHandle == null)
        {
            _logger.LogInformation("Could not find Handle for Input with ID: {inputId}", inputId);
        }
        
        return _audioEngine.PrepareFirmwareUpdate(deviceHandle, firmwareFilePath);
    }

    /// <summary>
    /// No device or file is passed here. PrepareFirmwareUpdate is the call in this class that hands
    /// both to the engine.
    /// </summary>
    public void StartFirmwareUpdate()
    {
        _audioEngine.StartFirmwareUpdate();
    }

    /// <summary>
    /// Sources are tried in order: Voxara over HID, then presentation fakes, then engine device
    /// info. Each failure path returns new Version(), which is 0.0, rather than null or an
    /// exception.
    /// </summary>
    public Version GetFirmwareVersionOfDevice(string inputId)
    {
        var voxaraInput = _audioMixer.Value.Inputs
            .OfType<ElmetecVoxaraInputModel>()
            .FirstOrDefault(m => m.InputId.Id == inputId);
        if (voxaraInput is not null)
        {
            var hidDevice = _hidDeviceRegistry.FindByContainerId(voxaraInput.ContainerId);
            if (hidDevice is null)
            {
                _logger.LogError("No HID device found for Voxara ContainerId: {ContainerId}", voxaraInput.ContainerId);
                return new Version();
            }
            // The async HID read runs on the thread pool and is blocked on so the method can stay
            // synchronous. Task.Run keeps the continuation off the caller's synchronization
            // context. Only major and minor come back, so the build is 0: for example 2.5 becomes
            // 2.5.0.
            var version = Task.Run(() => hidDevice.GetSoftwareVersionAsync()).GetAwaiter().GetResult();
            if (version is null)
                return new Version();
            return new Version(version.Value.Major, version.Value.Minor, 0);
        }

        var fakeInput = _audioMixer.Value.Inputs
            .OfType<IPresentationFakeDeviceInput>()
            .FirstOrDefault(input => input.InputId.Id == inputId);
        if (fakeInput is not null)
        {
            return fakeInput.FirmwareVersion;
        }

        var deviceHandle = _audioEngine.GetDeviceHandleByInputId(inputId);
        if (deviceHandle == null)
        {
            _logger.LogError("Could not find Handle for Input with ID: {inputId}", inputId);
            return new Version();
        }

        // The device info is disposable and is released when the method returns, after the version
        // fields are copied out.
        using var deviceInfo = _audioEngine.GetDeviceInfo(deviceHandle);
        if (deviceInfo is null)
            return new Version();
        // The engine's major, minor and patch map to Version's major, minor and build.
        return new(deviceInfo.fwVersion.major, deviceInfo.fwVersion.minor, deviceInfo.fwVersion.patch);
    }

    /// <summary>
    /// Unknown input ids and device types outside the handled cases yield Unknown. Wave3MK2 and
    /// WaveGo colours are decoded from the input id alone.
    /// </summary>
    public HardwareColorVariant GetHardwareColorVariant(string inputId)
    {
        var input = _audioMixer.Value.Inputs
            .FirstOrDefault(m => m.InputId.Id == inputId);
        if (input is null)
            return HardwareColorVariant.Unknown;

        if (input is ElmetecVoxaraInputModel voxaraInput)
        {
            return GetVoxaraColorVariant(voxaraInput);
        }

        return input.WaveDeviceType switch
        {
            WaveDeviceType.Wave3MK2
            or WaveDeviceType.WaveGo => Wave3Mk2ColorVariantDetector.FromInputId(inputId),
            _ => HardwareColorVariant.Unknown
        };
    }

    /// <summary>
    /// Without a HID device, the colour comes only from the input id, with a warning if that fails.
    /// With a device, the serial alone is tried first. The colour id is read from hardware only
    /// when the serial does not resolve the variant, which saves a HID round trip when it does.
    /// </summary>
    private HardwareColorVariant GetVoxaraColorVariant(ElmetecVoxaraInputModel voxaraInput)
    {
        var hidDevice = _hidDeviceRegistry.FindByContainerId(voxaraInput.ContainerId);
        if (hidDevice is null)
        {
            var fallback = VoxaraColorVariantDetector.FromInputId(voxaraInput.InputId.Id);
            if (fallback == HardwareColorVariant.Unknown)
            {
                _logger.LogWarning(
                    "No HID device found for Voxara ContainerId: {ContainerId} and InputId-derived serial did not resolve a colour variant", voxaraInput.ContainerId);
            }
            return fallback;
        }

        var variant = VoxaraColorVariantDetector.FromSerialAndColorId(hidDevice.SerialNumber, null);
        if (variant != HardwareColorVariant.Unknown)
        {
            return variant;
        }

        var colorId = Task.Run(() => hidDevice.GetColorIdAsync()).GetAwaiter().GetResult();
        return VoxaraColorVariantDetector.FromSerialAndColorId(hidDevice.SerialNumber, colorId);
    }

    public bool IsInDFUMode(string inputId)
    {
        return false;
    }

    /// <summary>
    /// Registry devices come first, so FirstOrDefault searches prefer them. SingleOrDefault in
    /// LoadDeviceConfiguration throws if one id appears in both sequences.
    /// </summary>
    private IEnumerable<IAudioInputModel> ObvotoHardwareInputs()
    {
        // Include both the central registry (wave inputs) and the XLR Pro and
        // presentation inputs from the mixer's input list.
        return _registry.Devices.Cast<IAudioInputModel>()
            .Concat(_audioMixer.Value.Inputs.Where(input => input is IWaveXLRProAudioInputModel || input is IPresentationFakeDeviceInput));
    }

    private IEnumerable<IWaveHardwareAudioInputModel> LegacyHardwareInputs()
    {
        return _registry.Devices.Where(i => i.WaveDeviceType.IsLegacyDevice());
    }

    public void LoadConfiguration(Dictionary<string, DeviceParameterSettings> deviceSettingsList)
    {
        // Set Legacy Settings from config file if stored
        // or from Defaults, then apply MK2 defaults
        foreach (var hardwareInput in _registry.Devices)
        {
            // Legacy devices take stored settings when an entry exists and defaults otherwise.
            // After that, any persisted values are pushed into the live device model.
            if (hardwareInput.WaveDeviceType.IsLegacyDevice())
            {
                if (deviceSettingsList.TryGetValue(hardwareInput.InputId.Id, out var deviceParameterSetting))
                {
                    // The parameters the device actually supports, as returned when applying the
                    // stored JSON, are scheduled for a later reassert.
                    var supportedParameters = SetLegacyDeviceSettingsFromJson(hardwareInput.InputId, deviceParameterSetting);
                    ScheduleLegacySettingsReassert(hardwareInput.InputId, supportedParameters);
                }
                else
                {
                    SetLegacyDeviceSettingsFromDefaultSettings(hardwareInput);
                }

                var deviceModel = hardwareInput.HardwareDevice.AudioDeviceModel;
                if (deviceModel is not null)
                {
                    foreach (var parameter in deviceModel.DeviceSettings.SupportedParameters)
                    {
                        var persistedValue = GetDeviceSettingsParameterByInputId(hardwareInput.InputId, parameter);
                        if (persistedValue is not null)
                        {
                            // The current value is read before it is overwritten, so
                            // WaveDeviceSettingsUpdated fires only for real changes. Equals on
                            // boxed values compares contents, so a boxed 5 against a boxed 5
                            // raises nothing.
                            var currentValue = deviceModel.DeviceSettings.GetParameter(parameter);
                            deviceModel.DeviceSettings.SetParameter(parameter, persistedValue);
                            if (!persistedValue.Equals(currentValue))
                            {
                                WaveDeviceSettingsUpdated?.Invoke(this, new WaveDeviceSettingUpdate(
                                    hardwareInput.InputId.Id,
                                    parameter,
                                    persistedValue,
                                    WaveDeviceSettingSource.Hardware));
                            }
                        }
                    }
                }
            }
            if (hardwareInput.WaveDeviceType.IsMK2Device())
            {
                SetMK2DefaultSettings(hardwareInput);
            }

            // A Voxara device without a stored entry keeps whatever settings it currently has.
            if (hardwareInput.WaveDeviceType == WaveDeviceType.ElmetecVoxara
                && deviceSettingsList.TryGetValue(hardwareInput.InputId.Id, out var voxaraDeviceSetting))
            {
                _voxaraParameterService.LoadSettings(hardwareInput.ContainerId, voxaraDeviceSetting);
            }
        }
    }

    public void MarkDeviceSettingsPendingReload(AudioInputId inputId)
    {
        // TryAdd leaves an existing entry untouched, so marking twice is harmless. Only the key is
        // read in this file.
        _inactiveWaveDevices.TryAdd(inputId.Id, 0);
    }

    public void LoadDeviceConfiguration(AudioInputId inputId,
        Dictionary<string, DeviceParameterSettings> deviceSettingsList)
    {
        // Only an input present in the registry or the mixer's XLR Pro and presentation inputs can
        // be reloaded. Unknown ids drop their pending flag.
        var input = ObvotoHardwareInputs().SingleOrDefault(input => input.InputId.Id == inputId.Id);
        if (input is null)
        {
            _inactiveWaveDevices.TryRemove(inputId.Id, out _);
            return;
        }

        // Voxara returns before the pending-flag handling, so any _inactiveWaveDevices entry for
        // it stays.
        if (input.WaveDeviceType == WaveDeviceType.ElmetecVoxara)
        {
            if (deviceSettingsList.TryGetValue(inputId.Id, out var voxaraSettings))
                _voxaraParameterService.LoadSettings(((IHardwareAudioInputModel)input).ContainerId, voxaraSettings);
            return;
        }

        // Mixer-only inputs such as XLR Pro and presentation inputs are not wave hardware, so they
        // have nothing to reload here.
        if (input is not IWaveHardwareAudioInputModel waveInput)
        {
            _inactiveWaveDevices.TryRemove(inputId.Id, out _);
            return;
        }

        // The open state is captured before settings are applied. It decides at the end whether
        // the pending flag is cleared.
        var deviceOpen = _audioEngine.GetDeviceHandleByInputId(inputId.Id) is not null;

        if (waveInput.WaveDeviceType.IsLegacyDevice())
        {
            // Unlike LoadConfiguration, a legacy device without a stored entry gets no defaults
            // here. Its flag is dropped and nothing is applied.
            if (!deviceSettingsList.TryGetValue(inputId.Id, out var deviceParameterSetting))
            {
                _inactiveWaveDevices.TryRemove(inputId.Id, out _);
                return;
            }
            var supportedParameters = SetLegacyDeviceSettingsFromJson(inputId, deviceParameterSetting);
            ScheduleLegacySettingsReassert(inputId, supportedParameters);
        }

        // Unlike LoadConfiguration, this push covers every wave type that has a model, and writes
        // without comparing values. No WaveDeviceSettingsUpdated event is raised.
        var deviceModelForPush = waveInput.HardwareDevice.AudioDeviceModel;
        if (deviceModelForPush is not null)
        {
            foreach (var parameter in deviceModelForPush.DeviceSettings.SupportedParameters)
            {
                var persisted = GetDeviceSettingsParameterByInputId(inputId, parameter);
                if (persisted is not null)
                    deviceModelForPush.DeviceSettings.SetParameter(parameter, persisted);
            }
        }

        if (waveInput.WaveDeviceType.IsMK2Device())
        {
            SetMK2DefaultSettings(waveInput);
        }

        // Only clear the pending reload when the device is open.
        if (deviceOpen)
            _inactiveWaveDevices.TryRemove(inputId.Id, out _);
    }

    /// <summary>
    /// Only legacy and Voxara registry devices are exported. A legacy device without a live model
    /// keeps its previous saved entry. Voxara prefers the live snapshot and falls back to the old
    /// entry; with neither, it is left out of the result.
    /// </summary>
    public IEnumerable<(string, DeviceParameterSettings)> GetDeviceParameterConfiguration(
        Dictionary<string, DeviceParameterSettings> oldDeviceSettings)
    {
        IList<(string, DeviceParameterSettings)> deviceParameterSettings = new List<(string, DeviceParameterSettings)>();
        foreach (var hardwareInput in _registry.Devices)
        {
            if (hardwareInput.WaveDeviceType.IsLegacyDevice())
            {
                // When the model is null and there is no old entry, the input's own
                // DeviceParameterSettings() is still used.
                if (hardwareInput.HardwareDevice.AudioDeviceModel is null && oldDeviceSettings.ContainsKey(hardwareInput.InputId.Id))
                {
                    deviceParameterSettings.Add((hardwareInput.InputId.Id, oldDeviceSettings[hardwareInput.InputId.Id]));
                }
                else
                {
                    deviceParameterSettings.Add((hardwareInput.InputId.Id, hardwareInput.DeviceParameterSettings()));
                }
            }
            else if (hardwareInput.WaveDeviceType == WaveDeviceType.ElmetecVoxara)
            {
                var inputIdValue = hardwareInput.InputId.Id;
                var containerId = hardwareInput.ContainerId;

                var voxaraSnapshot = _voxaraParameterService.GetDeviceParameterSnapshot(containerId);
                if (voxaraSnapshot is not null)
                {
                    deviceParameterSettings.Add((inputIdValue, new DeviceParameterSettings { Parameter = voxaraSnapshot }));
                }
                else if (oldDeviceSettings.TryGetValue(inputIdValue, out var voxaraSettings))
                {
                    deviceParameterSettings.Add((inputIdValue, voxaraSettings));
                }
            }
        }

        return deviceParameterSettings;
    }

    public IReadOnlyList<(double Volume, double DBValue)> GetHeadphoneDBLookupTable(WaveDeviceType device)
    {
        // Several device types share one table. Types outside this mapping throw instead of
        // getting a default table.
        var lookupArrayType = device switch
        {
            WaveDeviceType.Wave1 => WaveLookupTable.Wave1_3HeadphoneVolume,
            WaveDeviceType.Wave3 => WaveLookupTable.Wave1_3HeadphoneVolume,
            WaveDeviceType.WaveXLR => WaveLookupTable.WaveXLRHeadphoneVolume,
            WaveDeviceType.WaveXLRDock => WaveLookupTable.WaveXLRHeadphoneVolume,
            WaveDeviceType.WaveNeo => WaveLookupTable.Wave1_3HeadphoneVolume,
            WaveDeviceType.WaveXLRMk2 => WaveLookupTable.WaveMK2HeadphoneVolume,
            WaveDeviceType.WaveXLRMk2Dock => WaveLookupTable.WaveMK2HeadphoneVolume,
            WaveDeviceType.WaveXLRPro => WaveLookupTable.WaveXLRHeadphoneVolume,
            WaveDeviceType.Wave3MK2 => WaveLookupTable.WaveMK2HeadphoneVolume,
            WaveDeviceType.WaveGo => WaveLookupTable.Wave1_3HeadphoneVolume,
            WaveDeviceType.ElmetecVoxara => WaveLookupTable.WaveMK2HeadphoneVolume,
            _ => throw new ArgumentOutOfRangeException(nameof(device), device, null)
        };
        // The engine's table is disposable. Its pairs are copied into a new list before disposal,
        // so the returned list stays valid, and a null table yields an empty list.
        using var lut = _audioEngine.GetLookupTable(lookupArrayType);
        if (lut is null)
        {
            return [];
        }
        var headphoneDb = new List<(double, double)> { };
        headphoneDb.AddRange(lut.Select(pair => (pair.first, pair.second)));
        return headphoneDb.AsReadOnly();
    }
}
