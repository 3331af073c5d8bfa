/*
 * Exposes a camera property's UVC Auto flag as a bindable IsOn toggle. Every write path first runs
 * BeforeAutoStateChangeAsync, so switching from auto to manual clears a linked auto lock before
 * the device sees the change. When the user toggles, the value is written fire-and-forget and the
 * device is re-read on failure. Writes made by the base class throw on failure, and WriteAutoAsync
 * returns the outcome without touching IsOn. Device reads apply through ApplyFromModel, so they
 * never loop back into a write.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;
using System;
using System.Threading.Tasks;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Base class for auto boolean settings.
/// </summary>
internal abstract partial class AutoToggleSettingViewModel : CameraBooleanSettingViewModel
{
    // Private

    private const int AutoSettleDelayMs = 50;

    // Protected

    protected AutoToggleSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, yearlyStatistics, audioVideoState)
    {
    }

    /// <summary>
    /// Optional companion lock setting; when it is set, its lock is cleared before Auto is turned
    /// off.
    /// </summary>
    internal AutoLockToggleSettingViewModel? AutoLockSettingVm { get; set; }

    [ObservableProperty]
    public partial bool IsOn { get; set; }

    /// <summary>
    /// Lets the base class treat IsOn as its generic boolean value.
    /// </summary>
    protected override string BooleanValuePropertyName => nameof(IsOn);

    protected override bool BooleanValue
    {
        get => IsOn;
        set => IsOn = value;
    }

    protected override async Task SetBooleanValueAsync(bool value)
    {
        await BeforeAutoStateChangeAsync(IsOn, value);
        var success = await Model.Camera_SetUVCAutoAsync(UvcPropertyId, value);
        LogCameraSettingWrite($"{UvcPropertyId}.Auto", value, success);
        if (!success)
        {
            throw new Obvoto.Studio.Common.Services.Devices.DeviceInvalidStateException(
                $"The camera property '{PropertyId}' could not be set.");
        }
        InitializeIsOn(value);
    }

    internal override async Task RestoreDefaultsAsync()
    {
        var defaultValue = await GetDefaultIsOnAsync();
        // Nothing happens when the device reports no property or the default already matches IsOn;
        // for example, DefaultValue 1 with IsOn false writes true.
        if (defaultValue is { } value && value != IsOn)
        {
            await SetBooleanValueAsync(value);
        }
    }

    /// <summary>
    /// Hook fired before SetUVCAuto; on an auto-to-manual transition it clears
    /// an active auto lock first.
    /// </summary>
    protected virtual async Task BeforeAutoStateChangeAsync(bool currentValue, bool value)
    {
        // Only the on-to-off transition acts; turning Auto on, or writing an unchanged value,
        // leaves the lock alone.
        if (currentValue && !value)
        {
            if (AutoLockSettingVm?.IsAutoLockOn ?? false)
            {
                await AutoLockSettingVm.ClearLockAsync();
            }
        }
    }

    /// <summary>
    /// Initializes IsOn without triggering device action (for model->View updates).
    /// </summary>
    protected void InitializeIsOn(bool value)
    {
        // ApplyFromModel is used so that OnIsOnChanged sees IsApplyingFromModel during the
        // assignment and skips the device write.
        ApplyFromModel(() => IsOn = value);
    }

    protected void InitializeFromProperty(CameraUiProperty property)
    {
        ApplyDeviceEnabled(property.IsEnabled);
        // Any nonzero device value counts as on.
        InitializeIsOn(property.Value != 0);
    }

    /// <summary>
    /// Declared async void because it is started from the property-changed callback; on failure the
    /// device state is re-read and reapplied, which reverts the toggle.
    /// </summary>
    private async void SetIsOn(bool oldValue, bool value)
    {
        await BeforeAutoStateChangeAsync(oldValue, value);
        var success = await Model.Camera_SetUVCAutoAsync(UvcPropertyId, value);
        LogCameraSettingWrite($"{UvcPropertyId}.Auto", value, success);
        if (!success)
        {
            await RefreshFromDeviceAsync();
        }
    }

    /// <summary>
    /// Writes the Auto flag to the device, with a settle delay before and after the write.
    /// </summary>
    internal async Task<bool> WriteAutoAsync(bool currentValue, bool value)
    {
        await BeforeAutoStateChangeAsync(currentValue, value);
        // Pauses AutoSettleDelayMs (50 ms) on each side of the write, so a call takes at least 100
        // ms on top of the device calls.
        await Task.Delay(AutoSettleDelayMs);
        var succeeded = await Model.Camera_SetUVCAutoAsync(UvcPropertyId, value);
        LogCameraSettingWrite($"{UvcPropertyId}.Auto", value, succeeded);
        await Task.Delay(AutoSettleDelayMs);
        // IsOn is not changed here; callers can apply the result with ApplyAutoState.
        return succeeded;
    }

    /// <summary>
    /// View-only update of the IsOn value.
    /// </summary>
    internal void ApplyAutoState(bool value)
    {
        InitializeIsOn(value);
    }

    /// <summary>
    /// Re-reads the parent's Auto flag from the device.
    /// </summary>
    internal Task RefreshAutoStateAsync() => RefreshFromDeviceAsync();

    // SettingItemViewModel overrides

    protected override async Task RefreshFromDeviceAsync()
    {
        var property = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
        if (property == null)
        {
            // A missing property leaves the current enabled state and value untouched.
            return;
        }
        InitializeFromProperty(property);
    }

    internal async Task<bool?> GetDefaultIsOnAsync()
    {
        var property = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
        // Null means the property could not be read; otherwise any nonzero default counts as on.
        return property != null ? property.DefaultValue != 0 : null;
    }

    // Property-changed

    partial void OnIsOnChanged(bool oldValue, bool newValue)
    {
        if (!IsApplyingFromModel)
        {
            // The old value is passed on so the hook can detect an auto-to-manual transition.
            SetIsOn(oldValue, newValue);
        }
    }
}
