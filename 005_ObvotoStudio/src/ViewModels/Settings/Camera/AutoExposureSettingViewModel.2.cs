/*
 * An auto-exposure toggle setting bound to the UVC auto exposure property. Its factory fetches the
 * property's UI metadata from the device. When that metadata is missing or unsupported, the
 * factory logs the reason at debug level and returns null. Otherwise it logs the reported value,
 * builds the view model and initializes the toggle from that same metadata.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
	[Bindable]
	internal class AutoExposureSettingViewModel : AutoToggleSettingViewModel
	{
		public override string PropertyId => "autoExposure";
		public override string LocalizationKey => "Main_DeviceSettings_AutoExposureTitle";

		public AutoExposureSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState = null)
			: base(model, dispatcher, audioVideoState)
		{
		}

		protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_ID_AUTO_EXPOSURE;

		/// <summary>
		/// Queries the auto-exposure property UI; null (property not reported) or an unsupported
		/// property keeps the setting hidden. Otherwise the toggle is initialized from the reported
		/// property.
		/// </summary>
		public static async Task<AutoExposureSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState)
		{
			const CAMERA_UVC_PROPERTY_ID propertyId = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_ID_AUTO_EXPOSURE;

			CameraUiProperty? uiProperty = await model.Camera_GetUVCPropertyUIAsync(propertyId);

			ILogger<AutoExposureSettingViewModel> logger = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<AutoExposureSettingViewModel>();
			// The property pattern catches a null result and IsSupported being false in one test.
			// Only a non-null, supported property gets past it.
			if (uiProperty is not { IsSupported: true })
			{
				// Info can be null, in which case the device name is logged as null.
				logger.LogDebug("Auto exposure unavailable on {Device}: {Property} {Reason}", model.Info?.Name, propertyId,
					uiProperty is null ? "query returned null" : "reported as not supported");
				return null;
			}

			logger.LogDebug("Auto exposure available on {Device}: {Property} value {Value}", model.Info?.Name, propertyId, uiProperty.Value);

			AutoExposureSettingViewModel vm = new(model, dispatcher, audioVideoState);
			// The toggle is set after construction, from the metadata already fetched above.
			vm.InitializeFromProperty(uiProperty);

			return vm;
		}
	}
}
