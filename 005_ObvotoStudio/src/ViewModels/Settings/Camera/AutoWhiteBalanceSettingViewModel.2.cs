using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Toggle for automatic white balance. The device is queried directly; the toggle is only
/// created when the property is reported as supported.
/// </summary>
internal class AutoWhiteBalanceSettingViewModel : AutoToggleSettingViewModel
{
    /// <summary>
    /// The property this binding drives, exposed for inspection and tests.
    /// </summary>
    public override string PropertyId => "autoWhiteBalance";

    /// <summary>
    /// Localization key for the setting's title.
    /// </summary>
    public override string LocalizationKey => "Main_DeviceSettings_AutoWhiteBalanceTitle";

    /// <inheritdoc />
    public AutoWhiteBalanceSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
    }

    /// <summary>
    /// Driven via <see cref="CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_AUTO_WHITEBALANCE"/>.
    /// </summary>
    protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_AUTO_WHITEBALANCE;

    /// <summary>
    /// Builds the "Auto White Balance" toggle, or returns
    /// <see langword="null"/> when the device does not report the property as supported.
    /// </summary>
    public static async Task<AutoWhiteBalanceSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState)
    {
        var propertyId = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_AUTO_WHITEBALANCE;
        // A null result and an unsupported property are both treated as "no toggle"; the log below
        // tells the two apart.
        var property = await model.Camera_GetUVCPropertyUIAsync(propertyId);

        // Created per call, since this static factory runs before any instance exists.
        var logger = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<AutoWhiteBalanceSettingViewModel>();
        if (property is not { IsSupported: true })
        {
            logger.LogDebug(
                "Auto white balance unavailable on {Device}: {Property} {Reason}",
                model.Info?.Name, propertyId, property is null ? "query returned null" : "reported as not supported");
            return null;
        }

        logger.LogDebug(
            "Auto white balance available on {Device}: {Property} value {Value}",
            model.Info?.Name, propertyId, property.Value);

        var vm = new AutoWhiteBalanceSettingViewModel(model, dispatcher, audioVideoState);
        // The starting value comes from the queried property, so the toggle matches the device
        // before any user change.
        vm.InitializeFromProperty(property);
        return vm;
    }
}
