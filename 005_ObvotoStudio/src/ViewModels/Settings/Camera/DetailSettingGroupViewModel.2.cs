using System.Threading.Tasks;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.UI.Xaml.Data;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
	/// <summary>
	/// The Detail group: Sharpness and Noise Reduction.
	/// Visibility is decided by the device's reported value queries (see
	/// <see cref="SharpnessSettingViewModel.TryCreateAsync(IVideoDeviceModel, IDispatcherQueueWrapper, IAudioVideoState?)"/>
	/// and <see cref="NoiseReductionSettingViewModel.TryCreateAsync(IVideoDeviceModel, IDispatcherQueueWrapper, IAudioVideoState?, ILocalizationManager)"/>).
	/// A group is removed entirely when none of its settings pass their own availability checks.
	/// </summary>
	[Bindable]
	internal class DetailSettingGroupViewModel : CameraSettingGroupViewModel
	{
		/// <summary>
		/// localizationManager is taken but not passed to the base; the group title comes from the
		/// "Detail" key.
		/// </summary>
		public DetailSettingGroupViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, ISettingsService settingsService, ILocalizationManager localizationManager, IAudioVideoState? audioVideoState = null)
			: base(model, dispatcher, "Detail", settingsService, audioVideoState)
		{
		}

		public SharpnessSettingViewModel? SharpnessSettingVm { get; private set; }
		public NoiseReductionSettingViewModel? NoiseReductionSettingVm { get; private set; }

		/// <summary>
		/// Async factory. Creates each setting (they run in parallel via their own static checks)
		/// and returns <c>null</c> when every setting is absent for this device.
		/// </summary>
		public static async Task<DetailSettingGroupViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState, ISettingsService settingsService, ILocalizationManager localizationManager)
		{
			// Both queries start before either is awaited, so the two device calls overlap.
			Task<SharpnessSettingViewModel?> sharpnessSettingVm = SharpnessSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
			Task<NoiseReductionSettingViewModel?> noiseReductionSettingVm = NoiseReductionSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState, localizationManager);

			await Task.WhenAll(sharpnessSettingVm, noiseReductionSettingVm);

			// The group is dropped only when both settings are absent; one present setting is
			// enough to show it.
			if (sharpnessSettingVm.Result is null && noiseReductionSettingVm.Result is null)
			{
				return null;
			}

			DetailSettingGroupViewModel vm = new(model, dispatcher, settingsService, localizationManager, audioVideoState)
			{
				SharpnessSettingVm = sharpnessSettingVm.Result,
				NoiseReductionSettingVm = noiseReductionSettingVm.Result
			};

			// A null entry here stands for a setting the device does not support.
			vm.AddSettings(vm.SharpnessSettingVm, vm.NoiseReductionSettingVm);

			return vm;
		}

		internal override async Task RestoreDefaultsAsync()
		{
			// Restored one after the other, not in parallel, so device writes do not overlap.
			if (SharpnessSettingVm is not null)
			{
				await SharpnessSettingVm.RestoreDefaultsAsync();
			}

			if (NoiseReductionSettingVm is not null)
			{
				await NoiseReductionSettingVm.RestoreDefaultsAsync();
			}
		}
	}
}
