/*
 * Keeps the audio source picker for the current video device in step with the main view model's
 * audio device list, the per-device settings and the controller's mute state. RefreshForDevice
 * attaches the device and controller, then runs SynchronizeOptions. SynchronizeOptions reconciles
 * the option list against MainViewModel.AudioDevices, flags the resolved default, rebuilds the
 * grouped picker items and seeds the selection while _isSeeding is set, so nothing is persisted. A
 * user choice flows from SelectedGroupedOption to SelectedOption, whose handler writes the
 * device-scoped setting, forwards the device to MainViewModel and applies the microphone auto-mute
 * rule. Audio device list changes re-run synchronization through the dispatcher queue, and Dispose
 * unhooks both event subscriptions.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.UI.Dispatching;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.ViewModels.AudioDevice;
using Obvoto.Studio.Configuration;
using Obvoto.Studio.Services;
using Obvoto.Studio.ViewModels.VideoDevice;
using AppSettings = Obvoto.Studio.Configuration.Settings;

namespace Obvoto.Studio.ViewModels;

/// <summary>
/// Presentation-ready picker item for a canonical audio source option.
/// </summary>
/// <param name="option">Canonical audio source option.</param>
/// <param name="groupName">Picker group name.</param>
/// <param name="groupHeader">Picker group header for the first item in the group.</param>
/// <param name="displayName">Picker display name.</param>
internal sealed class AudioSourcePickerItem(
	AudioSourceOption option,
	string groupName,
	string? groupHeader = null,
	string? displayName = null) : IGroupableItem
{
	public AudioSourceOption Option { get; } = option;
	/// <summary>
	/// Only the default-audio entry built in RefreshGroupedOptions passes an explicit name (the
	/// video device name); every other item falls back to the resolver's picker name.
	/// </summary>
	public string DisplayName { get; } = displayName ?? AudioSourceResolver.GetPickerDisplayName(option);
	public string GroupName { get; } = groupName;
	public string? GroupHeader { get; } = groupHeader;
}

/// <summary>
/// Audio source selection backed by the shared audio source contract.
/// </summary>
internal sealed partial class AudioSourceSelectionViewModel : ObservableObject, IDisposable
{
	private readonly MainViewModel _mainViewModel;
	private readonly ISettingsService _settings;
	private readonly ILocalizationManager _localization;
	private readonly IObvotoLinkService _obvotoLinkService;
	private readonly IPackageManagerWrapper _packageManager;
	private readonly IDispatcherQueueWrapper _dispatcher;
	/// <summary>
	/// Backing list for Options, seeded with the no-audio option; SynchronizeSourceOptions adds and
	/// removes only Device-kind entries here.
	/// </summary>
	private readonly ObservableCollection<AudioSourceOption> _sourceOptions = [];
	private readonly AudioSourceOption _noAudioOption;

	private VideoDeviceViewModel? _videoDevice;
	/// <summary>
	/// True while SynchronizeOptions assigns SelectedOption itself, so OnSelectedOptionChanged
	/// neither persists nor forwards that programmatic value.
	/// </summary>
	private bool _isSeeding;
	private bool _isDisposed;
	private bool _isWaveLinkBannerDismissed;
	private AudioVideoControllerViewModel? _controller;
	/// <summary>
	/// Microphone auto-mute tracking carried between transitions; RefreshForDevice resets it when a
	/// different video device instance arrives.
	/// </summary>
	private bool _wasMicSelected;
	/// <summary>
	/// Set around the automatic mute write so OnControllerPropertyChanged does not store it as the
	/// user's microphone mute choice.
	/// </summary>
	private bool _isApplyingAutoMute;
	private bool? _preMicBaselineMuted;
	/// <summary>
	/// Last seen ParentMatchId of the video device, compared ordinally to detect a context change
	/// and passed to the microphone check.
	/// </summary>
	private string? _videoDeviceParentMatchId;

	private const string NoAudioGroupName = "NoAudio";
	private const string DefaultAudioGroupKey = "Main_AudioSource_Group_DefaultAudio";
	private const string MicrophonesGroupKey = "Main_AudioSource_Group_Microphones";
	private const string WaveLinkMixesGroupKey = "Main_AudioSource_Group_WaveLinkMixes";
	private const string WaveLinkHelpLinkName = "esthelp_get_wavelink";
	private const string WaveLinkPackageFamilyName = "Obvoto.WaveLink_g54w8ztgkx496";

	/// <summary>
	/// Initializes the audio source selection state.
	/// </summary>
	public AudioSourceSelectionViewModel(
		MainViewModel mainViewModel,
		ISettingsService settings,
		ILocalizationManager localization,
		IObvotoLinkService obvotoLinkService,
		IPackageManagerWrapper packageManager,
		IDispatcherQueueWrapper dispatcher)
	{
		_mainViewModel = mainViewModel;
		_settings = settings;
		_localization = localization;
		_obvotoLinkService = obvotoLinkService;
		_packageManager = packageManager;
		_dispatcher = dispatcher;
		_isWaveLinkBannerDismissed = _settings.Get(AppSettings.IsWaveLinkBannerDismissed);
		_noAudioOption = AudioSourceOption.CreateNone(_localization.Get("Main_AudioSource_NoAudio"));

		// Added before wrapping, so Options contains the no-audio entry from the start.
		_sourceOptions.Add(_noAudioOption);
		Options = new FilteredObservableCollection<AudioSourceOption>(_sourceOptions);

		// Unsubscribed in Dispose.
		_mainViewModel.AudioDevices.CollectionChanged += OnAudioDevicesCollectionChanged;
	}

	/// <summary>
	/// Gets the observable audio source options.
	/// </summary>
	public FilteredObservableCollection<AudioSourceOption> Options { get; }

	/// <summary>
	/// Gets a value indicating whether Obvoto Wave Link is installed.
	/// </summary>
	public bool IsWaveLinkInstalled => IsWaveLinkPackageInstalled();

	/// <summary>
	/// Gets a value indicating whether the Wave Link promotion content is expected.
	/// </summary>
	public bool IsWaveLinkPromotionVisible => !IsWaveLinkInstalled;

	/// <summary>
	/// Gets a value indicating whether the banner promotion content is visible.
	/// </summary>
	public bool IsWaveLinkBannerVisible => IsWaveLinkPromotionVisible && !_isWaveLinkBannerDismissed;

	/// <summary>
	/// Gets or sets the selected audio source option.
	/// </summary>
	[ObservableProperty]
	private AudioSourceOption? _selectedOption;

	/// <summary>
	/// Gets the observable grouped audio source items used by picker-like controls.
	/// </summary>
	public ObservableCollection<AudioSourcePickerItem> GroupedOptions { get; } = [];

	/// <summary>
	/// Gets or sets the selected grouped audio source item.
	/// </summary>
	[ObservableProperty]
	private AudioSourcePickerItem? _selectedGroupedOption;

	[RelayCommand]
	private async Task OpenWaveLinkAsync()
	{
		await _obvotoLinkService.LaunchAsync(WaveLinkHelpLinkName);
	}

	[RelayCommand]
	private void DismissWaveLinkBanner()
	{
		// Repeated dismissals neither rewrite the setting nor raise a notification.
		if (_isWaveLinkBannerDismissed)
		{
			return;
		}

		_isWaveLinkBannerDismissed = true;
		_settings.Set(AppSettings.IsWaveLinkBannerDismissed, true);
		// The banner visibility is computed on each read, so the change has to be raised by hand.
		OnPropertyChanged(nameof(IsWaveLinkBannerVisible));
	}

	private bool IsWaveLinkPackageInstalled()
	{
		return _packageManager.IsPackageInstalled(WaveLinkPackageFamilyName);
	}

	public void RefreshForDevice(VideoDeviceViewModel videoDevice, AudioVideoControllerViewModel controller)
	{
		// Compared by reference; passing the same instance again keeps the auto-mute tracking.
		var deviceChanged = !ReferenceEquals(_videoDevice, videoDevice);
		_videoDevice = videoDevice;
		// Moves the PropertyChanged subscription to the new controller so the old one no longer
		// drives mute persistence.
		if (!ReferenceEquals(_controller, controller))
		{
			if (_controller is not null)
			{
				_controller.PropertyChanged -= OnControllerPropertyChanged;
			}
			_controller = controller;
			_controller.PropertyChanged += OnControllerPropertyChanged;
		}
		if (deviceChanged)
		{
			_wasMicSelected = false;
			_preMicBaselineMuted = null;
		}
		// Forcing makes the selection re-resolve even when neither the options nor the context
		// changed.
		SynchronizeOptions(forceSelectionRefresh: true);
	}

	private void SynchronizeOptions(bool forceSelectionRefresh = false)
	{
		if (_isDisposed || _videoDevice is null)
		{
			return;
		}

		// Reset in finally, so an exception during seeding cannot leave the change handler
		// permanently suppressed.
		_isSeeding = true;
		try
		{
			var contextChanged = UpdateDeviceContext();
			var audioDevicesChanged = SynchronizeSourceOptions();

			if (contextChanged)
			{
				Options.Refresh();
			}

			// Returning here skips the grouped-selection update and auto-mute after the finally
			// block; this is the normal path for a device list event that changed nothing.
			if (!forceSelectionRefresh && !contextChanged && !audioDevicesChanged)
			{
				return;
			}

			var resolution = _mainViewModel.ResolveAudioSource(_videoDevice);
			var defaultOption = GetOption(resolution.DefaultAudioDevice);
			// With no resolved default device, GetOption yields the no-audio option, so that is
			// the entry flagged if it is in Options.
			foreach (var option in Options)
			{
				option.IsDefault = ReferenceEquals(option, defaultOption);
			}

			RefreshGroupedOptions(defaultOption);
			// Assigned while seeding, so the resolved value is not written back to settings.
			SelectedOption = GetOption(resolution.SelectedAudioDevice);
		}
		finally
		{
			_isSeeding = false;
		}

		// Run after seeding is cleared so the grouped selection and mute state follow the seeded
		// option.
		UpdateSelectedGroupedOption(SelectedOption);
		ApplyMicAutoMuteForSelection(SelectedOption);
	}

	private bool UpdateDeviceContext()
	{
		// Example: the same ParentMatchId as the previous call returns false; the first call, with
		// the field still null, returns true unless the id is also null.
		var parentMatchId = _videoDevice!.Model.Info.ParentMatchId;
		var contextChanged = !string.Equals(_videoDeviceParentMatchId, parentMatchId, System.StringComparison.Ordinal);
		_videoDeviceParentMatchId = parentMatchId;
		return contextChanged;
	}

	private bool SynchronizeSourceOptions()
	{
		// The installation state is sampled before and after so the dependent properties are
		// raised only when it flips.
		var previousWaveLinkInstalled = IsWaveLinkInstalled;
		var changed = false;
		var sourceDeviceIds = _mainViewModel.AudioDevices
			.Select(device => device.Id)
			.ToHashSet(System.StringComparer.OrdinalIgnoreCase);

		// Snapshotted with ToList because removing while enumerating the observable collection
		// would throw.
		foreach (var option in _sourceOptions
			.Where(option => option.Kind == AudioSourceKind.Device && !sourceDeviceIds.Contains(option.AudioDevice.Id))
			.ToList())
		{
			_sourceOptions.Remove(option);
			changed = true;
		}

		var existingDeviceIds = _sourceOptions
			.Where(option => option.Kind == AudioSourceKind.Device)
			.Select(option => option.AudioDevice.Id)
			.ToHashSet(System.StringComparer.OrdinalIgnoreCase);

		foreach (var device in _mainViewModel.AudioDevices)
		{
			// Add returns false for ids already present, and also for a second device with the
			// same id in AudioDevices, so only the first is added. Example: devices A and B
			// against options A and C removes C, adds B and returns true.
			if (!existingDeviceIds.Add(device.Id))
			{
				continue;
			}

			_sourceOptions.Add(new AudioSourceOption(device));
			changed = true;
		}

		if (previousWaveLinkInstalled != IsWaveLinkInstalled)
		{
			OnPropertyChanged(nameof(IsWaveLinkInstalled));
			OnPropertyChanged(nameof(IsWaveLinkPromotionVisible));
			OnPropertyChanged(nameof(IsWaveLinkBannerVisible));
		}

		return changed;
	}

	/// <summary>
	/// Builds the picker in a fixed order: no-audio, the default device under its own group, other
	/// non-mix devices as microphones, then Wave Link mixes.
	/// </summary>
	private void RefreshGroupedOptions(AudioSourceOption defaultOption)
	{
		GroupedOptions.Clear();
		// The no-audio item has no group header.
		AddGroupedOption(_noAudioOption, NoAudioGroupName);

		if (defaultOption.Kind == AudioSourceKind.Device)
		{
			var groupName = _localization.Get(DefaultAudioGroupKey);
			// The default entry is shown under the video device's name rather than the audio
			// device's.
			AddGroupedOption(defaultOption, groupName, groupName, _videoDevice!.Name);
		}

		foreach (var option in Options.Where(option => option.Kind == AudioSourceKind.Device && !ReferenceEquals(option, defaultOption) && !AudioSourceResolver.IsWaveLinkMix(option)))
		{
			var groupName = _localization.Get(MicrophonesGroupKey);
			AddGroupedOption(option, groupName, groupName);
		}

		foreach (var option in Options.Where(AudioSourceResolver.IsWaveLinkMix))
		{
			var groupName = _localization.Get(WaveLinkMixesGroupKey);
			AddGroupedOption(option, groupName, groupName);
		}
	}

	private void AddGroupedOption(AudioSourceOption option, string groupName, string? groupHeader = null, string? displayName = null)
	{
		GroupedOptions.Add(new AudioSourcePickerItem(option, groupName, groupHeader, displayName));
	}

	private AudioSourceOption ResolveDefaultDisplayOption()
	{
		return GetOption(_mainViewModel.ResolveAudioSource(_videoDevice!).DefaultAudioDevice);
	}

	/// <summary>
	/// Looks up by AudioDevice within Options; a null device or one with no matching option maps to
	/// the no-audio option.
	/// </summary>
	private AudioSourceOption GetOption(AudioDeviceViewModel? audioDevice)
	{
		return audioDevice is not null
			? Options.FirstOrDefault(option => option.AudioDevice == audioDevice) ?? _noAudioOption
			: _noAudioOption;
	}

	/// <summary>
	/// Restores the stored source and mute choices for the current video device.
	/// </summary>
	public void RestoreDefaults()
	{
		if (_isDisposed || _videoDevice is null)
		{
			return;
		}

		// Both device-scoped settings are cleared before the default is resolved.
		var setting = AppSettings.AudioSourceSelection.WithScope(_videoDevice.Id);
		_settings.Set(setting, null);
		_settings.Reset(AppSettings.MicrophonePreviewMuted.WithScope(_videoDevice.Id));

		var defaultOption = ResolveDefaultDisplayOption();
		if (ReferenceEquals(SelectedOption, defaultOption))
		{
			// Already on the default; still push it through so the parent pipeline re-seeds.
			_mainViewModel.SelectedAudioDevice = defaultOption.AudioDevice;
			// Re-applies auto-mute because the cleared mute setting may now call for a different
			// state.
			ApplyMicAutoMuteForSelection(defaultOption);
			return;
		}

		// Assigning triggers OnSelectedOptionChanged, which writes the (now-cleared) setting
		// and forwards to MainViewModel — giving a single, consistent persistence path.
		SelectedOption = defaultOption;
	}

	private void UpdateSelectedGroupedOption(AudioSourceOption? option)
	{
		// Yields null when the option has no grouped item, which clears the grouped selection.
		var groupedOption = GroupedOptions.FirstOrDefault(item => ReferenceEquals(item.Option, option));
		// Together with the reference check in OnSelectedGroupedOptionChanged, this stops the two
		// selections from re-triggering each other.
		if (!ReferenceEquals(SelectedGroupedOption, groupedOption))
		{
			SelectedGroupedOption = groupedOption;
		}
	}

	private bool IsMic(AudioSourceOption? option)
	{
		// The classification depends on _videoDeviceParentMatchId, so it follows the most recent
		// UpdateDeviceContext.
		return option is not null && AudioSourceResolver.IsMicrophone(option, _videoDeviceParentMatchId);
	}

	private void ApplyMicAutoMuteForSelection(AudioSourceOption? newOption)
	{
		if (_isDisposed || _controller is null || _videoDevice is null)
		{
			return;
		}

		var newIsMic = IsMic(newOption);
		var storedMicMuted = _settings.Get(AppSettings.MicrophonePreviewMuted.WithScope(_videoDevice.Id));

		var transition = AudioSourceResolver.ResolveMicAutoMuteTransition(
			_wasMicSelected,
			newIsMic,
			_controller.IsAudioMuted,
			storedMicMuted,
			_preMicBaselineMuted);

		var shouldApply = transition.ShouldApply;
		var desiredMuted = transition.DesiredMuted;
		// Tracking state is stored before the early return, so it stays current even when no mute
		// change is applied.
		_preMicBaselineMuted = transition.PreMicBaselineMuted;
		_wasMicSelected = transition.WasMicSelected;

		// Skips the write when the transition asks for nothing or the controller already has the
		// desired state.
		if (!shouldApply || _controller.IsAudioMuted == desiredMuted)
		{
			return;
		}

		// Any IsAudioMuted notification raised during this assignment is ignored by
		// OnControllerPropertyChanged.
		_isApplyingAutoMute = true;
		try
		{
			_controller.IsAudioMuted = desiredMuted;
		}
		finally
		{
			_isApplyingAutoMute = false;
		}
	}

	private void OnControllerPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		if (e.PropertyName != nameof(AudioVideoControllerViewModel.IsAudioMuted))
		{
			return;
		}

		if (_isDisposed || _isApplyingAutoMute || _controller is null || _videoDevice is null)
		{
			return;
		}

		var currentOption = SelectedOption;
		// Mute toggles while a non-microphone source is selected are not persisted.
		if (!IsMic(currentOption))
		{
			return;
		}

		// User toggled mute while on a mic selection: persist as the device-scoped mic muted state
		_settings.Set(AppSettings.MicrophonePreviewMuted.WithScope(_videoDevice.Id), _controller.IsAudioMuted);
	}

	private void OnAudioDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
	{
		// Deferred to the dispatcher; SynchronizeOptions checks _isDisposed because the callback
		// may run after disposal.
		_dispatcher.TryEnqueue(() => SynchronizeOptions());
	}

	/// <summary>
	/// Detaches observers and releases child collections.
	/// </summary>
	public void Dispose()
	{
		// Repeated calls do nothing.
		if (_isDisposed)
		{
			return;
		}

		_isDisposed = true;
		_mainViewModel.AudioDevices.CollectionChanged -= OnAudioDevicesCollectionChanged;
		Options.Dispose();
		if (_controller is not null)
		{
			_controller.PropertyChanged -= OnControllerPropertyChanged;
			// Cleared so any later ApplyMicAutoMuteForSelection call returns early.
			_controller = null;
		}
	}

	/// <summary>
	/// Persists canonical audio source selections and refreshes derived picker state.
	/// </summary>
	partial void OnSelectedOptionChanged(AudioSourceOption? value)
	{
		// A null value is not persisted, so clearing the selection leaves the stored choice
		// intact.
		if (_isSeeding || _isDisposed || _videoDevice is null || value is null)
		{
			return;
		}

		UpdateSelectedGroupedOption(value);

		var setting = AppSettings.AudioSourceSelection.WithScope(_videoDevice.Id);
		// A default selection is stored as null rather than its key, so the device keeps following
		// whatever default resolves later; other options store their key.
		if (value.IsDefault)
		{
			_settings.Set(setting, null);
		}
		else
		{
			_settings.Set(setting, value.Key);
		}

		_mainViewModel.SelectedAudioDevice = value.AudioDevice;
		ApplyMicAutoMuteForSelection(value);
	}

	partial void OnSelectedGroupedOptionChanged(AudioSourcePickerItem? value)
	{
		// The reference check ends the round trip when UpdateSelectedGroupedOption set this
		// property from SelectedOption.
		if (value is not null && !ReferenceEquals(SelectedOption, value.Option))
		{
			SelectedOption = value.Option;
		}
	}
}
