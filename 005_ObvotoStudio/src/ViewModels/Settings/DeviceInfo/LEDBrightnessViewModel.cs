/*
 * Slider setting for the camera's LED brightness, backed by the CAMERA_UVC_PROP_XU_LED_BRIGHTNESS
 * device property. Instances are created through TryCreateAsync, which hands the property id and a
 * constructor lambda to the shared TryCreateSliderAsync helper.
 */
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Settings.Camera;
using System.Threading.Tasks;
using WinRT;
using WinRT.Obvoto_StudioVtableClasses;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.Studio.ViewModels.Settings.DeviceInfo;

/// <summary>
/// ViewModel for LED Brightness setting.
/// </summary>
[WinRTExposedType(typeof(Obvoto_Studio_ViewModels_Settings_Audio_AudioInputSettingViewModelWinRTTypeDetails))]
[WinRTRuntimeClassName("Microsoft.UI.Xaml.Data.INotifyPropertyChanged")]
internal class LEDBrightnessViewModel : SliderSettingViewModel
{
    // Private

    private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_LED_BRIGHTNESS;

    // Public

    public override string PropertyId => "ledBrightness";

    /// <summary>
    /// Key used to look up the setting's localized label.
    /// </summary>
    public override string LocalizationKey => "DeviceSetting_LEDBrightness_Setting";

    public LEDBrightnessViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CameraUiProperty uiProperty, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
    {
    }

    public static Task<LEDBrightnessViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState? audioVideoState)
    {
        // The lambda lets the shared helper build this concrete type once it has the UI property.
        // The result is nullable, so callers must handle a device that does not offer this
        // setting.
        return TryCreateSliderAsync(
            model, dispatcher, yearlyStatistics, audioVideoState, Property,
            (m, d, ui, ys, avs) => new LEDBrightnessViewModel(m, d, ui, ys, avs),
            null);
    }
}
