using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Tint slider for manual white balance.
/// </summary>
internal class TintSettingViewModel : SliderSettingViewModel
{
    /// <summary>
    /// The property this binding drives, exposed for inspection and tests.
    /// </summary>
    public override string PropertyId => "tint";

    /// <summary>
    /// Localization key for the setting's title.
    /// </summary>
    public override string LocalizationKey => "Main_DeviceSettings_CameraTintTitle";

    /// <inheritdoc />
    public TintSettingViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        CameraUiProperty uiProperty,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, uiProperty, audioVideoState)
    {
    }

    /// <summary>
    /// Builds the tint slider, or returns
    /// <see langword="null"/> when the device does not report the property.
    /// </summary>
    public static Task<TintSettingViewModel?> TryCreateAsync(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        IAudioVideoState audioVideoState)
        => TryCreateSliderAsync<TintSettingViewModel>(
            model, dispatcher, audioVideoState,
            CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_CUSTOM_AWB_GAINS,
            static (m, d, ui, avs) => new TintSettingViewModel(m, d, ui, avs));
}
