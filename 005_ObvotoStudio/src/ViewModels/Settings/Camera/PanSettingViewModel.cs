/*
 * Pan control for a camera: a number-box setting bound to the UVC camera-terminal pan property,
 * with the id "pan" and its own localization key, while its behaviour comes from
 * NumberBoxSettingViewModel.
 */
namespace Obvoto.Studio.ViewModels.Settings.Camera;

using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

internal partial class PanSettingViewModel : NumberBoxSettingViewModel
{
    public override string PropertyId => "pan";

    public override string LocalizationKey => "Main_DeviceSettings_CameraPanTitle";

    /// <summary>
    /// Private, so only the factory lambda passed to TryCreateNumberBoxAsync below creates
    /// instances.
    /// </summary>
    private PanSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CameraUiProperty uiProperty,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
    {
    }

    /// <summary>
    /// A null result is allowed: the frame group is still built without pan, and HasPanOrTilt then
    /// depends on tilt alone.
    /// </summary>
    public static Task<PanSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState) =>
        TryCreateNumberBoxAsync(
            model,
            dispatcher,
            yearlyStatistics,
            audioVideoState,
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_PAN,
            (m, d, ui, ys, avs) => new PanSettingViewModel(m, d, ui, ys, avs));
}
