using System.Collections.Generic;
using System.Threading.Tasks;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
	/// <summary>
	/// Dynamic Range enum curve (HDR), driven by Camera_AV's dynamic range metadata. The VM
	/// only exists when that metadata reports the property as supported.
	/// </summary>
	[Bindable]
	internal class DynamicRangeSettingViewModel : CameraOptionSettingViewModel
	{
		private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CAMERA_UVC_PROPERTY_ID_DYNAMIC_RANGE;

		protected override IReadOnlyDictionary<string, string> LabelToLocalizationKey { get; } = CameraOptionLocalizationKeys.DynamicRange;

		public override string PropertyId { get; } = "dynamicRange";

		public override string LocalizationKey { get; } = "Main_DeviceSettings_DynamicRangeTitle";

		/// <summary>
		/// True for the device types whose frame rate is limited while HDR is in use.
		/// </summary>
		public bool HasHdrFrameRateLimit
		{
			get
			{
				// Null Info or any other device type gives false.
				return Model.Info?.DeviceType is EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_PULSE or
					EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_FACECAM_MK2 or
					EGAVDS_OBVOTO_DEVICE_TYPE.EGAVDS_OBVOTO_DEVICE_TYPE_EOS_BRIO;
			}
		}

		public DynamicRangeSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, ILocalizationManager localizationManager, IAudioVideoState? audioVideoState = null, UvcOptionList? optionList = null, int initialOptionIndex = 0)
			: base(model, dispatcher, localizationManager, audioVideoState, Property, optionList)
		{
			// An out-of-range initial index falls back to the first option.
			SelectedOptionIndex = initialOptionIndex >= 0 && initialOptionIndex < Options.Count ? initialOptionIndex : 0;
		}

		public static Task<DynamicRangeSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState, ILocalizationManager localizationManager)
		{
			return TryCreateOptionAsync(model, dispatcher, audioVideoState, localizationManager, Property,
				(m, d, avs, lm, optionList) => new DynamicRangeSettingViewModel(m, d, lm, avs, optionList));
		}
	}
}
