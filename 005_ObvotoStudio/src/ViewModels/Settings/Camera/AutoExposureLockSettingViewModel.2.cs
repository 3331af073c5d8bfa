/*
 * An auto-exposure-lock toggle setting that maps the base class's boolean onto IsAutoLockOn and
 * targets the UVC exposure property. Its static factory first checks for support, returning null
 * when neither probed property reports auto-lock support. Otherwise it seeds the toggle from the
 * device's current lock state before handing the view model back.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
	[Bindable]
	internal class AutoExposureLockSettingViewModel : AutoLockToggleSettingViewModel
	{
		public override string PropertyId => "autoExposureLock";
		public override string LocalizationKey => "Main_DeviceSettings_AutoExposureLockTitle";

		/// <summary>
		/// nameof keeps this name in step with the property that BooleanValue reads and writes.
		/// </summary>
		protected override string BooleanValuePropertyName => nameof(IsAutoLockOn);

		protected override bool BooleanValue
		{
			get => IsAutoLockOn;
			set => IsAutoLockOn = value;
		}

		public AutoExposureLockSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState = null)
			: base(model, dispatcher, audioVideoState)
		{
		}

		protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_ID_EXPOSURE;

		/// <summary>
		/// Asks the device whether auto-lock is available for auto exposure, probing
		/// CAMERA_UVC_PROPERTY_ID_EXPOSURE first and CAMERA_UVC_PROPERTY_ID_AUTO_EXPOSURE_MODE second.
		/// </summary>
		internal static async Task<bool> IsSupportedAsync(IVideoDeviceModel model)
		{
			bool supported = await model.Camera_IsPropertyAutoLockSupportedAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_ID_EXPOSURE);

			if (!supported)
			{
				// The mode property is probed only when the exposure property reports no auto-lock
				// support, so either one succeeding is enough.
				supported = await model.Camera_IsPropertyAutoLockSupportedAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_ID_AUTO_EXPOSURE_MODE);
			}

			return supported;
		}

		public static async Task<AutoExposureLockSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState)
		{
			if (!await IsSupportedAsync(model))
			{
				return null;
			}

			AutoExposureLockSettingViewModel vm = new(model, dispatcher, audioVideoState);

			// The current lock state is read only after support is confirmed, and it is always
			// read from the exposure property.
			bool isOn = await model.Camera_GetPropertyAutoLockAsync(CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_ID_EXPOSURE);
			vm.InitializeIsOn(isOn);

			return vm;
		}
	}
}
