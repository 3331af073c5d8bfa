/*
 * Holds the capture settings of one device for display, grouped into video, picture and optional
 * audio categories. Each category owns a list of setting items and exposes a filtered view of the
 * items whose IsShown is true. DeviceSettingCategoryViewModel wraps each category in a section
 * view model. It exposes a second filtered view holding the sections whose IsVisible is true.
 * Callers push new item lists through SetVideoSettings, SetPictureSettings and SetAudioSettings,
 * and each call replaces the items and recomputes visibility and dividers. A section's expanded
 * state is saved through SectionExpansionStore, keyed by a per-device scope and the section kind.
 */
using System.Collections.ObjectModel;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.Studio.Common.Ui;
using Obvoto.Studio.ViewModels.Settings.Audio;
using Obvoto.Studio.ViewModels.Settings.Camera;
using Obvoto.Studio.ViewModels.Settings.Picture;
using Obvoto.Studio.ViewModels.Settings.Video;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;

namespace Obvoto.Studio.ViewModels.Settings;

/// <summary>
/// Shared base class for capture setting category view models that provides common property and collection management.
/// </summary>
internal abstract partial class CaptureSettingCategoryViewModel : ObservableObject, IDisposable
{
	/// <summary>
	/// Source list for both views: Settings holds only the items that pass the IsShown filter,
	/// while AllSettings returns every item, hidden ones included.
	/// </summary>
	protected readonly ObservableCollection<SettingItemViewModel> _settings = [];

	[ObservableProperty]
	public partial bool IsLoading { get; set; }

	/// <summary>
	/// Gets the filtered collection of settings that are currently visible.
	/// </summary>
	public FilteredObservableCollection<SettingItemViewModel> Settings { get; }

	internal IReadOnlyList<SettingItemViewModel> AllSettings => _settings;

	protected CaptureSettingCategoryViewModel()
	{
		Settings = new FilteredObservableCollection<SettingItemViewModel>(_settings, setting => setting.IsShown);
		// IsShown is registered as the observed property, so the filter is tied to the same
		// property its predicate reads.
		Settings.SetObservedProperties(nameof(SettingItemViewModel.IsShown));
	}

	protected CaptureSettingCategoryViewModel(IEnumerable<SettingItemViewModel> settings) : this()
	{
		foreach (SettingItemViewModel setting in settings)
			_settings.Add(setting);
	}

	/// <summary>
	/// The category owns its items: the old ones are disposed before the new ones are added, and
	/// disposal unhooks their camera property handlers.
	/// </summary>
	internal void ReplaceSettings(IEnumerable<SettingItemViewModel> settings)
	{
		foreach (SettingItemViewModel setting in _settings)
			setting.Dispose();

		_settings.Clear();

		foreach (SettingItemViewModel setting in settings)
			_settings.Add(setting);
	}

	/// <summary>
	/// Items are restored one after another in list order, hidden ones included; an exception from
	/// one item stops the items after it.
	/// </summary>
	internal virtual async Task RestoreDefaultsAsync()
	{
		foreach (SettingItemViewModel setting in _settings)
			await setting.RestoreDefaultsAsync();
	}

	#region IDisposable

	protected bool _disposedValue;

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// _disposedValue makes a second call do nothing, so the items and the filtered view are
	/// disposed only once.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (!_disposedValue)
		{
			if (disposing)
			{
				foreach (SettingItemViewModel setting in _settings)
					setting.Dispose();
				Settings.Dispose();
			}

			_disposedValue = true;
		}
	}

	#endregion
}

