/*
 * Exposes the camera's auto-exposure lock as a boolean toggle. TryCreateAsync first calls
 * IsSupportedAsync, which asks whether the auto-exposure-mode property supports auto lock and,
 * only if it does not, asks the exposure-time property. If neither reports support, it returns
 * null and no toggle is built. Otherwise it constructs the view model and seeds it through
 * InitializeIsOn with the lock state read from the auto-exposure-mode property. The base class
 * routes device access through UvcPropertyId, and this class maps the generic BooleanValue onto
 * IsAutoLockOn.
 */
using Obvoto.BaseClasses.Core.Logger;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    ///     Lockable camera-side AutoExposure setting. Maps to the UVC
    ///     <see cref="CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE" /> property.
    /// </summary>
    internal class AutoExposureLockSettingViewModel : AutoLockToggleSettingViewModel
    {
        public override string PropertyId => "autoExposureLock";

        public override string LocalizationKey => "Main_DeviceSettings_AutoExposureLockTitle";

        /// <summary>
        /// Names IsAutoLockOn as the property behind BooleanValue, so it must change together with
        /// the getter and setter below.
        /// </summary>
        protected override string BooleanValuePropertyName => nameof(IsAutoLockOn);

        protected override bool BooleanValue
        {
            get => IsAutoLockOn;
            set => IsAutoLockOn = value;
        }

        /// <summary>
        /// audioVideoState is optional here, but TryCreateAsync always passes the one it receives.
        /// </summary>
        public AutoExposureLockSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState? audioVideoState = null)
            : base(model, dispatcher, yearlyStatistics, audioVideoState) { }

        protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE;

        /// <summary>
        ///     Checks the autoExposureLock property itself first, then falls back to the exposure lock property to catch
        ///     devices that only report lock support through that one.
        /// </summary>
        internal static async Task<bool> IsSupportedAsync(IVideoDeviceModel model)
        {
            bool supported = await model.Camera_IsPropertyAutoLockSupportedAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE);
            if (!supported)
            {
                // This second query runs only when the first returned false, so a device that
                // supports the mode property costs one query.
                supported = await model.Camera_IsPropertyAutoLockSupportedAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_XU_EXPOSURE_TIME_ABSOLUTE);
            }

            return supported;
        }

        public static async Task<AutoExposureLockSettingViewModel?> TryCreateAsync(IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher, IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState)
        {
            bool supported = await IsSupportedAsync(model);

            if (!supported)
            {
                return null;
            }

            var vm = new AutoExposureLockSettingViewModel(model, dispatcher, yearlyStatistics, audioVideoState);
            // The lock state is read from the auto-exposure-mode property whichever property
            // reported support, and it is applied before the view model is returned.
            bool isAutoLockOn =
                await model.Camera_GetPropertyAutoLockAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_AUTO_EXPOSURE_MODE);
            vm.InitializeIsOn(isAutoLockOn);

            return vm;
        }
    }
}
