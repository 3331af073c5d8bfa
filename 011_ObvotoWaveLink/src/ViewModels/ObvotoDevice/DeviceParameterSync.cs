/*
 * Mediates between view models and the device support service for one device's setting parameters,
 * in both directions. View models register one apply callback per parameter. SyncAllFromDevice
 * runs each supported callback to pull current values. Update events for the matching input id are
 * queued onto the dispatcher and run the same callbacks. While a callback runs, the shared
 * _isUpdatingFromDevice flag makes both set methods drop writes. Per-parameter timestamps of UI
 * writes make device events within one second afterwards be ignored, unless the event comes from a
 * hotplug.
 */
using System.Diagnostics;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

/// <summary>
/// Keeps device parameters and UI values in sync:
/// read from device → subscribe to inbound events → apply to UI,
/// while guarding against write-back echo loops via an IsUpdatingFromDevice flag.
/// </summary>
public sealed class DeviceParameterSync : IDeviceParameterSync, IDisposable
{
    /// <summary>
    /// Stopwatch.Frequency is ticks per second, so this suppression window is one second in
    /// Stopwatch timestamp units.
    /// </summary>
    private static readonly long SuppressDeviceUpdateTicks = Stopwatch.Frequency;

    private readonly IDeviceSupportService _deviceSupportService;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly ILogger _logger;
    private readonly AudioInputId _deviceId;
    /// <summary>
    /// Compared against the inputId of incoming update events, whereas _deviceId is what reads and
    /// writes are addressed to.
    /// </summary>
    private readonly string _updateInputId;
    private readonly IReadOnlySet<DeviceSettingParameter> _supportedParameters;

    /// <summary>
    /// One callback per parameter; a later registration for the same parameter replaces the earlier
    /// one. The argument is the raw event value, or null to force a fresh device read.
    /// </summary>
    private readonly Dictionary<DeviceSettingParameter, Action<object?>> _inboundAppliers = new();
    /// <summary>
    /// Stopwatch timestamp of the last UI write per parameter; an absent entry means no write yet
    /// or one cleared by a hotplug event.
    /// </summary>
    private readonly Dictionary<DeviceSettingParameter, long> _lastUIChangeTimestamps = new();
    private bool _isUpdatingFromDevice;

    public DeviceParameterSync(
        IDeviceSupportService deviceSupportService,
        AudioInputId deviceId,
        string updateInputId,
        IReadOnlySet<DeviceSettingParameter> supportedParameters,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ILogger logger)
    {
        _deviceSupportService = deviceSupportService;
        _deviceId = deviceId;
        _updateInputId = updateInputId;
        _supportedParameters = supportedParameters;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _logger = logger;

        // The service holds a reference to this instance through the handler until Dispose
        // detaches it.
        _deviceSupportService.WaveDeviceSettingsUpdated += OnWaveDeviceSettingsUpdated;
    }

    /// <summary>
    /// Whether the sync engine is currently applying device state to the UI.
    /// ViewModels can check this before writing back to the device to prevent
    /// an echo loop.
    /// </summary>
    public bool IsUpdatingFromDevice => _isUpdatingFromDevice;

    /// <inheritdoc />
    public T GetDeviceProperty<T>(DeviceSettingParameter<T> parameter) where T : struct
    {
        // The non-generic overload is tried first via the base parameter type; a boxed T from it
        // is returned as is.
        var nonGenericValue = _deviceSupportService.GetDeviceSettingsParameterByInputId(_deviceId, (DeviceSettingParameter)parameter);

        if (nonGenericValue is T)
        {
            return (T)nonGenericValue;
        }

        if (nonGenericValue != null)
        {
            _logger.LogWarning(
                "[DeviceSync] GetDeviceProperty<{ExpectedType}> for {Parameter} on {InputId}: " +
                "non-generic path returned unexpected {ActualType}; falling back to generic overload",
                typeof(T).Name, parameter.Name, _deviceId.Id, nonGenericValue.GetType().Name);
        }

        // The typed overload is the fallback, and its result is returned even when it equals
        // default.
        var result = _deviceSupportService.GetDeviceSettingsParameterByInputId(_deviceId, parameter);

        // Logs only for a supported parameter when the non-generic read gave null and the typed
        // read gave default, e.g. null then false for a bool; the default is still returned.
        if (nonGenericValue == null && EqualityComparer<T>.Default.Equals(result, default)
            && _supportedParameters.Contains(parameter))
        {
            _logger.LogDebug(
                "[DeviceSync] GetDeviceProperty<{ExpectedType}> for supported parameter {Parameter} on {InputId} returned null from both paths; returning default",
                typeof(T).Name, parameter.Name, _deviceId.Id);
        }

        return result;
    }

    /// <inheritdoc />
    public void SetDevicePropertySafe<T>(DeviceSettingParameter<T> parameter, T value) where T : struct
    {
        // Writes requested while device values are being applied are dropped, so a UI setter
        // reacting to an applied value does not send it straight back to the device.
        if (_isUpdatingFromDevice)
        {
            _logger.LogDebug(
                "[DeviceSync] BLOCKED UI SET for {Parameter}={Value} on {InputId} (IsUpdatingFromDevice=true)",
                parameter.Name, value, _deviceId.Id);
            return;
        }

        _logger.LogDebug(
            "[DeviceSync] UI SET {Parameter}={Value} on {InputId}",
            parameter.Name, value, _deviceId.Id);

        // Stamped before the write so that a device report of this parameter within the next
        // second is ignored by OnWaveDeviceSettingsUpdated.
        MarkChangedByUI(parameter);
        _deviceSupportService.SetDeviceSettingsParameterByInputId(_deviceId, parameter, value);
    }

