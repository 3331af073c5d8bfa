using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Auto focus as a stateful on/off toggle, plus a command that triggers
/// one-time autofocus when the camera supports it.
/// </summary>
internal partial class AutoFocusSettingViewModel : AutoToggleSettingViewModel
{
    /// <summary>
    /// The same value goes to both the support query and the trigger, so both refer to one
    /// autofocus mode.
    /// </summary>
    private const uint CameraOneTimeAutoFocus = 1;

    public override string PropertyId => "autoFocus";

    public override string LocalizationKey => "Main_DeviceSettings_AutoFocusTitle";

    public bool SupportsOneTimeAutoFocus { get; private set; }

    public AutoFocusSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, yearlyStatistics, audioVideoState)
    {
    }

    protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_FOCUS;

    /// <summary>
    /// Creates the view model when the device reports auto focus as supported.
    /// Returns <c>null</c> when the device does not support it.
    /// </summary>
    public static async Task<AutoFocusSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState? audioVideoState)
    {
        const CAMERA_UVC_PROPERTY_ID propertyId = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_FOCUS;
        var property = await model.Camera_GetUVCPropertyUIAsync(propertyId);
        var logger = Log.LoggerFactory.CreateLogger<AutoFocusSettingViewModel>();
        // A null query result and an unsupported property both mean no view model is created; only
        // the logged reason differs.
        if (property is null || !property.IsSupported)
        {
            logger.LogDebug(
                "Auto focus unavailable on {Device}: {Property} {Reason}",
                model.Info?.Name, propertyId, property is null ? "query returned null" : "reported as not supported");
            return null;
        }

        logger.LogDebug(
            "Auto focus available on {Device}: {Property} value {Value}",
            model.Info?.Name, propertyId, property.Value);

        var viewModel = new AutoFocusSettingViewModel(model, dispatcher, yearlyStatistics, audioVideoState);
        // Set before the view model is returned: the setter raises no change notification and the
        // command's CanExecute is not re-queried, so a later change would not reach the UI.
        viewModel.SupportsOneTimeAutoFocus = await model.Camera_SupportsOneTimeAutoAsync(CameraOneTimeAutoFocus);
        viewModel.InitializeFromProperty(property);
        return viewModel;
    }

    [RelayCommand(CanExecute = nameof(CanTriggerOneTimeAutoFocus))]
    private async Task TriggerOneTimeAutoFocus()
    {
        // While the AF lock is held, a one-time autofocus would move the lens
        // off the locked position, so the command drops the lock instead.
        var autoLock = AutoLockSettingVm;
        if (autoLock is not null && autoLock.IsAutoLockOn)
        {
            await autoLock.ClearLockAsync();
            // Clearing the lock is the whole action. Autofocus runs only on a later invocation,
            // once no lock is held.
            return;
        }

        // A rejected trigger becomes an exception rather than a silent false.
        if (!await Model.Camera_TriggerOneTimeAutoAsync(CameraOneTimeAutoFocus))
        {
            throw new DeviceInvalidStateException("One-time autofocus could not be triggered on this camera.");
        }
    }

    private bool CanTriggerOneTimeAutoFocus() => SupportsOneTimeAutoFocus;
}
