/*
 * Relays events from the audio engine, the audio device manager, the HID registry and the HID
 * parameter service to this service's own events. It tracks which wave hardware inputs are
 * inactive and reconciles device-reported parameter values with each input's local settings model.
 * Parameter reads and writes go through ResolveParameterHandler, which picks a HID handler, a
 * presentation fake handler, a live handle-backed handler or a cached settings model for a
 * disconnected wave input. When the engine reports new settings for a handle, every matching
 * input's supported parameters are compared with the device. Each difference is published through
 * WaveDeviceSettingsUpdated followed by PersistedStateChanged. Per-input state is held in
 * concurrent dictionaries keyed by input ID, or by input ID and parameter name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.Hid;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.Hid;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Microsoft.Extensions.Logging;
using Windows.Win32.Media.Audio;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

internal partial class DeviceSupportService : IDeviceSupportService, IConfigurationChangeSource, IDisposable
{
    private const int AutoGainDurationSeconds = 10;
    private const int AutoGainDurationUnitsPerSecond = 100;
    private const int StandaloneSyncDebounceMs = 800;
    private readonly IAudioEngine _audioEngine;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private bool _disposed;
    /// <summary>
    /// Holds a pending value per (input, parameter). While an entry exists,
    /// OnWaveDeviceSettingsUpdated processes that parameter even when device and local values
    /// agree. It then removes the entry, and raises a HardwareCorrection if the device value
    /// differs from the pending value of the same type.
    /// </summary>
    private ConcurrentDictionary<(string inputId, string parameterName), object> _deviceParameterUILock = new();
    /// <summary>
    /// Values last written per (input, parameter); all entries of an input are removed when that
    /// input turns inactive in OnAudioDeviceStateUpdated.
    /// </summary>
    private readonly ConcurrentDictionary<(string inputId, string parameterName), object> _lastSetParameterValues = new();
    /// <summary>
    /// Set by NotifyWaveDSPWrite and consumed by the next hardware correction for the same key,
    /// which is then reported with source Hardware instead of HardwareCorrection.
    /// </summary>
    private readonly ConcurrentDictionary<(string inputId, string parameterName), bool> _pluginDspWriteLock = new();
    /// <summary>
    /// Tracks device IDs that are currently not active.
    /// </summary>
    private ConcurrentDictionary<string, byte> _inactiveWaveDevices = new();
    /// <summary>
    /// Settings models for wave inputs that have neither a device handle nor a device model. An
    /// entry is dropped as soon as a live WaveDeviceParameterHandler is built for that input.
    /// </summary>
    private readonly ConcurrentDictionary<string, IDeviceSettingsModel> _disconnectedDeviceSettingsCache = new();
    /// <summary>
    /// Engine keys for DspMeterParameters, built on the first meter read of an input and reused
    /// afterwards. The device type passed on that first call therefore fixes the keys for the
    /// input.
    /// </summary>
    private readonly ConcurrentDictionary<string, string[]> _dspMeterKeys = new(StringComparer.Ordinal);
    private readonly ConcurrentDictionary<string, CancellationTokenSource> _legacySettingsReassertCancellations = new();
    private readonly Dictionary<EWLW_DEVICE_HANDLE, (Timer Timer, WaveDeviceType WaveDeviceType)> _standaloneSyncTimers = new();
    private readonly object _standaloneSyncLock = new();
    private Lazy<IAudioMixer> _audioMixer;
    private readonly IWaveHardwareInputRegistry _registry;
    private readonly Microsoft.Extensions.Logging.ILogger<DeviceSupportService> _logger;
    private readonly TimeProvider _timeProvider;
    private readonly IHidParameterService _voxaraParameterService;
    private readonly IHidDeviceRegistry _hidDeviceRegistry;
    private readonly PresentationFakeAutoGain _presentationFakeAutoGain;
    private const int GainReassertDelayMs = 2000;

    /// <summary>
    /// Subscribes the handlers below to the events of the engine, the device manager, the HID
    /// registry and the HID parameter service. A null timeProvider falls back to the system clock,
    /// and the same provider is handed to PresentationFakeAutoGain.
    /// </summary>
    public DeviceSupportService(
        IAudioEngine audioEngine,
        IAudioDeviceManager audioDeviceManager,
        Lazy<IAudioMixer> audioMixer,
        IWaveHardwareInputRegistry waveHardwareInputRegistry,
        Microsoft.Extensions.Logging.ILogger<DeviceSupportService> logger,
        IHidParameterService voxaraParameterService,
        IHidDeviceRegistry hidDeviceRegistry,
        TimeProvider? timeProvider = null)
    {
        _voxaraParameterService = voxaraParameterService;
        _voxaraParameterService.ParameterChanged += OnHidParameterChanged;
        _hidDeviceRegistry = hidDeviceRegistry;
        _hidDeviceRegistry.DeviceConnected += OnHidDeviceConnected;
        _audioEngine = audioEngine;
        _audioEngine.DeviceSupportFirmwareUpdateProgress += OnFirmwareUpdateProgress;
        _audioEngine.WaveDeviceSettingsUpdated += OnWaveDeviceSettingsUpdated;
        _audioEngine.ReloadInputDevicesRequested += OnReloadInputDevicesRequested;
        _audioEngine.DfuDeviceConnectionChanged += OnDfuDeviceConnectionChanged;
        _audioDeviceManager = audioDeviceManager;
        _audioDeviceManager.AudioDeviceStateUpdated += OnAudioDeviceStateUpdated;
        _audioDeviceManager.PostHibernationRecoveryCompleted += OnPostHibernationRecoveryCompleted;
        _audioMixer = audioMixer;
        _registry = waveHardwareInputRegistry;
        _logger = logger;
        _timeProvider = timeProvider ?? TimeProvider.System;
        _presentationFakeAutoGain = new PresentationFakeAutoGain(logger, _timeProvider);
    }

    private void OnHidDeviceConnected(object? sender, IVoxaraDeviceModel device)
    {
        // A connected HID device with no matching input is ignored.
        var inputId = FindInputIdByContainerId(device.ContainerId);
        if (inputId == null)
        {
            return;
        }

        // The second lookup turns the ID string back into the AudioInputId that
        // ReloadDeviceSettingsConfig carries.
        var input = ObvotoHardwareInputs().FirstOrDefault(i => i.InputId.Id == inputId);
        if (input is null)
        {
            return;
        }

        ReloadDeviceSettingsConfig?.Invoke(this, input.InputId);
    }

    public event EventHandler<int>? FirmwareUpdateProgressUpdated;

    public event EventHandler<WaveDeviceSettingUpdate>? WaveDeviceSettingsUpdated;

    public event EventHandler? PersistedStateChanged;

    public event EventHandler? ReloadInputDevicesRequested;

    public event EventHandler<AudioInputId>? ReloadDeviceSettingsConfig;
    public event EventHandler<bool>? DfuDeviceConnectionChanged;

    private void RaiseWaveDeviceSettingsUpdated(object? sender, WaveDeviceSettingUpdate update)
    {
        // Every settings update is also raised as a persisted-state change, so subscribers that
        // save state see each update.
        WaveDeviceSettingsUpdated?.Invoke(sender, update);
        PersistedStateChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnDfuDeviceConnectionChanged(object? sender, bool isDfuConnected)
    {
        DfuDeviceConnectionChanged?.Invoke(this, isDfuConnected);
    }

    public void OnFirmwareUpdateProgress(object? sender, int progress)
    {
        FirmwareUpdateProgressUpdated?.Invoke(sender, progress);
    }

    public void OnWaveDeviceSettingsUpdated(object? sender, EWLW_DEVICE_HANDLE deviceHandle)
    {
        // Fetched before the try so the finally block disposes it on every exit path; the
        // null-conditional there covers a null result.
        var deviceInfo = _audioEngine.GetDeviceInfo(deviceHandle);
        try
        {
            if (deviceInfo is null)
            {
                return;
            }

            // Matches inputs whose DeviceId contains the upper-cased container ID. Contains
            // compares ordinally, so the ID must appear in upper case inside DeviceId.
            var deviceInputs = ObvotoHardwareInputs().Where(deo => deo?.DeviceId.Contains(deviceInfo.device_container_id.ToUpper()) ?? false);

            foreach (var input in deviceInputs)
            {
                // Only wave devices in our configuration
                if (input is not IObvotoHardwareAudioInputModel waveDeviceInput)
                {
                    continue;
                }

                if (waveDeviceInput.HardwareDevice.AudioDeviceModel is null)
                {
                    continue;
                }

                // An inactive input is not compared; the caller is asked to reload its settings
                // config instead.
                if (_inactiveWaveDevices.ContainsKey(input.InputId.Id))
                {
                    ReloadDeviceSettingsConfig?.Invoke(this, input.InputId);
                    continue;
                }

                // A live handle exists now, so any cached disconnected settings for this input are
                // discarded.
                _disconnectedDeviceSettingsCache.TryRemove(input.InputId.Id, out _);

                var handler = new WaveDeviceParameterHandler(this, input.InputId, deviceHandle, waveDeviceInput);

                var settingsModel = waveDeviceInput.HardwareDevice.AudioDeviceModel.DeviceSettings;

                // Created lazily, so an input with no differences and no pending UI value
                // allocates nothing and is skipped below.
                List<(DeviceSettingParameter Parameter, object Value, bool IsHardwareCorrection)>? changedParameters = null;

                foreach (var parameter in settingsModel.SupportedParameters)
                {
                    var deviceValue = handler.GetParameter(parameter);
                    var localValue = settingsModel.GetParameter(parameter);
                    if (deviceValue is null || localValue is null)
                    {
                        _logger.LogError(
                            "Failed to retrieve value for parameter {parameterName} of device {inputId}",
                            parameter.Name, input.InputId.Id);
                        continue;
                    }

                    // Compares the boxed values with Equals, so both the type and the value must
                    // agree for a match.
                    var valueMismatch = !localValue.Equals(deviceValue);

                    // The third tuple item records whether this is a real mismatch or only a
                    // pending UI entry that must be resolved.
                    if (valueMismatch || _deviceParameterUILock.ContainsKey((input.InputId.Id, parameter.Name)))
                    {
                        changedParameters ??= [];
                        changedParameters.Add((parameter, deviceValue, valueMismatch));
                    }
                }

                if (changedParameters is null)
                {
                    continue;
                }

                // Writing parameters through a handle that is no longer current would fail.
                if (!_audioEngine.IsDeviceHandleCurrent(deviceHandle))
                {
                    // Returns rather than continues because every input in this loop shares the
                    // same handle, so the remaining inputs would fail as well.
                    return;
                }

                foreach (var (parameter, deviceValue, isHardwareCorrection) in changedParameters)
                {
                    if (isHardwareCorrection)
                    {
                        // The device's value wins and is written into the local settings model
                        // before the update is raised.
                        settingsModel.SetParameter(parameter, deviceValue);

                        // TryRemove consumes the plugin DSP flag. For example, if
                        // NotifyWaveDSPWrite marked this input and parameter, the update goes out
                        // as Hardware and the flag is cleared. Otherwise it goes out as
                        // HardwareCorrection.
                        var source = _pluginDspWriteLock.TryRemove((input.InputId.Id, parameter.Name), out _)
                            ? WaveDeviceSettingSource.Hardware
                            : WaveDeviceSettingSource.HardwareCorrection;

                        RaiseWaveDeviceSettingsUpdated(sender, new WaveDeviceSettingUpdate(
                            input.InputId.Id, parameter, deviceValue, source));
                    }
                    else
                    {
                        // Hardware and local values agree. Drop the pending UI lock; if the
                        // value requested from the UI differs from what the device reports,
                        // raise the device's value as a hardware correction.
                        if (_deviceParameterUILock.TryRemove((input.InputId.Id, parameter.Name), out var pendingValue)
                            && pendingValue is not null
                            && deviceValue.GetType() == pendingValue.GetType()
                            && !deviceValue.Equals(pendingValue))
                        {
                            RaiseWaveDeviceSettingsUpdated(sender, new WaveDeviceSettingUpdate(
                                input.InputId.Id, parameter, deviceValue, WaveDeviceSettingSource.HardwareCorrection));
                        }
                    }
                }
            }
        }
        finally
        {
            deviceInfo?.Dispose();
        }
    }

    public void OnAudioDeviceStateUpdated(object? sender, AudioDeviceUpdate audioDeviceUpdate)
    {
        // Skipping here also skips the reload request at the end of the method.
        if (_audioDeviceManager.IsPostHibernationRecoveryInProgress)
        {
            // Ignore state changes while recovering from hibernation;
            // OnPostHibernationRecoveryCompleted handles the devices afterwards.
            return;
        }

        // Only wave hardware input devices are tracked; other device types are ignored without
        // raising anything.
        if (audioDeviceUpdate.AudioDevice.DeviceType != AudioDeviceType.WaveHardwareInputDevice)
        {
            return;
        }

        var inputId = audioDeviceUpdate.AudioDevice.WaveLinkDeviceId.Id;

        // A device is inactive when its state is not Active.
        if (audioDeviceUpdate.NewDeviceState != DEVICE_STATE.DEVICE_STATE_ACTIVE)
        {
            // Transition from active to inactive: forget the values last written to the device.
            if (ObvotoHardwareInputs().Any(input => input.InputId.Id == inputId) && !_inactiveWaveDevices.ContainsKey(inputId))
            {
                // The ContainsKey check above makes repeated inactive notifications a no-op, so
                // the values are cleared and the timer is cancelled only on the active-to-inactive
                // transition.
                _inactiveWaveDevices.TryAdd(inputId, 0);

                // ToList snapshots the matching keys before they are removed from the dictionary
                // being enumerated.
                foreach (var key in _lastSetParameterValues.Keys.Where(k => k.inputId == inputId).ToList())
                {
                    _lastSetParameterValues.TryRemove(key, out _);
                }

                // The device is gone, so drop its standalone-sync timer.
                var disconnectedHandle = _audioEngine.GetDeviceHandleByInputId(inputId);
                if (disconnectedHandle is not null)
                {
                    CancelStandaloneSyncForDevice(disconnectedHandle);
                }
            }
        }
        else if (_inactiveWaveDevices.ContainsKey(inputId))
        {
            // A device that returns to Active after being marked inactive gets a settings-config
            // reload; its entry stays in _inactiveWaveDevices here.
            var input = ObvotoHardwareInputs().FirstOrDefault(i => i.InputId.Id == inputId);
            if (input is not null)
            {
                ReloadDeviceSettingsConfig?.Invoke(this, input.InputId);
            }
        }
        // Reached for every wave hardware device state change, active or not, and still subject to
        // the mixer check.
        RaiseReloadInputDevicesRequestedIfMixerReady();
    }

    public void OnActiveConfigurationReloaded(object? sender, EventArgs e)
    {
    }

    /// <summary>
    /// Marks every legacy input inactive, so later OnWaveDeviceSettingsUpdated calls request
    /// reloads for them instead of comparing values. Each input runs in its own try, so a throwing
    /// subscriber is logged and the remaining inputs are still processed.
    /// </summary>
    private void OnPostHibernationRecoveryCompleted(object? sender, EventArgs e)
    {
        // Mark legacy wave devices as inactive and request a reload of their settings.
        foreach (var legacyInput in LegacyHardwareInputs())
        {
            try
            {
                _inactiveWaveDevices.TryAdd(legacyInput.InputId.Id, 0);
                ReloadDeviceSettingsConfig?.Invoke(this, legacyInput.InputId);
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, "Failed to restore legacy device settings for {InputId} after S3 resume", legacyInput.InputId.Id);
            }
        }
    }

    private void OnReloadInputDevicesRequested(object? sender, EventArgs e)
    {
        RaiseReloadInputDevicesRequestedIfMixerReady();
    }

    private void OnHidParameterChanged(object? sender, HidParameterChangedEventArgs e)
    {
        // HID parameter changes are relayed as Hardware-sourced updates; a change from a container
        // with no matching input is dropped.
        var inputId = FindInputIdByContainerId(e.ContainerId);
        if (inputId is null)
        {
            return;
        }

        RaiseWaveDeviceSettingsUpdated(this, new WaveDeviceSettingUpdate(inputId, e.Parameter, e.Value, WaveDeviceSettingSource.Hardware));
    }

    private string? FindInputIdByContainerId(string? containerId)
    {
        if (containerId is null)
        {
            return null;
        }
        // Returns the first input whose configured ContainerId, or its DeviceId when that is null
        // or the input is not an IHardwareAudioInputModel, equals the given ID ignoring case. An
        // input also matches when the audio device found for it has that container ID.
        return ObvotoHardwareInputs()
            .FirstOrDefault(i => string.Equals(((i as IHardwareAudioInputModel)?.ContainerId) ?? i.DeviceId, containerId, StringComparison.OrdinalIgnoreCase)
                || string.Equals(_audioDeviceManager.GetAudioDeviceFromInputId(i.InputId.Id)?.ContainerId, containerId, StringComparison.OrdinalIgnoreCase))
            ?.InputId.Id;
    }

    private void RaiseReloadInputDevicesRequestedIfMixerReady()
    {
        // Drop the event while the software mixer endpoint is not available.
        var mixerPresent = _audioEngine.GetDeviceHandleForSoftwareMixer() is not null;
        if (!mixerPresent)
        {
            _logger.LogDebug("Suppressing ReloadInputDevicesRequested: software mixer handle not available yet");
            return;
        }

        ReloadInputDevicesRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Passes straight through to the engine with the same refresh flag.
    /// </summary>
    public void AddAllOpenDevices(bool refresh = false)
    {
        _audioEngine.AddAllOpenDevices(refresh);
    }

    public void RemoveDeviceFromInputId(string inputId)
    {
        _audioEngine.RemoveDeviceFromInputId(inputId);
    }

    /// <summary>
    /// Resolves in this order: a Voxara input with a HID handler returns the live value, then the
    /// default table value, then default(T). Any other input with no device model gets the default
    /// table value or default(T). All remaining inputs read from the settings model. For example,
    /// if the HID handler returns a value that is not a T, the default table is tried next.
    /// </summary>
    public T GetDeviceSettingsParameterByInputId<T>(AudioInputId inputId, DeviceSettingParameter<T> parameter) where T : struct
    {
        // SingleOrDefault throws InvalidOperationException if more than one input has this ID.
        var input = ObvotoHardwareInputs().SingleOrDefault(input => input.InputId.Id == inputId.Id);
        if (input is not IObvotoHardwareAudioInputModel waveHardwareInput)
        {
            return default;
        }

        // For Voxara devices, read the live value through the HID handler.
        if (waveHardwareInput.WaveDeviceType == WaveDeviceType.ElmetecVoxara &&
            TryResolveHidHandler(inputId.Id) is IDeviceParameterHandler voxaraHandler)
        {
            if (voxaraHandler.GetParameter(parameter) is T liveValue)
            {
                return liveValue;
            }

            if (DeviceSettingParameters.DefaultParameterValues.TryGetValue(parameter, out var hidDefaultValue)
                && hidDefaultValue is T hidTypedDefault)
            {
                return hidTypedDefault;
            }

            return default;
        }

        if (waveHardwareInput.HardwareDevice.AudioDeviceModel is null)
        {
            if (DeviceSettingParameters.DefaultParameterValues.TryGetValue(parameter, out var defaultValue)
                && defaultValue is T typedDefault)
            {
                return typedDefault;
            }

            return default;
        }

        return waveHardwareInput.HardwareDevice.AudioDeviceModel.DeviceSettings.GetParameter(parameter);
    }

    public object? GetDeviceSettingsParameterByInputId(AudioInputId inputId, DeviceSettingParameter parameter)
    {
        // Returns null when no handler can be resolved for the input.
        return ResolveParameterHandler(inputId)?.GetParameter(parameter);
    }

    /// <summary>
    /// Reads a parameter from the settings model of the input known to the audio mixer.
    /// Returns <c>null</c> if the input, its device model or the parameter is not available.
    /// </summary>
    public object? GetConfirmedDeviceSettingsParameterByInputId(AudioInputId inputId, DeviceSettingParameter parameter)
    {
        // Looks the input up among the audio mixer's inputs and reads only the local settings
        // model, never the device.
        var input = _audioMixer.Value.Inputs.SingleOrDefault(input => input.InputId.Id == inputId.Id);
        if (input is not IObvotoHardwareAudioInputModel waveHardwareInput)
        {
            return null;
        }

        if (waveHardwareInput.HardwareDevice.AudioDeviceModel is null)
        {
            return null;
        }

        var parametersModel = waveHardwareInput.HardwareDevice.AudioDeviceModel.DeviceSettings;
        // An unsupported parameter yields null here instead of being passed to GetParameter.
        if (!parametersModel.SupportedParameters.Contains(parameter))
        {
            return null;
        }

        return parametersModel.GetParameter(parameter);
    }

    public bool TryReadDspMeters(AudioInputId inputId, WaveDeviceType waveDeviceType, out DspMeterReadings readings)
    {
        // readings stays default on every failure path, so callers should check the return value
        // before using it.
        readings = default;
        // The buffer has one slot per meter parameter, in the same order as the keys built below.
        var values = new float[DspMeterParameters.Length];
        try
        {
            // Keys are built once per input and cached, so later calls skip the key lookup.
            var keys = _dspMeterKeys.GetOrAdd(
                inputId.Id,
                _ => DspMeterParameters.Select(parameter =>
                    DeviceSettingKeys.GetKeyForParameter(waveDeviceType, parameter, inputId)).ToArray());

            if (!_audioEngine.TryGetFloatValuesForKeys(inputId.Id, keys, values, true))
            {
                return false;
            }
        }
        catch (Exception exception)
        {
            _logger.LogDebug(exception, "Failed to read DSP meters of input {InputId}", inputId.Id);
            return false;
        }

        // The order of the six values follows DspMeterParameters (DeviceSupportService.6.cs):
        // expander attenuation, key level and output level, then the same three of the compressor.
        readings = new DspMeterReadings(values[0], values[1], values[2], values[3], values[4], values[5]);
        return true;
    }

    public void SetDeviceSettingsParameterByInputId<T>(AudioInputId inputId, DeviceSettingParameter<T> parameter, T value) where T : struct
    {
        // Boxes the value and reuses the untyped path, so both setters resolve the handler the
        // same way.
        SetDeviceSettingsParameterByInputId(inputId, (DeviceSettingParameter)parameter, value);
    }

    public void NotifyWaveDSPWrite(string inputId, string parameterName)
    {
        // Arms the flag consumed in OnWaveDeviceSettingsUpdated, so the next hardware correction
        // for this parameter is reported as Hardware.
        _pluginDspWriteLock[(inputId, parameterName)] = true;
    }

    /// <summary>
    /// Tries, in order, a HID handler, a presentation fake handler, and a live handler when the
    /// engine has a handle. A wave input with no handle gets a cached-settings handler; anything
    /// else gets null. For example, a wave input whose device is unplugged gets a
    /// CachedWaveDeviceParameterHandler over its model's settings, or over a newly created cached
    /// model.
    /// </summary>
    private IDeviceParameterHandler? ResolveParameterHandler(AudioInputId inputId)
    {
        var hidHandler = TryResolveHidHandler(inputId.Id);
        if (hidHandler is not null)
        {
            return hidHandler;
        }

        var input = ObvotoHardwareInputs().SingleOrDefault(i => i.InputId.Id == inputId.Id);

        if (input is not IObvotoHardwareAudioInputModel waveHardwareInput)
        {
            return null;
        }

        if (waveHardwareInput is IPresentationFakeDeviceInput presentationFakeInput)
        {
            return new PresentationFakeDeviceParameterHandler(this, presentationFakeInput);
        }

        var deviceHandle = _audioEngine.GetDeviceHandleByInputId(inputId.Id);
        if (deviceHandle is null)
        {
            if (waveHardwareInput is IWaveHardwareAudioInputModel waveInput)
            {
                // Prefers the device model's own settings. Otherwise the cached model is created
                // from the device type once and the same instance is returned on later calls until
                // a handle appears.
                var settings = waveInput.HardwareDevice.AudioDeviceModel?.DeviceSettings
                    ?? _disconnectedDeviceSettingsCache.GetOrAdd(inputId.Id, _ => waveInput.WaveDeviceType.CreateDeviceSettings());
                _logger.LogDebug("Using cached settings model for disconnected input {InputId}", inputId.Id);
                return new CachedWaveDeviceParameterHandler(settings, _logger, inputId);
            }
            // Reached only for inputs that are not wave inputs and have no device handle.
            _logger.LogError("Could not find Handle for Input with ID: {inputId}", inputId);
            return null;
        }
        // With a live handle, the cached model is dropped, so a later disconnect starts again from
        // the model's settings or a fresh instance.
        _disconnectedDeviceSettingsCache.TryRemove(inputId.Id, out _);
        return new WaveDeviceParameterHandler(this, inputId, deviceHandle, waveHardwareInput);
    }

    private IDeviceParameterHandler? TryResolveHidHandler(string inputId)
    {
        // An input that is not an IHardwareAudioInputModel, or has an empty container ID, never
        // gets a HID handler.
        var containerId = (ObvotoHardwareInputs()
            .FirstOrDefault(i => i.InputId.Id == inputId) as IHardwareAudioInputModel)?.ContainerId;
        if (string.IsNullOrEmpty(containerId))
        {
            return null;
        }

        var hidModel = _audioEngine.GetHidDeviceByContainerId(containerId);
        if (hidModel is null)
        {
            return null;
        }

        // Only this one vendor and product ID pair gets a HID handler. Other HID devices with the
        // same container ID are logged at debug level and the caller falls back to the other
        // handler types.
        if (hidModel is { VendorId: 0x1B1C, ProductId: 0x2A16 })
        {
            return new HidDeviceParameterHandler(_voxaraParameterService, containerId);
        }

        _logger.LogDebug(
            "TryResolveHidHandler: HID device for ContainerId {ContainerId} (input {InputId}) has VID={VendorId:X4} PID={ProductId:X4}, not Voxara",
            containerId, inputId, hidModel.VendorId, hidModel.ProductId);
        return null;
    }

    public void SetDeviceSettingsParameterByInputId(AudioInputId inputId, DeviceSettingParameter parameter, object value)
    {
        // Does nothing when no handler resolves for the input, so the value is dropped without an
        // error.
        ResolveParameterHandler(inputId)?.SetParameter(parameter, value);
    }
}
