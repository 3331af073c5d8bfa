using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

using UvcPropertyId = Obvoto.EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID;

/// <summary>
/// ViewModel for auto focus lock control.
/// </summary>
internal class AutoFocusLockSettingViewModel : AutoLockToggleSettingViewModel
{
    /// <summary>
    /// Gets the property identifier for telemetry.
    /// </summary>
    public override string PropertyId => "autoFocusLock";

    /// <summary>
    /// Gets the localization key for the toggle.
    /// </summary>
    public override string LocalizationKey => "Main_DeviceSettings_AutoFocusLockTitle";

    /// <summary>
    /// Must name the property that BooleanValue wraps, so that change notifications reach the base
    /// class under the right name.
    /// </summary>
    protected override string BooleanValuePropertyName => nameof(IsAutoLockOn);

    /// <summary>
    /// Routes the base toggle's value through IsAutoLockOn, so the toggle and the lock state never
    /// diverge.
    /// </summary>
    protected override bool BooleanValue { get => IsAutoLockOn; set => IsAutoLockOn = value; }

    /// <summary>
    /// Initializes a new instance of the <see cref="AutoFocusLockSettingViewModel"/> class.
    /// Use <see cref="TryCreateAsync"/> to construct instances instead.
    /// </summary>
    public AutoFocusLockSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
    }

    /// <summary>
    /// Every device read and write for this control goes through FocusLock.
    /// </summary>
    protected override UvcPropertyId UvcPropertyId => UvcPropertyId.FocusLock;

    /// <summary>
    /// The focus lock control is excluded for the Evo device type regardless of
    /// what the driver reports.
    /// </summary>
    internal static async Task<bool> IsSupportedAsync(IVideoDeviceModel model)
    {
        // The device type check runs first, so the driver is not queried for the excluded type.
        var isSupported = model.Info?.DeviceType != EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_EVO_4KINSIDE
            && await model.Camera_IsPropertyAutoLockSupportedAsync(UvcPropertyId.FocusLock);
        // A false result here makes TryCreateAsync return null, so no lock control is created.
        return isSupported;
    }

    /// <summary>
    /// Returns null when focus lock is unsupported or excluded.
    /// </summary>
    public static async Task<AutoFocusLockSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState)
    {
        if (!await IsSupportedAsync(model))
        {
            return null;
        }

        var vm = new AutoFocusLockSettingViewModel(model, dispatcher, audioVideoState);
        // Starts from the device's current lock state, so the toggle matches the hardware when it
        // first appears.
        var isOn = await model.Camera_GetPropertyAutoLockAsync(UvcPropertyId.FocusLock);
        vm.InitializeIsOn(isOn);
        return vm;
    }
}
