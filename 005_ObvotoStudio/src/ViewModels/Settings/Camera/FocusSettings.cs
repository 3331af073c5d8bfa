namespace Obvoto.Studio.ViewModels.Settings.Camera;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Globalization;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Models.VideoDevice;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices;

#region ViewModel

/// <summary>
/// ViewModel for the focus metering mode setting.
/// </summary>
internal partial class FocusMeteringSettingViewModel : CameraOptionSettingViewModel
{
	private const CAMERA_UVC_PROPERTY_ID Property = CAMERA_UVC_PROPERTY_ID.CameraUvcIdCamFocusMeteringMode;

	protected override IReadOnlyDictionary<string, string> LabelToLocalizationKey => CameraOptionLocalizationKeys.FocusMetering;
	public override string PropertyId => "focusMetering";
	public override string LocalizationKey => "Main_DeviceSettings_CameraFocusMeteringTitle";

	public FocusMeteringSettingViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, ILocalizationManager localizationManager, IAudioVideoState? audioVideoState = null, UvcOptionList? optionList = null)
		: base(model, dispatcher, localizationManager, audioVideoState, Property, optionList)
	{
	}

	public static Task<FocusMeteringSettingViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState? audioVideoState, ILocalizationManager localizationManager) =>
		TryCreateOptionAsync(model, dispatcher, audioVideoState, localizationManager, Property, (m, d, avs, lm, optionList) => new FocusMeteringSettingViewModel(m, d, lm, avs, optionList));
}

/// <summary>
/// Discrete focus preset control.
/// </summary>
internal partial class FocusPresetsViewModel : CameraEnumSettingViewModel<CAMERA_FOCUS_PRESET>
{
	protected override CAMERA_UVC_PROPERTY_ID UvcPropertyId => CAMERA_UVC_PROPERTY_ID.CameraUvcIdCamFocusPreset;
	protected override IReadOnlyList<EnumViewModel<CAMERA_FOCUS_PRESET>> Options => FocusPresetOptions;
	protected override int SelectedOptionIndex
	{
		// Reports -1 while dirty, so no segment is shown active during an unsaved change.
		get => ActivePresetIndex;
		set => SelectedIndex = value;
	}
	protected override async Task SetSelectedIndexAsync(int index)
	{
		// Valid indexes run from 0 to FocusPresetOptions.Count - 1. -1, meaning no selection, is
		// rejected here too.
		if(index < 0 || index >= FocusPresetOptions.Count)
		{
			throw new ArgumentOutOfRangeException(nameof(index), index, "The requested camera focus preset is not supported.");
		}

		// Re-picking the selected preset with no unsaved change is a no-op. When it is dirty, the
		// recall runs again and acts as a discard.
		if(index == SelectedIndex && !IsDirty)
		{
			return;
		}

		// SelectedIndex is set only after a successful recall, so a failed write leaves the
		// selection unchanged.
		if(!await RecallPresetAsync(index))
		{
			throw new DeviceInvalidStateException("The camera focus preset could not be applied.");
		}

		SelectedIndex = index;
	}
	public override string PropertyId => "focusPreset";
	public override string LocalizationKey => "Main_DeviceSettings_CameraFocusPresetTitle";
	public override string ValuePropertyName => nameof(ActivePresetIndex);
	public ObservableCollection<EnumViewModel<CAMERA_FOCUS_PRESET>> FocusPresetOptions { get; init; }

	/// <summary>
	/// Awaited by <see cref="Save"/> before storing a preset, so that a pending
	/// manual focus write lands first. Rebound to the manual focus setting's
	/// write at creation; the default waits on nothing.
	/// </summary>
	internal Func<Task> WhenFocusWrittenAsync { get; set; } = () => Task.CompletedTask;

