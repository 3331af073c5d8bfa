/*
 * Slider view model for the camera's LED brightness UVC property, known to views by the
 * "ledBrightness" id and its localization key. Instances are created through TryCreateAsync, which
 * passes the property id and a constructor callback to the base TryCreateSliderAsync.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.ViewModels.Settings.Camera;

namespace Obvoto.Studio.ViewModels.Settings.DeviceInfo;

/// <summary>
/// View model for the LED Brightness camera setting
/// </summary>
internal partial class LEDBrightnessViewModel : SliderSettingViewModel
{
    private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_ID_LED_BRIGHTNESS;

    public override string PropertyId => "ledBrightness";
    public override string LocalizationKey => "DeviceSetting_LEDBrightness_Setting";

    public LEDBrightnessViewModel(
        IVideoDeviceModel? model,
        IDispatcherQueueWrapper? dispatcher,
        CameraUiProperty uiProperty,
        IAudioVideoState? audioVideoState = null) : base(model, dispatcher,
        uiProperty, audioVideoState) { }

    /// <summary>
    /// The lambda receives the model, dispatcher, UI property and audio-video state from
    /// TryCreateSliderAsync and passes them straight to the constructor.
    /// </summary>
    public static Task<LEDBrightnessViewModel?> TryCreateAsync(
        IVideoDeviceModel? model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState) =>
        TryCreateSliderAsync(model, dispatcher, audioVideoState, Property,
            (m, d, ui, avs) => new LEDBrightnessViewModel(m, d, ui, avs));
}
