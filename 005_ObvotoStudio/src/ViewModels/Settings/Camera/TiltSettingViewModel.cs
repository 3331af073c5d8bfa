/*
 * Tilt control for a camera: a number-box setting bound to the UVC camera-terminal tilt property,
 * with the id "tilt" and its own localization key, while its behaviour comes from
 * NumberBoxSettingViewModel.
 */
namespace Obvoto.Studio.ViewModels.Settings.Camera;

using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

internal partial class TiltSettingViewModel : NumberBoxSettingViewModel
{
    public override string PropertyId => "tilt";

    public override string LocalizationKey => "Main_DeviceSettings_CameraTiltTitle";

    /// <summary>
    /// Private, so only the factory lambda passed to TryCreateNumberBoxAsync below creates
    /// instances.
    /// </summary>
    private TiltSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CameraUiProperty uiProperty,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState)
        : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
    {
    }

    /// <summary>
    /// A null result is allowed: the frame group is still built without tilt, and HasPanOrTilt then
    /// depends on pan alone.
    /// </summary>
    public static Task<TiltSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IYearlyStatisticsRecorder yearlyStatistics,
        IAudioVideoState audioVideoState) =>
        TryCreateNumberBoxAsync(
            model,
            dispatcher,
            yearlyStatistics,
            audioVideoState,
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_TILT,
            (m, d, ui, ys, avs) => new TiltSettingViewModel(m, d, ui, ys, avs));
}
