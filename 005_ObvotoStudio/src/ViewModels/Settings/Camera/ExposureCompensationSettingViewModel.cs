/*
 * Exposure compensation slider whose values are shown and typed in stops through
 * ExposureCompensationFormatter, with UiUnit choosing between raw thirds and raw tenths of a stop.
 * Creation goes through the shared slider helper for the virtual EV compensation property.
 */
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// EV_COMP as a slider whose values are shown and typed in stops.
    /// </summary>
    internal class ExposureCompensationSettingViewModel : SliderSettingViewModel
    {
        public override string PropertyId => "exposureCompensation";
        public override string LocalizationKey => "Main_DeviceSettings_ExposureCompensationTitle";

        /// <summary>
        /// The index is ignored and only the raw value is formatted. For example, raw 7 in thirds
        /// has magnitude 2⅓, and raw 15 in tenths is 1.5 stops with one decimal.
        /// </summary>
        protected override string GetOptionDisplayName(int index, int rawValue)
            => ExposureCompensationFormatter.FormatStops(rawValue, UiUnit);

        /// <summary>
        /// Typed stops are converted back to raw units. For example, "+⅔" gives 2 in thirds, and
        /// "1.5 EV" gives 15 in tenths.
        /// </summary>
        protected override bool TryParseTypedValue(string? text, out double value)
            => ExposureCompensationFormatter.TryParseStops(text, UiUnit, out value);

        public ExposureCompensationSettingViewModel(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            CameraUiProperty uiProperty,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState? audioVideoState = null)
            : base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
        {
        }

        public static Task<ExposureCompensationSettingViewModel?> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState)
        {
            // The lambda passes the helper's arguments to the constructor in the same order.
            return TryCreateSliderAsync(
                model,
                dispatcher,
                yearlyStatistics,
                audioVideoState,
                CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_VIRT_EV_COMPENSATION,
                (m, d, ui, ys, avs) => new ExposureCompensationSettingViewModel(m, d, ui, ys, avs),
                null);
        }
    }
}
