using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Toggle for the white balance lock ("White Balance Lock").
/// </summary>
internal class AutoWhiteBalanceLockSettingViewModel : AutoLockToggleSettingViewModel
{
    /// <summary>
    /// The property this binding drives, exposed for inspection and tests.
    /// </summary>
    public override string PropertyId => "autoWhiteBalanceLock";

    /// <summary>
    /// Localization key for the setting's title.
    /// </summary>
    public override string LocalizationKey => "Main_DeviceSettings_AutoWhiteBalanceLockTitle";

    /// <summary>
    /// The name of the (inherited) property backing this binding's boolean value, for the group's
    /// <c>SettingChanged</c> relay.
    /// </summary>
    protected override string BooleanValuePropertyName => nameof(IsAutoLockOn);

    /// <summary>
    /// Maps the VM-level get onto the shared lock backing field.
    /// </summary>
    protected override bool BooleanValue
    {
        // The base toggle works through BooleanValue, so the lock's on state and the generic
        // toggle value are always the same field.
        get => IsAutoLockOn;
        set => IsAutoLockOn = value;
    }
    /// <inheritdoc />
    public AutoWhiteBalanceLockSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
    }

    /// <summary>
    /// The white balance temperature property, whose automatic value the lock pins.
    /// </summary>
    protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_AWB_CT;

    /// <summary>
    /// Whether this camera model reports the white balance lock as supported.
    /// </summary>
    internal static Task<bool> IsSupportedAsync(IVideoDeviceModel model)
    {
        // The lock is queried against the colour temperature property, the same one the
        // temperature slider drives.
        return model.Camera_IsPropertyAutoLockSupportedAsync(
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_AWB_CT);
    }

    /// <summary>
    /// Builds the "White Balance Lock" toggle, or returns
    /// <see langword="null"/> when the camera model does not report the property as supported.
    /// </summary>
    public static async Task<AutoWhiteBalanceLockSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState)
    {
        // Unsupported cameras get no lock toggle at all, so callers must treat a null result as
        // absent rather than as off.
        if (!await IsSupportedAsync(model))
        {
            return null;
        }

        var vm = new AutoWhiteBalanceLockSettingViewModel(model, dispatcher, audioVideoState);
        // The lock state is read from the device after construction and set through
        // InitializeIsOn, so the starting value comes from the device rather than from a default.
        bool isOn = await model.Camera_GetPropertyAutoLockAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_AWB_CT);
        vm.InitializeIsOn(isOn);
        return vm;
    }
}
