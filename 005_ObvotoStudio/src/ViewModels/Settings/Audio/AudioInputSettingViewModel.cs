using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;
using WinRT;

namespace Obvoto.Studio.ViewModels.Settings.Audio;

/// <summary>
/// Which audio input a capture device records: the one embedded in the video signal or its line
/// input. Shown only for devices that support the selection.
/// </summary>
[GeneratedBindableCustomProperty]
internal partial class AudioInputSettingViewModel : SettingItemViewModel
{
	[ObservableProperty]
	private EnumViewModel<EGAVDS_AUDIO_INPUT>? _selectedAudioInput;

	public ObservableCollection<EnumViewModel<EGAVDS_AUDIO_INPUT>> AudioInputs { get; }

	private AudioInputSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
		: base(model, dispatcher, audioVideoState)
	{
		AudioInputs = EnumViewModel<EGAVDS_AUDIO_INPUT>.CreateCollection();
	}

	public static async Task<AudioInputSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
	{
		// Devices without audio input selection get no setting and no audio tile.
		if (!await model.IsAudioInputSelectionSupportedAsync())
		{
			return null;
		}

		var vm = new AudioInputSettingViewModel(model, dispatcher, audioVideoState);
		await vm.UpdateFromModelAsync();
		return vm;
	}

	internal override async Task RestoreDefaultsAsync()
	{
		await Model.SetAudioInputSelectionAsync(EGAVDS_AUDIO_INPUT.EGAVDS_AUDIO_INPUT_HDMI);
		await UpdateFromModelAsync();
	}

	private async Task UpdateFromModelAsync()
	{
		var selectedAudioInput = await Model.GetAudioInputSelectionAsync();
		// The backing field is set through SetProperty, so the change handler sees the old value;
		// a null old value marks this as a mirror of the device and nothing is written back.
		SetProperty(ref _selectedAudioInput, AudioInputs.FirstOrDefault(a => a.Value == selectedAudioInput), nameof(SelectedAudioInput));
	}

	partial void OnSelectedAudioInputChanged(EnumViewModel<EGAVDS_AUDIO_INPUT>? oldValue, EnumViewModel<EGAVDS_AUDIO_INPUT>? newValue)
	{
		_ = _dispatcher.TryEnqueue(async () =>
		{
			if (newValue is null)
			{
				await UpdateFromModelAsync();
				return;
			}

			if (oldValue is not null && !await Model.SetAudioInputSelectionAsync(newValue.Value))
			{
				// A rejected write snaps the selection back to the device's input.
				await UpdateFromModelAsync();
			}
		});
	}
}
