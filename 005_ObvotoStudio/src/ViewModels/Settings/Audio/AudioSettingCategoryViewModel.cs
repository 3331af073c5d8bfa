using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Audio;

/// <summary>
/// The "Audio" tiles on the capture settings screen. The audio input selection, when the device
/// has one, is kept apart as well so the capture page can follow the selected input.
/// </summary>
internal sealed class AudioSettingCategoryViewModel : CaptureSettingCategoryViewModel
{
	public AudioSettingCategoryViewModel(IEnumerable<SettingItemViewModel> settings) : base(settings)
	{
	}

	public AudioInputSettingViewModel? AudioInputSetting { get; private set; }

	/// <summary>
	/// Replaces the tiles; the audio input setting, when given, is one of them.
	/// </summary>
	public void SetSettings(IReadOnlyList<SettingItemViewModel> settings, AudioInputSettingViewModel? audioInputSetting)
	{
		ReplaceSettings(settings);
		AudioInputSetting = audioInputSetting;
	}

	/// <summary>
	/// The audio tiles of a device: the input selection and the line-in gain, each where the device
	/// supports it.
	/// </summary>
	public static async Task<(IReadOnlyList<SettingItemViewModel> Settings, AudioInputSettingViewModel? AudioInputSetting)> CreateSettingsAsync(
		IVideoDeviceModel model,
		IDispatcherQueueWrapper dispatcher,
		IAudioVideoState audioVideoState)
	{
		var audioInputSetting = await AudioInputSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
		var audioGainSetting = await AudioGainSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
		List<SettingItemViewModel> settings = [];
		Video.VideoSettingCategoryViewModel.Add(settings, audioInputSetting);
		Video.VideoSettingCategoryViewModel.Add(settings, audioGainSetting);
		return (settings, audioInputSetting);
	}
}
