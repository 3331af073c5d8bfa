/*
 * Zoom control for a camera: a slider setting bound to the UVC camera-terminal zoom property, with
 * the id "zoom" and its own localization key, while slider behaviour comes from
 * SliderSettingViewModel.
 */
namespace Obvoto.Studio.ViewModels.Settings.Camera;

using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

internal partial class ZoomSettingViewModel : SliderSettingViewModel
{
    public override string PropertyId => "zoom";

    public override string LocalizationKey => "Main_DeviceSettings_CameraZoomTitle";

    /// <summary>
    /// Private, so only the factory lambda passed to TryCreateSliderAsync below creates instances.
    /// </summary>
    private ZoomSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CameraUiProperty uiProperty,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
    {
    }

    /// <summary>
    /// Unlike pan and tilt, a null result here makes the frame group's TryCreateAsync return null;
    /// the zoom slider value also decides whether pan and tilt are enabled.
    /// </summary>
    public static Task<ZoomSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState) =>
        TryCreateSliderAsync(
            model,
            dispatcher,
            yearlyStatistics,
            audioVideoState,
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_ZOOM,
            (m, d, ui, ys, avs) => new ZoomSettingViewModel(m, d, ui, ys, avs));
}
