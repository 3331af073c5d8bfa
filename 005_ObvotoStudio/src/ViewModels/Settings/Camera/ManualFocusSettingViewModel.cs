/*
 * Converts the manual focus slider between device centimeters and displayed inches, but only for
 * imperial-unit users on devices that report centimeters with inches as the secondary unit;
 * otherwise values pass through unchanged. Each conversion first asks the base for a
 * device-supplied secondary value and falls back to 2.54 cm per inch. TryCreateAsync builds it
 * through the base slider factory for the UVC focus property.
 */
using Obvoto.BaseClasses.Core.Globalization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// Manual focus slider (UVC_FOCUS_ABS): primary distance in cm, optional secondary length in inches.
    /// </summary>
    internal class ManualFocusSettingViewModel : SliderSettingViewModel
    {
        private const double CentimetersPerInch = 2.54;

        /// <summary>
        /// Fixed at construction, so a later change to the regional setting does not affect an
        /// existing instance.
        /// </summary>
        private readonly bool _showsInches;

        public override string PropertyId => "focus";

        public override string LocalizationKey => "Main_DeviceSettings_CameraFocusDistanceTitle";

        public ManualFocusSettingViewModel(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            CameraUiProperty uiProperty,
            bool usesImperialUnits,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState? audioVideoState = null) :
            base(model, dispatcher, uiProperty, yearlyStatistics, audioVideoState)
        {
            // Inches only when imperial units are in use and the device says "centimeters + inch".
            _showsInches = usesImperialUnits &&
                uiProperty.Unit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_CENTIMETERS &&
                uiProperty.SecondaryUnit == CAMERA_UI_UNIT.CAMERA_UI_UNIT_INCHES;
        }

        /// <summary>
        /// When inches are not shown, this is the device's primary UiUnit.
        /// </summary>
        public override CAMERA_UI_UNIT DisplayUnit => _showsInches ? CAMERA_UI_UNIT.CAMERA_UI_UNIT_INCHES : UiUnit;

        #region Display conversion

        internal override double ToDisplayValue(double value)
        {
            if (!_showsInches)
            {
                return value;
            }

            // Prefer the device's own secondary value where one is reachable.
            double? reachable = FindReachableSecondaryValue(value);

            // For example, 100 cm with no device secondary value gives 100 / 2.54 = 39.37, which
            // rounds to 39.
            return reachable ?? Math.Round(value / CentimetersPerInch);
        }

        protected override double FromDisplayValue(double displayValue)
        {
            if (!_showsInches)
            {
                return displayValue;
            }

            double? reachable = FindReachableValueForSecondaryValue(displayValue);

            // The fallback is not rounded, so 39 inches gives 99.06 cm. A 100 cm value shown as 39
            // therefore comes back as 99.06 cm.
            return reachable ?? displayValue * CentimetersPerInch;
        }

        #endregion

        #region Creation

        /// <summary>
        /// The unit preference is read when the factory invokes the lambda; a null result from the
        /// base factory passes straight through.
        /// </summary>
        public static Task<ManualFocusSettingViewModel?> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState,
            IRegionalSettingsProvider regionalSettings)
        {
            return TryCreateSliderAsync(
                model,
                dispatcher,
                yearlyStatistics,
                audioVideoState,
                CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_FOCUS,
                (m, d, ui, ys, avs) => new ManualFocusSettingViewModel(
                    m, d, ui, regionalSettings.UsesImperialUnits(), ys, avs));
        }

        #endregion
    }
}
