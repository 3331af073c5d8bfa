using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// Slider view model for the ISO. <see cref="QualityTrackStops"/> describes the quality
    /// gradient along the slider's track over the Good/Medium/Low zones, or a solid Good stop pair
    /// when the slider doesn't map onto an ISO range.
    /// </summary>
    internal class ISOSettingViewModel : SliderSettingViewModel
    {
        public override string PropertyId => "iso";

        public override string LocalizationKey => "Main_DeviceSettings_ISOTitle";

        /// <remarks>
        /// Use <see cref="TryCreateAsync"/> to construct.
        /// </remarks>
        public ISOSettingViewModel(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            CameraUiProperty uiProperty,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState? audioVideoState = null)
            : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
        {
        }

        /// <summary>
        /// The quality track in slider-track coordinates (0 = thumb-centre start, 1 = end), shaped by
        /// <c>IsoQualityZones.TryResolve</c> and <c>IsoQualityGradient.ComputeStops</c>.
        /// </summary>
        public IReadOnlyList<IsoQualityStop> QualityTrackStops =>
            UiUnit is CAMERA_UI_UNIT.CAMERA_UI_UNIT_ISO &&
            IsoQualityZones.TryResolve(Model.Info?.DeviceType, MinValue, MaxValue, out var boundaries)
                ? IsoQualityGradient.ComputeStops(
                    TrackFractionForValue(boundaries.GoodMaxIso),
                    TrackFractionForValue(boundaries.MediumMaxIso))
                : IsoQualityGradient.Solid;

        /// <summary>
        /// QualityTrackStops is recomputed on every read from MinValue, MaxValue and the track
        /// mapping. Without this notification, a binding would keep showing stops for the old
        /// range.
        /// </summary>
        protected override void OnSliderCoordinatesChanged() =>
            OnPropertyChanged(nameof(QualityTrackStops));

        /// <returns>A task that resolves to the ISO view model.</returns>
        public static Task<ISOSettingViewModel> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState) =>
            TryCreateSliderAsync(model, dispatcher, yearlyStatistics, audioVideoState,
                CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIRT_ISO,
                (m, d, ui, ys, avs) => new ISOSettingViewModel(m, d, ui, ys, avs));
    }
}
