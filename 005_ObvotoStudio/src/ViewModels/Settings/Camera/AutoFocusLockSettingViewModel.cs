/*
 * Exposes a video device's focus auto-lock as an on/off setting, built on the shared auto-lock
 * toggle base. The static factory first checks support and returns null when the device is a
 * FACECAM_LL type or reports no auto-lock for the UVC focus property. Otherwise it constructs the
 * view model and seeds its state from the device's current focus auto-lock value. BooleanValue and
 * BooleanValuePropertyName route the base toggle's value to IsAutoLockOn.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.Statistics;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// Toggle view model for focus auto-lock. Capability gating lives in <see cref="TryCreateAsync"/>:
    /// no view model is created for devices that don't support focus auto-lock.
    /// </summary>
    internal class AutoFocusLockSettingViewModel : AutoLockToggleSettingViewModel
    {
        public override string PropertyId => "autoFocusLock";

        public override string LocalizationKey => "Main_DeviceSettings_AutoFocusLockTitle";

        /// <summary>
        /// nameof keeps this name tied to IsAutoLockOn if that property is renamed.
        /// </summary>
        protected override string BooleanValuePropertyName => nameof(IsAutoLockOn);

        protected override bool BooleanValue
        {
            get => IsAutoLockOn;
            set => IsAutoLockOn = value;
        }

        public AutoFocusLockSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IYearlyStatisticsRecorder yearlyStatistics, IAudioVideoState? audioVideoState = null)
            : base(model, dispatcher, yearlyStatistics, audioVideoState)
        {
        }

        protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_FOCUS;

        /// <summary>
        /// The device-type test runs first through &amp;&amp;, so FACECAM_LL devices are rejected
        /// without querying the camera; a null Info is not treated as FACECAM_LL and goes on to the
        /// query.
        /// </summary>
        internal static async Task<bool> IsSupportedAsync(IVideoDeviceModel model) =>
            !(model.Info?.DeviceType is EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_LL) &&
            await model.Camera_IsPropertyAutoLockSupportedAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_FOCUS);

        /// <returns>
        /// A task that resolves to the auto-lock view model, or <see langword="null"/> when
        /// focus auto-lock isn't supported.
        /// </returns>
        public static async Task<AutoFocusLockSettingViewModel?> TryCreateAsync(
            IVideoDeviceModel model,
            IDispatcherQueueWrapper dispatcher,
            IYearlyStatisticsRecorder yearlyStatistics,
            IAudioVideoState audioVideoState)
        {
            if (!await IsSupportedAsync(model))
            {
                return null;
            }

            var viewModel = new AutoFocusLockSettingViewModel(model, dispatcher, yearlyStatistics, audioVideoState);
            // The current lock state is read only after support is confirmed, and InitializeIsOn
            // gives the new toggle the device's present value.
            var value = await model.Camera_GetPropertyAutoLockAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROP_CT_FOCUS);
            viewModel.InitializeIsOn(value);

            return viewModel;
        }
    }
}
