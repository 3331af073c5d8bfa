/*
 * Exposes a device's shutter speed as a slider setting. Construction goes through the static
 * factory, which hands the shared slider factory the virtual shutter-speed UVC property and a
 * lambda that builds this view model from the camera UI property the factory supplies. Apart from
 * the id and title key, slider behaviour comes from the base class.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// Slider view model for shutter speed.
    /// </summary>
    internal class ShutterSpeedSettingViewModel : SliderSettingViewModel
    {
        /// <summary>
        /// Fixed id for this setting, distinct from the UVC property id passed to the slider
        /// factory.
        /// </summary>
        public override string PropertyId => "shutterSpeed";

        /// <summary>
        /// Resource key for the setting's title text.
        /// </summary>
        public override string LocalizationKey => "Main_DeviceSettings_ShutterSpeedTitle";

        /// <remarks>
        /// Use <see cref="TryCreateAsync"/> to construct.
        /// </remarks>
        public ShutterSpeedSettingViewModel(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            CameraUiProperty uiProperty,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState? audioVideoState = null)
            : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
        {
        }

        /// <returns>A task that resolves to the shutter-speed view model.</returns>
        public static Task<ShutterSpeedSettingViewModel> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState) =>
            TryCreateSliderAsync(model, dispatcher, yearlyStatistics, audioVideoState,
                CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIRT_SHUTTER_SPEED,
                (m, d, ui, ys, avs) => new ShutterSpeedSettingViewModel(m, d, ui, ys, avs));
    }
}
