using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Base for UVC settings that expose an "Auto" toggle alongside manual value controls.
/// </summary>
internal abstract partial class AutoToggleSettingViewModel : CameraBooleanSettingViewModel
{
    /// <summary>
    /// Brief settle delay used around an auto mode change.
    /// Gives the UVC driver time to apply the change.
    /// </summary>
    private const int AutoSettleDelayMs = 50;

    protected AutoToggleSettingViewModel(
        IVideoDeviceModel? model,
        IDispatcherQueueWrapper? dispatcher,
        IAudioVideoState? audioVideoState = null) : base(model, dispatcher, audioVideoState) { }

    /// <summary>
    /// Optional companion lock control, cleared before switching from auto to manual.
    /// </summary>
    internal AutoLockToggleSettingViewModel? AutoLockSettingVm { get; set; }

    [ObservableProperty]
    public partial bool IsOn { get; set; }

    /// <summary>
    /// Names IsOn as the property that holds this setting's boolean value.
    /// </summary>
    protected override string? BooleanValuePropertyName => nameof(IsOn);

    protected override bool BooleanValue
    {
        get => IsOn;
        set => IsOn = value;
    }

    [ExcludeFromCodeCoverage(Justification = "Partial method implementation")]
    partial void OnIsOnChanged(bool oldValue, bool newValue)
    {
        // Model-applied updates are skipped so that refreshing from the device never writes back.
        if (!IsApplyingFromModel)
        {
            SetIsOn(oldValue, newValue);
        }
    }

    protected override async Task SetBooleanValueAsync(bool value)
    {
        // The lock is cleared before the auto write, so the manual value that follows is not held
        // by the lock.
        await BeforeAutoStateChangeAsync(IsOn, value);

        var success = await Model.Camera_SetUVCAutoAsync(UvcPropertyId, value);
        LogCameraSettingWrite($"{UvcPropertyId}.Auto", value, success);

        // Unlike the toggle path, a failure here surfaces as an exception to the caller.
        if (!success)
        {
            throw new DeviceInvalidStateException(
                $"The camera property '{PropertyId}' could not be set.");
        }

        InitializeIsOn(value);
    }

    internal override async Task RestoreDefaultsAsync()
    {
        var defaultAuto = await GetDefaultIsOnAsync();
        // The device is written only when it exposes a default that differs from the current
        // state. A null default leaves the state as it is.
        if (defaultAuto is { } shouldBeAuto && shouldBeAuto != IsOn)
        {
            await SetBooleanValueAsync(shouldBeAuto);
        }
    }

    /// <summary>
    /// Called before an auto-toggle transition is committed.
    /// </summary>
    /// <param name="currentValue">Current UI state before the change.</param>
    /// <param name="value">Requested next state.</param>
    protected virtual async Task BeforeAutoStateChangeAsync(bool currentValue, bool value)
    {
        // When switching from auto to manual, clear dependent lock first so
        // the subsequent UI refresh shows the correct manual value.
        if (currentValue && !value)
        {
            // The lock is cleared only when it is shown as on, which avoids an extra device write.
            if (AutoLockSettingVm?.IsAutoLockOn == true)
            {
                await AutoLockSettingVm.ClearLockAsync();
            }
        }
    }

    /// <summary>
    /// Initializes the value of the <see cref="IsOn"/> property, without applying the setting to the device.
    /// </summary>
    protected void InitializeIsOn(bool value) =>
        ApplyFromModel(() => IsOn = value);

    /// <summary>
    /// Updates both the device-enabled state and the IsOn ("Auto" toggle) state from the supplied property.
    /// </summary>
    protected void InitializeFromProperty(CameraUiProperty property)
    {
        ApplyDeviceEnabled(property.IsEnabled);
        // Any non-zero raw value counts as auto on.
        InitializeIsOn(property.Value != 0);
    }

    /// <summary>
    /// Fire-and-forget from the property callback. oldValue is the state before the change, used to
    /// detect an auto-to-manual switch.
    /// </summary>
    private async void SetIsOn(bool oldValue, bool value)
    {
        // In case auto state transitions need a lock adjustment before applying it
        await BeforeAutoStateChangeAsync(oldValue, value);
        var success = await Model.Camera_SetUVCAutoAsync(UvcPropertyId, value);
        LogCameraSettingWrite($"{UvcPropertyId}.Auto", value, success);

        if (!success)
        {
            // On failure the toggle is resynced to the device state instead of keeping the
            // rejected value.
            await RefreshFromDeviceAsync();
        }
    }

    /// <summary>
    /// Applies the supplied auto state to the device, with brief settle delays around the change,
    /// and then updates the UI. Also clears any lock controls that would otherwise block the transition.
    /// </summary>
    /// <param name="value">True to enable auto mode; false to switch to manual.</param>
    internal async Task SetAutoAsync(bool value)
    {
        await BeforeAutoStateChangeAsync(IsOn, value);

        // The delays on both sides of the write give the driver time to settle after the lock
        // change and after the auto change.
        await Task.Delay(AutoSettleDelayMs);

        var success = await Model.Camera_SetUVCAutoAsync(UvcPropertyId, value);
        LogCameraSettingWrite($"{UvcPropertyId}.Auto", value, success);

        await Task.Delay(AutoSettleDelayMs);

        // The UI takes the requested value even if the write failed. The result is only logged.
        InitializeIsOn(value);
    }

    protected override async Task RefreshFromDeviceAsync()
    {
        var property = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
        if (property is null)
        {
            return;
        }

        InitializeFromProperty(property);
    }

    /// <summary>
    /// Returns the device-declared default auto state, or <c>null</c> if the device does not expose one.
    /// </summary>
    internal async Task<bool?> GetDefaultIsOnAsync()
    {
        var property = await Model.Camera_GetUVCPropertyUIAsync(UvcPropertyId);
        // Zero maps to false and any other default maps to true. A missing property gives null.
        return property != null ? property.DefaultValue != 0 : null;
    }
}