	private FocusPresetsViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, CAMERA_UVC_PROPERTY focusProperty, IAudioVideoState? audioVideoState = null) : base(model, dispatcher, audioVideoState)
	{
		ApplyDeviceEnabled(focusProperty.isEnabled);
		FocusPresetOptions = EnumViewModel<CAMERA_FOCUS_PRESET>.CreateCollection(
		[
			CAMERA_FOCUS_PRESET.CameraPresetDiscrete
		]);
	}

	/// <summary>
	/// Create a FocusPresetsViewModel, or <c>null</c> when the camera does not
	/// expose the discrete focus-preset control.
	/// </summary>
	/// <param name="model">The video device model.</param>
	/// <param name="dispatcher">The dispatcher queue.</param>
	/// <param name="audioVideoState">The AV state.</param>
	public static async Task<FocusPresetsViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState)
	{
		var focusProperty = await model.Camera_GetUVCPropertyAsync(CAMERA_UVC_PROPERTY_ID.CameraUvcIdCamFocusPreset);
		if(focusProperty == null || !focusProperty.isSupported)
		{
			return null;
		}

		return new FocusPresetsViewModel(model, dispatcher, focusProperty, audioVideoState);
	}

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(SelectedSegmentIndex))]
	[NotifyPropertyChangedFor(nameof(ActivePresetIndex))]
	[NotifyPropertyChangedFor(nameof(IsNearDirty))]
	[NotifyPropertyChangedFor(nameof(IsMidDirty))]
	[NotifyPropertyChangedFor(nameof(IsFarDirty))]
	[NotifyCanExecuteChangedFor(nameof(SaveCommand))]
	[NotifyCanExecuteChangedFor(nameof(DiscardCommand))]
	public partial int SelectedIndex { get; set; } = -1;

	/// <summary>
	/// Visual selection for the preset segmented control. Assigning a preset
	/// index selects it at once and recalls it on the device; when the recall
	/// fails, the previous selection and dirty state are restored.
	/// </summary>
	public int SelectedSegmentIndex
	{
		get => SelectedIndex;
		set
		{
			if(value < 0 || value >= FocusPresetOptions.Count || value == SelectedIndex)
			{
				return;
			}

			var oldIndex = SelectedIndex;
			var wasDirty = IsDirty;
			// Cleared before the selection changes, so ActivePresetIndex moves straight to the new
			// preset instead of passing through -1.
			IsDirty = false;
			SelectedIndex = value;
			// Fire-and-forget: the selection shows at once and the recall runs in the background.
			// A failure is handled by SelectPresetAsync, not by this setter.
			_ = SelectPresetAsync(oldIndex, wasDirty, value);
		}
	}

	[ObservableProperty]
	[NotifyPropertyChangedFor(nameof(ActivePresetIndex))]
	[NotifyPropertyChangedFor(nameof(IsNearDirty))]
	[NotifyPropertyChangedFor(nameof(IsMidDirty))]
	[NotifyPropertyChangedFor(nameof(IsFarDirty))]
	[NotifyCanExecuteChangedFor(nameof(SaveCommand))]
	[NotifyCanExecuteChangedFor(nameof(DiscardCommand))]
	public partial bool IsDirty { get; private set; }

	// While dirty no preset is active; the selected preset's row shows the
	// unsaved change until Save or Discard.
	public bool IsNearDirty => IsDirty && SelectedIndex == 0;
	public bool IsMidDirty => IsDirty && SelectedIndex == 1;
	public bool IsFarDirty => IsDirty && SelectedIndex == 2;
	public int ActivePresetIndex => IsDirty ? -1 : SelectedIndex;

	/// <summary>
	/// Applies a fresh device read of the preset: selects the device's preset
	/// and clears the dirty state when it is in the preset table, otherwise
	/// marks the current selection as changed.
	/// </summary>
	/// <param name="preset">The UVC value currently reported by the device.</param>
	internal void ApplyDeviceMatch(CAMERA_FOCUS_PRESET preset)
	{
		// The preset's enum value is used directly as its index in FocusPresetOptions, so the
		// table order must match the enum values.
		var index = (int)preset;
		if(index >= 0 && index < FocusPresetOptions.Count)
		{
			SelectedIndex = index;
			IsDirty = false;
		}
		else
		{
			// Device focus left the preset table: mark the selected preset as changed.
			IsDirty = SelectedIndex >= 0;
		}
	}

	private async Task SelectPresetAsync(int oldIndex, bool wasDirty, int newIndex)
	{
		// Roll back only if the selection is still the one this call made. A later pick or device
		// match that changed it in the meantime is left alone.
		if(!await RecallPresetAsync(newIndex) && SelectedIndex == newIndex)
		{
			SelectedIndex = oldIndex;
			IsDirty = wasDirty;
		}
	}

	private async Task<bool> RecallPresetAsync(int index)
    {
        var preset = FocusPresetOptions[index].Value;
        var ok = await Model.Camera_SetFocusPresetAsync(preset);
        LogCameraSettingWrite("FocusPreset", preset, ok);
        if(ok)
        {
            IsDirty = false;
        }
        return ok;
    }

	/// <summary>
	/// Save and Discard need an unsaved change on a preset that is within range, since both index
	/// FocusPresetOptions with SelectedIndex.
	/// </summary>
	private bool CanSaveOrDiscard() => IsDirty && SelectedIndex >= 0 && SelectedIndex < FocusPresetOptions.Count;

	[RelayCommand(CanExecute = nameof(CanSaveOrDiscard))]
	private async Task Save()
	{
		// Read before awaiting, so the preset that gets stored is the one selected when Save was
		// invoked.
		var preset = FocusPresetOptions[SelectedIndex].Value;
		// Let a pending manual focus write land first, so the preset stores
		// the current focus.
		await WhenFocusWrittenAsync();
		// The dirty state stays set if the save fails, so Save and Discard stay available.
		var ok = await Model.Camera_SaveFocusPresetAsync(preset);
		LogCameraSettingWrite("SaveFocusPreset", preset, ok);
		if(ok)
		{
			IsDirty = false;
		}
	}

	[RelayCommand(CanExecute = nameof(CanSaveOrDiscard))]
	private Task Discard()
	{
		// Recalling the stored preset overwrites the manual change. RecallPresetAsync clears the
		// dirty state only on success.
		return RecallPresetAsync(SelectedIndex);
	}

	protected override async Task RefreshFromDeviceAsync()
	{
		var property = await Model.Camera_GetUVCPropertyAsync(UvcPropertyId);
		if(property != null)
		{
			ApplyDeviceEnabled(property.isEnabled);
		}
	}

	/// <summary>
	/// Presets hold user-saved positions and have no default. CanRestoreDefaults is false to match.
	/// </summary>
	internal override Task RestoreDefaultsAsync() => Task.CompletedTask;

	internal override bool CanRestoreDefaults => false;
}