/// <summary>
/// Describes a page-level settings section with contextual restore actions.
/// </summary>
internal sealed partial class CaptureSettingSectionViewModel(
	CaptureSettingSectionKind kind,
	FilteredObservableCollection<SettingItemViewModel> settings,
	bool isExpandable,
	bool isVisible,
	ISettingsService settingsService,
	string persistenceScope,
	bool showDivider = false,
	IRelayCommand? restoreDefaultsCommand = null)
	: ObservableObject, IExpandable
{
	private readonly ISettingsService _settingsService = settingsService;
	private readonly string _persistenceScope = persistenceScope;
	private readonly string _sectionKey = kind.ToString();
	/// <summary>
	/// The stored value defaults to true, and a non-expandable section always starts expanded; for
	/// example, a stored false with isExpandable false gives false || true, which is true.
	/// </summary>
	private bool _isExpanded = SectionExpansionStore.Get(settingsService, persistenceScope, kind.ToString(), defaultValue: true) || !isExpandable;

	public CaptureSettingSectionKind Kind { get; } = kind;

	public FilteredObservableCollection<SettingItemViewModel> Settings { get; } = settings;

	public bool IsExpandable { get; } = isExpandable;

	[ObservableProperty]
	public partial bool IsVisible { get; set; } = isVisible;

	[ObservableProperty]
	public partial bool ShowDivider { get; set; } = showDivider;

	/// <summary>
	/// For Kind Video this yields "DeviceSettingsSection_Video".
	/// </summary>
	public string AutomationIdPrefix => $"DeviceSettingsSection_{Kind}";

	public IRelayCommand? RestoreDefaultsCommand { get; } = restoreDefaultsCommand;

	public bool HasRestoreDefaults => RestoreDefaultsCommand is not null;

	public bool IsExpanded
	{
		get => _isExpanded;
		set
		{
			// A collapse request on a non-expandable section is refused, and raising
			// PropertyChanged without a change lets a bound control read back true.
			if (!IsExpandable && !value)
			{
				OnPropertyChanged(nameof(IsExpanded));
				return;
			}

			// SetProperty returns false when the value is unchanged, so the store is written only
			// on a real change.
			if (!SetProperty(ref _isExpanded, value))
				return;

			SectionExpansionStore.Set(_settingsService, _persistenceScope, _sectionKey, value);
		}
	}
}

/// <summary>
/// Groups all settings for a specific capture device into typed sections for the UI.
/// </summary>
internal sealed partial class DeviceSettingCategoryViewModel : CaptureSettingCategoryViewModel
{
	private readonly CaptureSettingSectionViewModel _videoSection;
	private readonly CaptureSettingSectionViewModel _pictureSection;
	private readonly CaptureSettingSectionViewModel? _audioSection;

	public DeviceSettingCategoryViewModel(
		bool supportsAudioSettings,
		ISettingsService settingsService,
		string deviceId)
	{
		// For deviceId "abc" the scope is "Device.abc", so expansion state is kept separately for
		// each device.
		string persistenceScope = $"Device.{deviceId}";
		// The categories start empty and are filled later by the Set*Settings methods.
		VideoCategory = new VideoSettingCategoryViewModel([]);
		PictureCategory = new PictureSettingCategoryViewModel([]);
		AudioCategory = supportsAudioSettings ? new AudioSettingCategoryViewModel([]) : null;

		// Sections start hidden and become visible only once their category receives at least one
		// setting.
		_videoSection = new CaptureSettingSectionViewModel(
			CaptureSettingSectionKind.Video,
			VideoCategory.Settings,
			isExpandable: true,
			isVisible: false,
			settingsService,
			persistenceScope,
			restoreDefaultsCommand: RestoreVideoDefaultsCommand);
		_pictureSection = new CaptureSettingSectionViewModel(
			CaptureSettingSectionKind.Picture,
			PictureCategory.Settings,
			isExpandable: true,
			isVisible: false,
			settingsService,
			persistenceScope,
			restoreDefaultsCommand: RestorePictureDefaultsCommand);

		// The order of this list, video, picture and then audio, is the order
		// UpdateSectionDividerVisibility walks.
		List<CaptureSettingSectionViewModel> sections =
		[
			_videoSection,
			_pictureSection
		];

		if (AudioCategory is not null)
		{
			_audioSection = new CaptureSettingSectionViewModel(
				CaptureSettingSectionKind.Audio,
				AudioCategory.Settings,
				isExpandable: true,
				isVisible: false,
				settingsService,
				persistenceScope,
				restoreDefaultsCommand: RestoreAudioDefaultsCommand);
			sections.Add(_audioSection);
		}

		Sections = sections;
		// Sections is fixed after construction; the filtered view wraps a copy of it and only
		// reacts to IsVisible.
		VisibleSections = new FilteredObservableCollection<CaptureSettingSectionViewModel>(new ObservableCollection<CaptureSettingSectionViewModel>(sections), section => section.IsVisible);
		VisibleSections.SetObservedProperties(nameof(CaptureSettingSectionViewModel.IsVisible));
	}

	[ObservableProperty]
	public partial bool IsCameraDevice { get; private set; }