    /// <inheritdoc />
    public void SetDevicePropertySafe<T>(
        DeviceSettingParameter<int> parameter,
        EnumViewModel<T> value) where T : struct, Enum
    {
        if (value is null)
        {
            _logger.LogWarning(
                "[DeviceSync] Unexpected null EnumViewModel for {Parameter} on {InputId}; call ignored.",
                parameter.Name, _deviceId.Id);
            return;
        }

        if (_isUpdatingFromDevice)
        {
            _logger.LogDebug(
                "[DeviceSync] BLOCKED UI SET for {Parameter}={Value} on {InputId} (IsUpdatingFromDevice=true)",
                parameter.Name, value.Value, _deviceId.Id);
            return;
        }

        _logger.LogDebug(
            "[DeviceSync] UI SET {Parameter}={Value} on {InputId}",
            parameter.Name, value.Value, _deviceId.Id);

        MarkChangedByUI(parameter);
        // The enum's underlying numeric value is sent as the int parameter; a member whose value
        // is 2 is written as 2.
        _deviceSupportService.SetDeviceSettingsParameterByInputId(
            _deviceId,
            parameter,
            Convert.ToInt32(value.Value));
    }

    /// <inheritdoc />
    public void RegisterInboundHandler<T>(DeviceSettingParameter<T> parameter, Action<T> applyToUi) where T : struct
    {
        // Wraps the typed callback: a value already of type T is used directly, while null (from
        // SyncAllFromDevice) or a value of another type triggers a device read through
        // GetDeviceProperty.
        _inboundAppliers[parameter] = eventValue =>
        {
            var value = eventValue is T typed ? typed : GetDeviceProperty(parameter);
            applyToUi(value);
        };
    }

    /// <summary>
    /// Read every registered parameter from the device and push the values
    /// to their UI-bound counterparts.
    /// </summary>
    public void SyncAllFromDevice()
    {
        // The flag covers the whole loop so set calls made by callbacks are dropped; finally
        // clears it even if a callback throws, though the exception still skips the remaining
        // parameters.
        _isUpdatingFromDevice = true;
        try
        {
            foreach (var kvp in _inboundAppliers)
            {
                // Registered but unsupported parameters are skipped, so no device read is
                // attempted for them.
                if (_supportedParameters.Contains(kvp.Key))
                {
                    kvp.Value(null);
                }
            }
        }
        finally
        {
            _isUpdatingFromDevice = false;
        }
    }

    private void OnWaveDeviceSettingsUpdated(object? sender, WaveDeviceSettingUpdate e)
    {
        if (e.inputId != _updateInputId)
        {
            return;
        }

        // Hotplug events bypass the UI-change suppression window and reset its timestamp.
        var forceApply = e.Source == WaveDeviceSettingSource.Hotplug;

        var eventValue = e.value;
        var parameter = e.parameter;

        // Lookup and application run later on the dispatcher queue; the TryEnqueue result is not
        // checked, so an update that fails to enqueue is lost.
        _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            // The handler is looked up when the queued work runs, not when the event arrives.
            if (!_inboundAppliers.TryGetValue(parameter, out var applyToUi))
            {
                return;
            }

            // Example: the UI sets a parameter at t=0; a device report at t=0.4 s is dropped, one
            // at t=1.2 s is applied.
            if (!forceApply && IsRecentlyChangedByUI(parameter))
            {
                return;
            }

            if (forceApply)
            {
                // Removing the stamp lets later non-hotplug events for this parameter apply
                // immediately.
                _lastUIChangeTimestamps.Remove(parameter);
            }

            _isUpdatingFromDevice = true;
            try
            {
                applyToUi(eventValue);
            }
            finally
            {
                _isUpdatingFromDevice = false;
            }
        });
    }

    private bool IsRecentlyChangedByUI(DeviceSettingParameter parameter)
    {
        // Elapsed ticks must be strictly below one second's worth to count as recent.
        return _lastUIChangeTimestamps.TryGetValue(parameter, out var lastChangeTime)
            && Stopwatch.GetTimestamp() - lastChangeTime < SuppressDeviceUpdateTicks;
    }

    private void MarkChangedByUI(DeviceSettingParameter parameter)
    {
        _lastUIChangeTimestamps[parameter] = Stopwatch.GetTimestamp();
    }

    /// <summary>
    /// Unsubscribe from inbound events so no further device callbacks reach the
    /// ViewModel.
    /// </summary>
    public void Dispose()
    {
        _deviceSupportService.WaveDeviceSettingsUpdated -= OnWaveDeviceSettingsUpdated;
        // Work already queued by the dispatcher still runs after this, but finds no handler and
        // returns.
        _inboundAppliers.Clear();
        _lastUIChangeTimestamps.Clear();
    }
}