/// <summary>
/// Camera focus-related settings (autofocus, focus lock, metering).
/// </summary>
internal partial class FocusSettingGroupViewModel : CameraSettingGroupViewModel
{
	public FocusSettingGroupViewModel(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, ISettingsService settingsService, ILocalizationManager localizationManager, IAudioVideoState? audioVideoState = null)
		: base(model, dispatcher, "Focus", settingsService, audioVideoState)
	{
	}

	public AutoFocusSettingViewModel? AutoFocusSettingVm { get; private set; }
	public AutoFocusLockSettingViewModel? AutoFocusLockSettingVm { get; private set; }
	public ManualFocusSettingViewModel? ManualFocusSettingVm { get; private set; }
	public FocusMeteringSettingViewModel? FocusMeteringSettingVm { get; private set; }
	public FocusPresetsViewModel? FocusPresetsVm { get; private set; }

	/// <summary>
	/// Monotonic stamp for the async focus→preset match (see
	/// <see cref="UpdateSelectedIndexFromFocusAsync"/>).
	/// </summary>
	private int _presetMatchGeneration;

	/// <summary>
	/// Create the focus setting group, or <c>null</c> when the camera has no
	/// manual focus control.
	/// </summary>
	/// <param name="model">The video device model.</param>
	/// <param name="dispatcher">The dispatcher queue.</param>
	/// <param name="audioVideoState">The AV state.</param>
	/// <param name="settingsService">Settings service for persistence.</param>
	/// <param name="localizationManager">The localization manager.</param>
	/// <param name="regionalSettings">Regional settings for the manual focus control.</param>
	/// <returns>
	/// The new group, or <c>null</c>.
	/// </returns>
	public static async Task<FocusSettingGroupViewModel?> TryCreateAsync(IVideoDeviceModel model, IDispatcherQueueWrapper dispatcher, IAudioVideoState audioVideoState, ISettingsService settingsService, ILocalizationManager localizationManager, IRegionalSettingsProvider regionalSettings)
	{
		// Manual focus is required. Without it the group is not created, even if the other focus
		// controls exist.
		var manualFocusSettingVm = await ManualFocusSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState, regionalSettings);
		if(manualFocusSettingVm == null)
		{
			return null;
		}
		var autoFocusLockSettingVm = await AutoFocusLockSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
		var autoFocusSettingVm = await AutoFocusSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState);
		var focusMeteringSettingVm = await FocusMeteringSettingViewModel.TryCreateAsync(model, dispatcher, audioVideoState, localizationManager);
		var focusPresetsVm = await FocusPresetsViewModel.TryCreateAsync(model, dispatcher, audioVideoState);

		var focusSettingGroupVm = new FocusSettingGroupViewModel(model, dispatcher, settingsService, localizationManager, audioVideoState)
		{
			AutoFocusSettingVm = autoFocusSettingVm,
			AutoFocusLockSettingVm = autoFocusLockSettingVm,
			ManualFocusSettingVm = manualFocusSettingVm,
			FocusMeteringSettingVm = focusMeteringSettingVm,
			FocusPresetsVm = focusPresetsVm,
		};

		if (focusSettingGroupVm.AutoFocusSettingVm != null)
		{
			// Auto-focus gets the lock setting so it can act on the lock.
			focusSettingGroupVm.AutoFocusSettingVm.AutoLockSettingVm = focusSettingGroupVm.AutoFocusLockSettingVm;
		}

		focusSettingGroupVm.AddSettings(
			focusSettingGroupVm.AutoFocusSettingVm,
			focusSettingGroupVm.AutoFocusLockSettingVm,
			focusSettingGroupVm.FocusMeteringSettingVm,
			focusSettingGroupVm.FocusPresetsVm,
			focusSettingGroupVm.ManualFocusSettingVm);

		if (focusSettingGroupVm.AutoFocusLockSettingVm != null)
		{
			// The lock is reached through the group's HasLock and IsLocked instead of its own row.
			focusSettingGroupVm.AutoFocusLockSettingVm.IsShown = false;
		}
		focusSettingGroupVm.SubscribeToAutoFocusEnabledSources();
		if (focusSettingGroupVm.ManualFocusSettingVm != null)
		{
			focusSettingGroupVm.ManualFocusSettingVm.PropertyChanged += focusSettingGroupVm.OnManualFocusPropertyChanged;
			// Saving a preset waits for the manual focus control's pending write.
			if (focusSettingGroupVm.FocusPresetsVm != null)
			{
				// Rebinds the default no-op wait, so Save stores the focus after the slider's last
				// write.
				focusSettingGroupVm.FocusPresetsVm.WhenFocusWrittenAsync = focusSettingGroupVm.ManualFocusSettingVm.WhenValueWrittenAsync;
			}
		}
		// Applies the shown and enabled states once at startup. After this, the PropertyChanged
		// handlers keep them current.
		focusSettingGroupVm.UpdateEnabledStates();
		// Awaited so the group is returned with the selection already matching the camera's
		// current focus.
		await focusSettingGroupVm.UpdateSelectedIndexFromFocusAsync();

		return focusSettingGroupVm;
	}

	// Lock only applies under auto-focus; these expose the lock and refocus
	// controls on the group.
	public bool HasLock => AutoFocusLockSettingVm != null;
	public bool IsLockEnabled => AutoFocusLockSettingVm?.IsEnabled ?? false;
	public bool IsLocked
	{
		get => AutoFocusLockSettingVm?.IsAutoLockOn ?? false;
		set
		{
			if (AutoFocusLockSettingVm != null)
			{
				AutoFocusLockSettingVm.IsAutoLockOn = value;
			}
		}
	}
	public bool HasRefocus => AutoFocusSettingVm?.SupportsOneTimeAutoFocus ?? false;
	public ICommand? RefocusCommand => AutoFocusSettingVm?.TriggerOneTimeAutoFocusCommand;

	private void SubscribeToAutoFocusEnabledSources()
	{
		if (AutoFocusSettingVm is not null)
		{
			AutoFocusSettingVm.PropertyChanged += OnAutoFocusPropertyChanged;
		}
		if (AutoFocusLockSettingVm is not null)
		{
			AutoFocusLockSettingVm.PropertyChanged += OnAutoFocusLockPropertyChanged;
		}
	}

	private void OnAutoFocusPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(AutoFocusSettingViewModel.IsOn))
		{
			UpdateEnabledStates();
		}
	}

	private void OnAutoFocusLockPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			case nameof(AutoFocusLockSettingViewModel.IsAutoLockOn):
				// The lock state affects metering visibility, so both the group's notification and
				// the enabled states need updating.
				OnPropertyChanged(nameof(IsLocked));
				UpdateEnabledStates();
				break;
			case nameof(AutoFocusLockSettingViewModel.IsEnabled):
				OnPropertyChanged(nameof(IsLockEnabled));
				break;
		}
	}

	private void OnManualFocusPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (e.PropertyName == nameof(ManualFocusSettingViewModel.SliderValue))
		{
			// Match the new focus against the presets.
			_ = UpdateSelectedIndexFromFocusAsync();
		}
	}


	private async Task UpdateSelectedIndexFromFocusAsync()
	{
		if (FocusPresetsVm == null)
		{
			return;
		}
		// Stamped so that only the newest of overlapping reads applies its match.
		var generation = ++_presetMatchGeneration;
		if (ManualFocusSettingVm != null)
		{
			// Wait for the manual focus control's pending device write first.
			await ManualFocusSettingVm.WhenValueWrittenAsync();
		}
		var presetIndex = await Model.Camera_GetFocusPresetIndexFromDeviceAsync();
		// Skip when the device reported no preset or a newer read has started.
		if (presetIndex is not { } index || generation != _presetMatchGeneration)
		{
			return;
		}
		FocusPresetsVm.ApplyDeviceMatch(index);
	}

	private void UpdateEnabledStates()
	{
		var autoFocusIsOn = AutoFocusSettingVm?.IsOn ?? false;
		var autoLockIsOn = AutoFocusLockSettingVm?.IsAutoLockOn ?? false;
		if (ManualFocusSettingVm != null)
		{
			// Manual focus and presets apply only while auto-focus is off. Metering applies only
			// under auto-focus without the lock.
			ManualFocusSettingVm.IsShown = !autoFocusIsOn;
		}
		if (AutoFocusLockSettingVm != null)
		{
			AutoFocusLockSettingVm.ApplyContextEnabled(autoFocusIsOn);
		}
		if (FocusMeteringSettingVm != null)
		{
			FocusMeteringSettingVm.IsShown = autoFocusIsOn && !autoLockIsOn;
		}
		if (FocusPresetsVm != null)
		{
			FocusPresetsVm.IsShown = !autoFocusIsOn;
		}
	}

	internal override async Task RestoreDefaultsAsync()
	{
		if (AutoFocusLockSettingVm != null)
		{
			// The lock is cleared before the auto-focus mode changes.
			await AutoFocusLockSettingVm.ClearLockAsync();
		}
		if (AutoFocusSettingVm != null)
		{
			// When the camera reports no default, the current auto-focus state is kept as the
			// target.
			var target = await AutoFocusSettingVm.GetDefaultIsOnAsync() ?? AutoFocusSettingVm.IsOn;
			// Toggle away from the target first when already there, so the next
			// SetAutoAsync(target) is a real change the device applies. Example: default on and
			// currently on, so go off, restore manual defaults, then back on.
			if (AutoFocusSettingVm.IsOn == target)
			{
				await AutoFocusSettingVm.SetAutoAsync(!target);
			}
			// Controls only take effect in their own mode, so manual focus defaults are restored
			// while auto-focus is off and metering defaults while it is on. The mode that ends up
			// active is restored last.
			await RestoreGatedDefaultsAsync(!target);
			await AutoFocusSettingVm.SetAutoAsync(target);
			await RestoreGatedDefaultsAsync(target);
		}
		else
		{
			await RestoreGatedDefaultsAsync(false);
			await RestoreGatedDefaultsAsync(true);
		}
		UpdateEnabledStates();
	}

	private async Task RestoreGatedDefaultsAsync(bool autoOn)
	{
		if (autoOn)
		{
			if (FocusMeteringSettingVm != null)
			{
				await FocusMeteringSettingVm.RestoreDefaultsAsync();
			}
			return;
		}
		if (ManualFocusSettingVm != null)
		{
			await ManualFocusSettingVm.RestoreDefaultsAsync();
		}
	}

	/// <summary>
	/// Detaches the handlers added in TryCreateAsync, so the child view models no longer call into
	/// this group.
	/// </summary>
	public override void Dispose()
	{
		if (AutoFocusSettingVm is not null)
		{
			AutoFocusSettingVm.PropertyChanged -= OnAutoFocusPropertyChanged;
		}
		if (AutoFocusLockSettingVm is not null)
		{
			AutoFocusLockSettingVm.PropertyChanged -= OnAutoFocusLockPropertyChanged;
		}
		if (ManualFocusSettingVm is not null)
		{
			ManualFocusSettingVm.PropertyChanged -= OnManualFocusPropertyChanged;
		}
		base.Dispose();
	}
}

#endregion
