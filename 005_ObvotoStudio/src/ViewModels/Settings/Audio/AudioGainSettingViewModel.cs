using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Audio;

/// <summary>
/// The gain of a capture device's line input, shown as a slider over the range the device
/// reports. Shown only for devices that support the control.
/// </summary>
internal partial class AudioGainSettingViewModel : SettingItemViewModel
{
	[ObservableProperty]
	public partial double AudioGain { get; set; }

	[ObservableProperty]
	public partial double MinAudioGain { get; private set; }

	[ObservableProperty]
	public partial double MaxAudioGain { get; private set; }

	[ObservableProperty]
	public partial double DefaultAudioGain { get; private set; }

	private AudioGainSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
		: base(model, dispatcher, audioVideoState)
	{
	}

	public static async Task<AudioGainSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
	{
		// Devices without line-in gain control get no gain tile.
		if (!await model.IsLineInAudioGainControlSupportedAsync())
		{
			return null;
		}

		var vm = new AudioGainSettingViewModel(model, dispatcher, audioVideoState);
		await vm.UpdateFromModelAsync();
		return vm;
	}

	internal override async Task RestoreDefaultsAsync()
	{
		await Model.SetLineInAudioGainAsync((long)DefaultAudioGain);
		await UpdateFromModelAsync();
	}

	private async Task UpdateFromModelAsync()
	{
		var (gain, min, max, defaultGain) = await Model.GetLineInAudioGainAsync();
		// Mirrors the device without writing it back.
		ApplyFromModel(() =>
		{
			MinAudioGain = min;
			MaxAudioGain = max;
			DefaultAudioGain = defaultGain;
			AudioGain = gain;
		});
	}

	partial void OnAudioGainChanged(double value)
	{
		if (IsApplyingFromModel)
		{
			return;
		}

		var gain = (long)Math.Round(value);
		_ = _dispatcher.TryEnqueue(async () =>
		{
			if (!await Model.SetLineInAudioGainAsync(gain))
			{
				// A rejected write snaps the slider back to the device's gain.
				await UpdateFromModelAsync();
			}
		});
	}
}