	public VideoSettingCategoryViewModel VideoCategory { get; }

	[ObservableProperty]
	public partial SaveSettingsViewModel? SaveSettingsVm { get; private set; }

	public PictureSettingCategoryViewModel PictureCategory { get; }

	public AudioSettingCategoryViewModel? AudioCategory { get; }

	public IReadOnlyList<CaptureSettingSectionViewModel> Sections { get; }

	public FilteredObservableCollection<CaptureSettingSectionViewModel> VisibleSections { get; }

	[RelayCommand]
	private async Task RestoreVideoDefaults()
	{
		await VideoCategory.RestoreDefaultsAsync();
	}

	[RelayCommand]
	private async Task RestorePictureDefaults()
	{
		await PictureCategory.RestoreDefaultsAsync();
	}

	[RelayCommand]
	private async Task RestoreAudioDefaults()
	{
		// This command exists even without audio support, but it is only passed to the audio
		// section, which exists only when AudioCategory does.
		if (AudioCategory is not null)
			await AudioCategory.RestoreDefaultsAsync();
	}

	/// <summary>
	/// The first SaveSettingsViewModel in the list is taken out and exposed separately, and any
	/// earlier one is disposed. For a camera device the video section stays hidden even when it has
	/// settings.
	/// </summary>
	public void SetVideoSettings(IReadOnlyList<SettingItemViewModel> settings)
	{
		SaveSettingsVm?.Dispose();
		SaveSettingsVm = settings.OfType<SaveSettingsViewModel>().FirstOrDefault();
		if (SaveSettingsVm is not null)
			settings = [.. settings.Where(setting => setting is not SaveSettingsViewModel)];

		// The filtered list with the save item removed is what the category receives.
		VideoCategory.ReplaceSettings(settings);
		// IsCameraDevice is read here, so SetCameraDevice has to run before this call to take
		// effect.
		_videoSection.IsVisible = !IsCameraDevice && settings.Count > 0;
		UpdateSettingDividerVisibility();
		UpdateSectionDividerVisibility();
	}

	public void SetPictureSettings(IReadOnlyList<SettingItemViewModel> settings)
	{
		PictureCategory.ReplaceSettings(settings);
		_pictureSection.IsVisible = settings.Count > 0;
		UpdateSectionDividerVisibility();
	}

	internal void SetCameraDevice(bool isCameraDevice)
	{
		IsCameraDevice = isCameraDevice;
	}

	public void SetAudioSettings(IReadOnlyList<SettingItemViewModel> settings, AudioInputSettingViewModel? audioInputSetting)
	{
		if (AudioCategory is null)
			return;

		AudioCategory.SetSettings(settings, audioInputSetting);
		// _audioSection is assigned in the constructor whenever AudioCategory is, so the null
		// check above covers it.
		_audioSection!.IsVisible = settings.Count > 0;
		UpdateSectionDividerVisibility();
	}

	public void ClearAudioSettings()
	{
		// An empty list hides the audio section and recomputes the dividers.
		SetAudioSettings([], null);
	}

	/// <summary>
	/// These objects are created by this class, so they are disposed here before the base class
	/// disposes its own item list.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			VideoCategory.Dispose();
			PictureCategory.Dispose();
			VisibleSections.Dispose();
			AudioCategory?.Dispose();
			SaveSettingsVm?.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Only the shown video items are walked, and the first one gets no divider; for three shown
	/// items the values are false, true, true.
	/// </summary>
	private void UpdateSettingDividerVisibility()
	{
		bool isFirst = true;
		foreach (SettingItemViewModel setting in VideoCategory.Settings)
		{
			setting.ShowDivider = !isFirst;
			isFirst = false;
		}
	}

	/// <summary>
	/// Each section shows a divider when an earlier section is visible. On a camera device that has
	/// video settings, the walk starts true, so even the first section gets one. For example, on a
	/// non-camera device with video hidden and picture and audio visible, the values are false,
	/// false and true.
	/// </summary>
	private void UpdateSectionDividerVisibility()
	{
		bool hasPreviousVisibleSection = IsCameraDevice && VideoCategory.Settings.Count > 0;
		foreach (CaptureSettingSectionViewModel section in Sections)
		{
			section.ShowDivider = hasPreviousVisibleSection;
			hasPreviousVisibleSection |= section.IsVisible;
		}
	}
}
