/*
 * Builds an auto-exposure toggle only when the device reports the auto-exposure-mode property as
 * supported. TryCreateAsync queries the property's UI description once. It then logs at debug
 * level either why the setting is unavailable or the value it found, and returns null in the
 * unavailable case. On success, the same queried property seeds the new view model through
 * InitializeFromProperty, so no second device read is made.
 */
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    ///     Auto exposure toggle backed by the UVC <see cref="CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE" /> property. It is
    ///     only created when the device reports the property as supported.
    /// </summary>
    internal class AutoExposureSettingViewModel : AutoToggleSettingViewModel
    {
        public override string PropertyId => "autoExposure";
        public override string LocalizationKey => "Main_DeviceSettings_AutoExposureTitle";

        public AutoExposureSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState? audioVideoState = null)
            : base(model, dispatcher, yearlyStatistics, audioVideoState) { }

        protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE;

        public static async Task<AutoExposureSettingViewModel?> TryCreateAsync(IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher, IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState)
        {
            var propertyId = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE;
            CameraUiProperty? uiProperty = await model.Camera_GetUVCPropertyUIAsync(propertyId);
            // A logger is created on each call from the shared Log.LoggerFactory, because this
            // static factory has no instance logger.
            var log = Log.LoggerFactory.CreateLogger<AutoExposureSettingViewModel>();

            // A null query result and an unsupported property both return null. The logged reason
            // tells them apart, for example "query returned null" versus "reported as not
            // supported".
            if (uiProperty is null || !uiProperty.IsSupported)
            {
                log.LogDebug("Auto exposure unavailable on {Device}: {Property} {Reason}",
                    model.Info?.Name,
                    propertyId,
                    uiProperty is null ? "query returned null" : "reported as not supported");
                return null;
            }

            // model.Info may be null, in which case the device name is logged as null rather than
            // throwing.
            log.LogDebug("Auto exposure available on {Device}: {Property} value {Value}",
                model.Info?.Name,
                propertyId,
                uiProperty.Value);
            var vm = new AutoExposureSettingViewModel(model, dispatcher, yearlyStatistics, audioVideoState);
            // Passes the already-queried property so the initial state matches what was just
            // logged.
            vm.InitializeFromProperty(uiProperty);

            return vm;
        }
    }
}
