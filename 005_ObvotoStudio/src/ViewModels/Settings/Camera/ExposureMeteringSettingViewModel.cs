/*
 * Exposure metering mode shown as a dropdown, built on the shared camera option base. Option
 * labels are localized through the metering key table, and creation goes through the shared option
 * helper, which supplies the option list to the constructor.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// Dropdown for the exposure metering mode.
    /// </summary>
    internal class ExposureMeteringSettingViewModel : CameraOptionSettingViewModel
    {
        /// <summary>
        /// The constructor and TryCreateAsync both use this constant, so the option list and the
        /// base control refer to the same metering property.
        /// </summary>
        private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_AE_METERING;

        /// <summary>
        /// Option labels are looked up in this table to find their localization keys.
        /// </summary>
        protected override IReadOnlyDictionary<string, string>? LabelToLocalizationKey =>
            CameraOptionLocalizationKeys.ExposureMetering;

        public override string PropertyId => "exposureMetering";
        public override string LocalizationKey => "Main_DeviceSettings_ExposureMeteringTitle";

        public ExposureMeteringSettingViewModel(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            ILocalizationManager localizationManager,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState? audioVideoState = null,
            UvcOptionList? optionList = null)
            : base(model, dispatcher, localizationManager, yearlyStatistics, audioVideoState, Property, optionList)
        {
        }

        public static Task<ExposureMeteringSettingViewModel?> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState,
            ILocalizationManager localizationManager)
        {
            // The helper's arguments arrive in the order model, dispatcher, statistics, state,
            // localization and option list. The lambda reorders them to match the constructor
            // signature, which takes localization before statistics.
            return TryCreateOptionAsync(
                model,
                dispatcher,
                yearlyStatistics,
                audioVideoState,
                localizationManager,
                Property,
                (m, d, ys, avs, lm, optionList) => new ExposureMeteringSettingViewModel(
                    m, d, lm, ys, avs, optionList));
        }
    }
}
