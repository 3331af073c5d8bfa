/*
 * Brightness control for a camera: a slider setting bound to the UVC processing-unit brightness
 * property, with the id "brightness" and its own localization key, while all slider behaviour
 * comes from SliderSettingViewModel.
 */
namespace Obvoto.Studio.ViewModels.Settings.Camera;

using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

internal partial class BrightnessSettingViewModel : SliderSettingViewModel
{
    public override string PropertyId => "brightness";

    public override string LocalizationKey => "Main_DeviceSettings_CameraBrightnessTitle";

    /// <summary>
    /// Private, so instances are made only by the factory lambda handed to TryCreateSliderAsync
    /// below.
    /// </summary>
    private BrightnessSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CameraUiProperty uiProperty,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
    {
    }

    /// <summary>
    /// The task may complete with null; the picture group then leaves brightness out, and builds no
    /// group at all if its other three probes are null too.
    /// </summary>
    public static Task<BrightnessSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState) =>
        TryCreateSliderAsync(
            model,
            dispatcher,
            yearlyStatistics,
            audioVideoState,
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_PU_BRIGHTNESS,
            (m, d, ui, ys, avs) => new BrightnessSettingViewModel(m, d, ui, ys, avs));
}
