/*
 * Base classes for camera setting view models. CameraSettingViewModel merges a device-enabled flag
 * and a context-enabled flag into IsEnabled, writes UVC values through the model, and logs every
 * write. CameraBooleanSettingViewModel exposes a bool WebSocket property.
 * CameraEnumSettingViewModel maps the device's current option index onto SelectedOptionIndex,
 * writes a chosen index back, re-reads the device after a failed write, restores the device
 * default, and exposes the selection as an int? WebSocket property with a list of enum values.
 */
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

internal abstract class CameraSettingViewModel : SettingItemViewModel, IWebSocketSetting
{
    /// <summary>
    /// One logger is shared by every camera setting instance.
    /// </summary>
    private static readonly ILogger Log = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<CameraSettingViewModel>();

    // When set, device writes are skipped and reported as failed.
    private static readonly bool DeviceWritesSuppressed = false;

    public abstract string PropertyId { get; }
    public abstract string LocalizationKey { get; }
    public abstract string ValuePropertyName { get; }

    public abstract IWebSocketProperty CreateWebSocketProperty(string localizedName);

    protected CameraSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
    }

    /// <summary>
    /// Sealed, so a refresh always reads the same UVC property that subclasses write through
    /// UvcPropertyId.
    /// </summary>
    protected sealed override CAMERA_UVC_PROPERTY_ID? RefreshPropertyId => UvcPropertyId;
    protected abstract CAMERA_UVC_PROPERTY_ID UvcPropertyId { get; }

    // A camera setting is enabled only when both the device channel and the
    // view-context channel allow it; both are merged into IsEnabled.
    private bool _isEnabledByDevice = true;
    /// <summary>
    /// Both flags start true, so a setting stays enabled until the device or the context turns it
    /// off.
    /// </summary>
    private bool _isEnabledByContext = true;

    /// <summary>
    /// Read-only when the device disables it, when the merged IsEnabled is false, or when it is
    /// hidden; for example a context flag of false makes IsEnabled false and so the setting
    /// read-only.
    /// </summary>
    protected virtual bool IsReadOnly => !_isEnabledByDevice || !IsEnabled || !IsShown;

    /// <summary>
    /// Whether this setting can be restored to the camera's default.
    /// </summary>
    internal virtual bool CanRestoreDefaults => true;

    /// <summary>
    /// IsEnabledByDevice is raised only on an actual change, but the merged state is recomputed on
    /// every call.
    /// </summary>
    protected void ApplyDeviceEnabled(bool value)
    {
        if (_isEnabledByDevice != value)
        {
            _isEnabledByDevice = value;
            OnPropertyChanged(nameof(IsEnabledByDevice));
        }

        UpdateEffectiveEnabled();
    }

    /// <summary>
    /// The device-support channel alone.
    /// </summary>
    internal bool IsEnabledByDevice => _isEnabledByDevice;

    /// <summary>
    /// Sets the view-context channel and updates the effective enabled state.
    /// </summary>
    internal void ApplyContextEnabled(bool value)
    {
        // There is no change check; each call reassigns IsEnabled.
        _isEnabledByContext = value;
        UpdateEffectiveEnabled();
    }

    /// <summary>
    /// Example: device true and context false gives false; only true and true gives true.
    /// </summary>
    private void UpdateEffectiveEnabled() => IsEnabled = _isEnabledByDevice && _isEnabledByContext;

    protected async Task<bool> SetUiValueAsync(CAMERA_UVC_PROPERTY_ID propertyId, double value)
    {
        // When writes are suppressed, the && short-circuits, the model is never called, and the
        // write counts as failed.
        var succeeded = !DeviceWritesSuppressed && await Model.Camera_SetUVCValueUIAsync(propertyId, value);

        // Every attempt is logged, whether it succeeded or failed.
        LogCameraSettingWrite(propertyId.ToString(), value, succeeded);
        return succeeded;
    }

    protected void LogCameraSettingWrite(string setting, object? value, bool succeeded)
    {
        Log.LogInformation(
            "Camera setting write: {Setting} = {Value} on {Device}; success: {Succeeded}",
            setting,
            value,
            Model.Info?.Name,
            succeeded);
    }

    /// <summary>
    /// Uses the same unit suffix as the slider display, so WebSocket clients see the unit the UI
    /// shows.
    /// </summary>
    protected static string WebSocketUnitTag(CAMERA_UI_UNIT unit)
    {
        return Ui.Converters.SliderDisplayFormat.UnitSuffix(unit);
    }
}

internal abstract class CameraBooleanSettingViewModel : CameraSettingViewModel
{
    protected CameraBooleanSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
    }

    public override string ValuePropertyName => BooleanValuePropertyName;

    public override IWebSocketProperty CreateWebSocketProperty(string localizedName)
    {
        // The getter and read-only lambdas are evaluated on each access, so the property reflects
        // the current value and state.
        return new WebSocketProperty<bool>(
            PropertyId,
            localizedName,
            () => BooleanValue,
            SetBooleanValueAsync,
            () => IsReadOnly);
    }

    /// <summary>
    /// The default only assigns BooleanValue; overrides can add a device write.
    /// </summary>
    protected virtual Task SetBooleanValueAsync(bool value)
    {
        BooleanValue = value;
        return Task.CompletedTask;
    }

    protected abstract bool BooleanValue { get; set; }
    protected abstract string BooleanValuePropertyName { get; }
}

