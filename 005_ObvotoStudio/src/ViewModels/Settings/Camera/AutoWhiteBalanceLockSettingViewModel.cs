using System.Runtime.CompilerServices;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// ViewModel for the native camera Auto White Balance Lock toggle.
/// This controls the camera's white balance auto lock directly.
/// <para>
/// Controlled by: userInput (toggle).
/// </para>
/// </summary>
internal class AutoWhiteBalanceLockSettingViewModel :
 AutoLockToggleSettingViewModel
{
    #region Properties

    /// <inheritdoc />
    public override string PropertyId => "autoWhiteBalanceLock";

    /// <inheritdoc />
    public override string LocalizationKey => "Main_DeviceSettings_AutoWhiteBalanceLockTitle";

    #endregion

    #region Constructor

    public AutoWhiteBalanceLockSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, yearlyStatistics, audioVideoState)
    {
    }

    /// <summary>
    /// Name of the bool property that holds the toggle value.
    /// </summary>
    protected override string BooleanValuePropertyName => nameof(IsAutoLockOn);

    /// <summary>
    /// Routes access to the named bool property.
    /// </summary>
    protected override bool BooleanValue
    {
        // BooleanValue and BooleanValuePropertyName must both refer to IsAutoLockOn, so that the
        // value and its change notification match.
        get => IsAutoLockOn;
        set => IsAutoLockOn = value;
    }

    /// <summary>
    /// The lock is tied to PROPERTY_WHITEBALANCE, the temperature property, and not to
    /// PROPERTY_AUTOWHITEBALANCE. The support check and the initial lock read use the same id.
    /// </summary>
    protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_WHITE_BALANCE_TEMP;

    #endregion

    /// <summary>
    /// Returns true if the current device supports auto white balance lock.
    /// </summary>
    internal static Task<bool> IsSupportedAsync(IVideoDeviceModel model)
        => model.Camera_IsPropertyAutoLockSupportedAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_WHITE_BALANCE_TEMP);

    #region Static Methods

    /// <summary>
    /// Creates a new <see cref="AutoWhiteBalanceLockSettingViewModel"/> if the current device supports the setting,
    /// initialized from the device's current lock state.
    /// </summary>
    public static async Task<AutoWhiteBalanceLockSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
    {
        // Support is checked first, so devices without the lock return null and their lock state
        // is never read.
        if (!await IsSupportedAsync(model))
        {
            return null; // feature not supported on this model
        }

        var vm = new AutoWhiteBalanceLockSettingViewModel(model, dispatcher, yearlyStatistics, audioVideoState);

        // The initial toggle state mirrors the device's current lock, read once after
        // construction.
        bool locked = await model.Camera_GetPropertyAutoLockAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_WHITE_BALANCE_TEMP);
        vm.InitializeIsOn(locked);
        return vm;
    }
    #endregion
}
