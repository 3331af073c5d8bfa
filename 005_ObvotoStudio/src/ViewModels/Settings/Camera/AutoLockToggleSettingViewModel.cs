/*
 * Exposes a camera property's auto-lock flag as a bindable IsAutoLockOn toggle. When the user
 * changes the toggle, the value is written to the device fire-and-forget, and a failed write
 * re-reads the device so the toggle reverts. Device-driven updates go through InitializeIsOn,
 * which raises the flag that suppresses that write. Writes made by the base class throw on failure
 * instead, and clearing the lock always leaves the indicator off.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;
using System.Threading.Tasks;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Base class for manual lock boolean settings.
/// </summary>
internal abstract partial class AutoLockToggleSettingViewModel : CameraBooleanSettingViewModel
{
    // Private

    private bool _isSilentUpdate;

    // Protected

    protected AutoLockToggleSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, yearlyStatistics, audioVideoState)
    {
    }

    /// <summary>
    /// Read-only when either the device or the view disables the setting.
    /// </summary>
    protected override bool IsReadOnly => !IsEnabledByDevice || !IsEnabled;

    [ObservableProperty]
    public partial bool IsAutoLockOn { get; set; }

    protected override async Task SetBooleanValueAsync(bool value)
    {
        var success = await Model.Camera_SetPropertyAutoLockAsync(UvcPropertyId, value);
        LogCameraSettingWrite($"{UvcPropertyId}.AutoLock", value, success);
        if (!success)
        {
            throw new Obvoto.Studio.Common.Services.Devices.DeviceInvalidStateException(
                $"The camera property '{PropertyId}' could not be set.");
        }
        // Mirrors the written value into the indicator without sending it to the device a second
        // time.
        InitializeIsOn(value);
    }

    /// <summary>
    /// Initializes IsOn without triggering device action (for model->View updates).
    /// </summary>
    protected void InitializeIsOn(bool value)
    {
        // OnIsAutoLockOnChanged runs synchronously inside the generated setter, so the flag must
        // be set before the assignment and cleared after it.
        _isSilentUpdate = true;
        IsAutoLockOn = value;
        _isSilentUpdate = false;
    }

    /// <summary>
    /// Declared async void because it is started from the property-changed callback; a failed write
    /// re-reads the lock state so the toggle snaps back to what the device holds.
    /// </summary>
    private async void SetIsOn(bool value)
    {
        var success = await Model.Camera_SetPropertyAutoLockAsync(UvcPropertyId, value);
        LogCameraSettingWrite($"{UvcPropertyId}.AutoLock", value, success);
        if (!success)
        {
            await RefreshFromDeviceAsync();
        }
    }

    /// <summary>
    /// Resets the lock indicator to off.
    /// </summary>
    public void ResetIsOn()
    {
        // This is not a silent update: if the indicator was on, the change handler also writes
        // false to the device.
        IsAutoLockOn = false;
    }

    /// <summary>
    /// Clears the auto lock on the device and updates the indicator without a further write.
    /// </summary>
    internal async Task ClearLockAsync()
    {
        var success = await Model.Camera_SetPropertyAutoLockAsync(UvcPropertyId, false);
        LogCameraSettingWrite($"{UvcPropertyId}.AutoLock", false, success);
        // The indicator is turned off even when the device write failed.
        InitializeIsOn(false);
    }

    // SettingItemViewModel overrides

    internal override Task RestoreDefaultsAsync() => ClearLockAsync();

    protected override async Task RefreshFromDeviceAsync()
    {
        InitializeIsOn(await Model.Camera_GetPropertyAutoLockAsync(UvcPropertyId));
    }

    // Property-changed

    partial void OnIsAutoLockOnChanged(bool value)
    {
        if (!_isSilentUpdate)
        {
            SetIsOn(value);
        }
    }
}