/// <summary>
/// Shared lifecycle behavior for direct-enum camera settings.
/// </summary>
internal abstract class CameraEnumSettingViewModel<TEnum> : CameraSettingViewModel
    where TEnum : struct, Enum
{
    protected CameraEnumSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
    }

    protected abstract IReadOnlyList<EnumViewModel<TEnum>> Options { get; }

    protected abstract int SelectedOptionIndex { get; set; }

    /// <summary>
    /// Applies a fresh <see cref="CameraUiProperty"/> read: the enabled flag
    /// and, when the property carries an option position within range, the
    /// current selection.
    /// </summary>
    protected void ApplyUiIndex(CameraUiProperty? uiProperty)
    {
        // A null read leaves both the enabled flag and the selection unchanged.
        if (uiProperty is null)
        {
            return;
        }

        ApplyDeviceEnabled(uiProperty.IsEnabled);
        if (!uiProperty.IsOptionIndex)
        {
            // Leave the current position untouched rather than coercing it
            // to option 0.
            return;
        }

        var index = uiProperty.CurrentOptionIndex;
        // Out-of-range positions are ignored; with three options, index 3 or -1 leaves the
        // selection as it is.
        if (index >= 0 && index < Options.Count)
        {
            ApplyFromModel(() => SelectedOptionIndex = index);
        }
    }

    /// <summary>
    /// Writes the current selection to the device again, if it is a valid
    /// option.
    /// </summary>
    public void RestoreSelection()
    {
        if (SelectedOptionIndex < 0 || SelectedOptionIndex >= Options.Count)
        {
            return;
        }

        // Not awaited: RestoreSelection returns before the write and any follow-up refresh
        // complete.
        _ = WriteOptionIndexAsync(SelectedOptionIndex);
    }

    protected async Task WriteOptionIndexAsync(int optionIndex)
    {
        // A failed write re-reads the device so the UI shows what the camera
        // actually has.
        if (!await SetUiValueAsync(UvcPropertyId, optionIndex))
        {
            // Refreshing after a failure resets both the enabled flag and the selection from the
            // device.
            await RefreshFromDeviceAsync();
        }
    }

    protected override async Task RefreshFromDeviceAsync()
    {
        ApplyUiIndex(await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId));
    }

    // "Restore Defaults": write the camera's own advertised default, then
    // re-read the device.
    internal override async Task RestoreDefaultsAsync()
    {
        // A fresh read supplies the device's DefaultValue; if the read is null, nothing is
        // written.
        var uiProperty = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
        if (uiProperty is null)
        {
            return;
        }

        // The write result is ignored, since the refresh that follows shows the actual device
        // state either way.
        await SetUiValueAsync(UvcPropertyId, uiProperty.DefaultValue);
        await RefreshFromDeviceAsync();
    }

    public override IWebSocketProperty CreateWebSocketProperty(string localizedName)
    {
        // Clients see -1 when no valid option is selected.
        return new WebSocketProperty<int?>(
            PropertyId,
            localizedName,
            () => GetSelectedIndex() ?? -1,
            async value =>
            {
                if (value is null)
                {
                    // A null request is rejected before any selection change.
                    throw new ArgumentNullException(nameof(value), "The requested camera enum value cannot be null.");
                }

                await SetSelectedIndexAsync(value.Value);
            },
            () => IsReadOnly,
            () =>
            {
                // The value list is rebuilt on each request from the current Options, using each
                // option's position as its value and ToString() as its name.
                var values = Options
                    .Select((option, index) => new WebSocketEnumValue(index, option.ToString()))
                    .ToArray();

                return WebSocketValueInfo.EnumValues(values);
            });
    }

    /// <summary>
    /// Returns null for any position outside Options, including the -1 case.
    /// </summary>
    private int? GetSelectedIndex()
    {
        if (SelectedOptionIndex < 0 || SelectedOptionIndex >= Options.Count)
        {
            return null;
        }

        return SelectedOptionIndex;
    }

    private void SetSelectedIndex(int index)
    {
        if (index < 0 || index >= Options.Count)
        {
            // Requests outside the current option list throw instead of being clamped.
            throw new ArgumentOutOfRangeException(nameof(index), index, "The requested camera enum index is not supported by this device.");
        }

        SelectedOptionIndex = index;
    }

    /// <summary>
    /// The default only sets the selection; overrides can also write to the device.
    /// </summary>
    protected virtual Task SetSelectedIndexAsync(int index)
    {
        SetSelectedIndex(index);
        return Task.CompletedTask;
    }
}
