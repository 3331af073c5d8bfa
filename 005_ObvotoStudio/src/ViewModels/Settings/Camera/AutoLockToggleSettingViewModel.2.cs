/*
 * Keeps an auto-lock toggle in step with a camera UVC property's lock flag on the device. User
 * changes to IsAutoLockOn are written to the device through SetIsOn. Values read from the device,
 * or already confirmed by it, go through InitializeIsOn, whose _isSilentUpdate flag stops the
 * change handler from writing them back. A failed user write re-reads the device state, while a
 * failed SetBooleanValueAsync throws instead.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Base for UVC settings that can be paired with an auto toggle to lock/unlock their values.
/// </summary>
internal abstract partial class AutoLockToggleSettingViewModel : CameraBooleanSettingViewModel
{
    /// <summary>
    /// True only inside InitializeIsOn, where it suppresses the device write in
    /// OnIsAutoLockOnChanged.
    /// </summary>
    private bool _isSilentUpdate;

    protected AutoLockToggleSettingViewModel(
        IVideoDeviceModel? model,
        IDispatcherQueueWrapper? dispatcher,
        IAudioVideoState? audioVideoState = null) : base(model, dispatcher, audioVideoState) { }

    /// <inheritdoc/>
    protected override bool IsReadOnly => !IsEnabledByDevice || !IsEnabled;

    [ObservableProperty]
    public partial bool IsAutoLockOn { get; set; }

    [ExcludeFromCodeCoverage(Justification = "Partial method implementation")]
    partial void OnIsAutoLockOnChanged(bool value)
    {
        if (!_isSilentUpdate)
        {
            SetIsOn(value);
        }
    }

    protected override async Task SetBooleanValueAsync(bool value)
    {
        var success = await Model.Camera_SetPropertyAutoLockAsync(UvcPropertyId, value);
        LogCameraSettingWrite($"{UvcPropertyId}.AutoLock", value, success);

        if (!success)
        {
            throw new DeviceInvalidStateException(
                $"The camera property '{PropertyId}' could not be set.");
        }

        // Reached only after a successful write, so the toggle never shows a value the device
        // rejected.
        InitializeIsOn(value);
    }

    /// <summary>
    /// Initializes the value of the <see cref="IsAutoLockOn"/> property, without applying the setting to the device.
    /// </summary>
    protected void InitializeIsOn(bool value)
    {
        // The generated setter calls OnIsAutoLockOnChanged before it returns, so the flag must be
        // set first and cleared afterwards.
        _isSilentUpdate = true;
        IsAutoLockOn = value;
        _isSilentUpdate = false;
    }

    /// <summary>
    /// Fire-and-forget from the change handler; if the write fails, the toggle is reset from the
    /// device's actual lock state.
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

    public void ResetIsOn()
    {
        // Not a silent update: if the value was true, this change is also written to the device.
        IsAutoLockOn = false;
    }

    /// <summary>
    /// Clears the lock on the control on the device and updates the UI accordingly.
    /// </summary>
    internal async Task ClearLockAsync()
    {
        var success = await Model.Camera_SetPropertyAutoLockAsync(UvcPropertyId, false);
        LogCameraSettingWrite($"{UvcPropertyId}.AutoLock", false, success);
        // The toggle shows unlocked even when the write fails, because the result is only logged.
        InitializeIsOn(false);
    }

    internal override Task RestoreDefaultsAsync() => ClearLockAsync();

    protected override async Task RefreshFromDeviceAsync()
    {
        var isLocked = await Model.Camera_GetPropertyAutoLockAsync(UvcPropertyId);
        InitializeIsOn(isLocked);
    }
}
