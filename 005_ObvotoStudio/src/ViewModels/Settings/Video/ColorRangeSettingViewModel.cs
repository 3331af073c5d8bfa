/*
 * Exposes a video device's color range as a selectable list and keeps that selection matched to
 * the device. The class can be created only through TryCreateAsync, which returns null when the
 * model reports no color range support and otherwise loads the current range before returning. A
 * user's selection is handled on the dispatcher, where it is written to the device only if it
 * differs from the range the device reports. On a null selection or a failed write, the selection
 * is re-read from the device.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;
using Microsoft.UI.Dispatching;
using WinRT;

namespace Obvoto.Studio.ViewModels.Settings.Video;

[GeneratedBindableCustomProperty]
internal partial class ColorRangeSettingViewModel : SettingItemViewModel
{
	[ObservableProperty]
	private EnumViewModel<EGAVDS_COLOR_RANGE>? _selectedColorRange;

	public ObservableCollection<EnumViewModel<EGAVDS_COLOR_RANGE>> ColorRanges { get; }

	private ColorRangeSettingViewModel
		(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
		: base(model, dispatcher, audioVideoState)
	{
		// Built once here; UpdateFromModelAsync matches the device's reported range against these
		// items by Value.
		ColorRanges = EnumViewModel<EGAVDS_COLOR_RANGE>.CreateCollection([EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_INVALID]);
	}

	public static async Task<ColorRangeSettingViewModel?> TryCreateAsync
		(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
	{
		if (await model.IsColorRangeSupportedAsync())
		{
			var vm = new ColorRangeSettingViewModel(model, dispatcher, audioVideoState);
			await vm.UpdateFromModelAsync();

			return vm;
		}

		return null;
	}

	internal override async Task RestoreDefaultsAsync()
	{
		// Restoring writes BYPASS and then re-reads the device, so the selection shows the range
		// the device accepted.
		await Model.SetColorRangeAsync(EGAVDS_COLOR_RANGE.EGAVDS_COLOR_RANGE_BYPASS);
		await UpdateFromModelAsync();
	}

	private async Task UpdateFromModelAsync()
	{
		var selectedColorRange = await Model.GetColorRangeAsync();
		// A device value with no matching item yields null, which clears the selection.
		var colorRangeViewModel = ColorRanges
			.FirstOrDefault(c => c.Value == selectedColorRange);

		// Sets the backing field directly, and a selection that matches what the device reports
		// is not written back to it.
		SetProperty(ref _selectedColorRange, colorRangeViewModel, nameof(SelectedColorRange));
	}

	partial void OnSelectedColorRangeChanged
		(EnumViewModel<EGAVDS_COLOR_RANGE>? oldValue, EnumViewModel<EGAVDS_COLOR_RANGE>? newValue)
	{
		_ = _dispatcher.TryEnqueue(async () =>
		{
			// A cleared selection is never written; it is refilled from the device instead.
			if (newValue is null)
			{
				await UpdateFromModelAsync();
				return;
			}

			// A selection that only mirrors the device's current range is not sent back.
			if (newValue.Value != await Model.GetColorRangeAsync())
			{
				var isSuccess = await Model.SetColorRangeAsync(newValue.Value);
				if (!isSuccess)
				{
					// On a failed write, re-reading moves the selection back to the range the
					// device still holds.
					await UpdateFromModelAsync();
				}
			}
		});
	}
}
