using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Color temperature slider for manual white balance.
/// </summary>
internal class TemperatureSettingViewModel : SliderSettingViewModel
{
    /// <summary>
    /// The property this binding drives, exposed for inspection and tests.
    /// </summary>
    public override string PropertyId => "whiteBalance";

    /// <summary>
    /// Localization key for the setting's title.
    /// </summary>
    public override string LocalizationKey => "Main_DeviceSettings_CameraTemperatureTitle";

    /// <inheritdoc />
    public TemperatureSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CameraUiProperty uiProperty,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, uiProperty, audioVideoState)
    {
    }

    /// <summary>
    /// The temperature slider moves in steps of at least 100.
    /// </summary>
    protected override double MinimumStepSize => 100.0;

    /// <summary>
    /// Builds the temperature slider, or returns
    /// <see langword="null"/> when the device does not report the property.
    /// </summary>
    public static Task<TemperatureSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState)
        => TryCreateSliderAsync<TemperatureSettingViewModel>(
            model, dispatcher, audioVideoState,
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_AWB_CT,
            static (m, d, ui, avs) => new TemperatureSettingViewModel(m, d, ui, avs));
}
