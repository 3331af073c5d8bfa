/*
 * Manages which EDID a video device uses. It keeps a Source list of the default EDID and custom
 * EDIDs, an on/off toggle for custom EDIDs, and a picker that loads a .bin file. TryCreateAsync
 * builds it only when EDID mode is supported, fills Source, then syncs the selection and derives
 * the toggle from it. Selection changes, toggle changes, picker results and device status events
 * are queued on the dispatcher, apply through SetEdidAsync or SetEdidModeAsync, and come back to
 * UpdateSelectedEDIDAsync, which reconciles the selection with the device. IsSelectionInProgress,
 * the pending file path and the reinitialize flag stop a read of the device from overwriting a
 * choice that is still being applied.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.DataTypes;
using Obvoto.Studio.Models.EDID;
using Obvoto.Studio.Models.VideoDevice;
using WinRT;

namespace Obvoto.Studio.ViewModels.Settings.Video;

[GeneratedBindableCustomProperty]
internal partial class CustomEDIDSettingViewModel : SettingItemViewModel
{
	[ObservableProperty]
	private IEDIDModel? _selectedEDIDModel;

	[ObservableProperty]
	private bool _isCustomEDIDEnabled;

	[ObservableProperty]
	private bool _isSelectionInProgress;

	private readonly IEDIDModelFactory _edidModelFactory;
	/// <summary>
	/// Set when an update runs before the device is initialized; OnModelStatusChanged reruns the
	/// update once the status reaches Initialized. An update that gets past that check clears it.
	/// </summary>
	private bool _restoreSelectionAfterReinitialize;
	/// <summary>
	/// File path of the EDID SetEdidAsync is writing, or empty. While a write runs,
	/// UpdateSelectedEDIDAsync selects the Source item with this path instead of reading the
	/// device.
	/// </summary>
	private string _pendingSelectedEdidFilePath = string.Empty;
	/// <summary>
	/// True only while SetCustomEDIDEnabledSilently assigns the toggle, so the change hook skips
	/// its device writes.
	/// </summary>
	private bool _isSyncingCustomEDIDEnabled;
	public ObservableCollection<IEDIDModel> Source { get; } = [];

	/// <summary>
	/// Raised by hand from the toggle and in-progress change hooks, because it derives from both.
	/// </summary>
	public bool IsEDIDPickerEnabled => IsCustomEDIDEnabled && !IsSelectionInProgress;

	public string SelectedEDIDDisplayName => SelectedEDIDModel?.Name ?? string.Empty;

	public CustomEDIDSettingViewModel
	(
		IVideoDeviceModel model,
		IDispatcherQueueWrapper dispatcher,
		IEDIDModelFactory edidModelFactory,
		IAudioVideoState audioVideoState)
		: base(model, dispatcher, audioVideoState)
	{
		_edidModelFactory = edidModelFactory;
		Model.StatusChanged += OnModelStatusChanged;

		// Items are registered with OnCustomEDIDModelDeleted, so deleting one removes it from
		// Source.
		var customEdids = edidModelFactory.GetCustomEdids(OnCustomEDIDModelDeleted);
		Source.AddRange(customEdids);
	}

	private async Task<bool> SetEdidAsync(EDIDRecord edid)
	{
		_pendingSelectedEdidFilePath = edid.FilePath;

		var currentEdid = await Model.GetEDIDAsync();
		// Paths are compared case-insensitively. An EDID that is already active counts as success
		// without a write or a change to IsSelectionInProgress.
		if (currentEdid.FilePath.Equals(edid.FilePath, StringComparison.OrdinalIgnoreCase))
		{
			_pendingSelectedEdidFilePath = string.Empty;
			return true;
		}

		IsSelectionInProgress = true;
		try
		{
			var isSuccess = await Model.SetEDIDAsync(edid);
			if (isSuccess)
			{
				// IsSelectionInProgress is still true here, so the update selects the pending
				// Source item rather than reading the device.
				await UpdateSelectedEDIDAsync();
			}

			return isSuccess;
		}
		finally
		{
			// Runs even if the write throws, so the picker is re-enabled.
			_pendingSelectedEdidFilePath = string.Empty;
			IsSelectionInProgress = false;
		}
	}

	/// <summary>
	/// Takes a picked file path. It sets no pending path, so a successful write makes the update
	/// read the selection from the device.
	/// </summary>
	private async Task<bool> SetEdidModeAsync(string record)
	{
		var currentEdid = await Model.GetEDIDAsync();
		if (currentEdid.FilePath.Equals(record, StringComparison.OrdinalIgnoreCase))
		{
			return true;
		}

		IsSelectionInProgress = true;
		try
		{
			var isSuccess = await Model.SetEDIDModeAsync(record);
			if (isSuccess)
			{
				await UpdateSelectedEDIDAsync();
			}

			return isSuccess;
		}
		finally
		{
			IsSelectionInProgress = false;
		}
	}

	internal override async Task RestoreDefaultsAsync()
	{
		var defaultEdid = await Model.GetDefaultEDIDAsync();
		// With no default EDID, the selection is only resynced and the toggle is left unchanged.
		if (defaultEdid.IsEmpty)
		{
			await UpdateSelectedEDIDAsync();
			return;
		}

		var success = await SetEdidAsync(defaultEdid);
		if (success)
		{
			// Turned off silently, because the normal off-handler would write the default EDID a
			// second time.
			SetCustomEDIDEnabledSilently(false);
		}
	}

	private async Task UpdateSelectedEDIDAsync()
	{
		if (!Model.IsInitialized)
		{
			// Reinitialization clears the current EDID pre-update. Wait for the next initialized status
			// so we can restore the newly selected EDID without overwriting the user's choice here.
			_restoreSelectionAfterReinitialize = true;
			return;
		}

		// Example: the user picks X while the device still reports the old EDID. During the write,
		// X is shown from Source.
		if (IsSelectionInProgress && !string.IsNullOrWhiteSpace(_pendingSelectedEdidFilePath))
		{
			var pendingModel = Source.FirstOrDefault(x =>
				x.Record.FilePath.Equals(_pendingSelectedEdidFilePath, StringComparison.OrdinalIgnoreCase));
			if (pendingModel is not null)
			{
				SetSelectedEDIDModel(pendingModel);
				return;
			}
		}

		_restoreSelectionAfterReinitialize = false;

		// Retrieve the current selected EDID from the device
		var currentEdid = await Model.GetEDIDAsync();
		var selected = currentEdid;

		// If no EDID is selected, return early
		if (selected.IsEmpty)
		{
			return;
		}

		// Find the EDID model in the source collection
		var edidModel = Source.FirstOrDefault(x => x.Equals(selected));

		// If not found, add it to custom EDIDs
		if (edidModel is null)
		{
			edidModel = _edidModelFactory.AddCustomEdid(selected, OnCustomEDIDModelDeleted);
			if (edidModel is not null)
			{
				Source.Add(edidModel);
			}
		}

		SetSelectedEDIDModel(edidModel);
	}

	private void SetSelectedEDIDModel(IEDIDModel? model)
	{
		// Writing the backing field avoids re-entering OnSelectedEDIDModelChanged. The display
		// name derives from the selection, so its change is raised here as well.
		SetProperty(ref _selectedEDIDModel, model, nameof(SelectedEDIDModel));
		OnPropertyChanged(nameof(SelectedEDIDDisplayName));
	}

	private void SyncIsCustomEDIDEnabledFromSelection()
	{
		// Only a non-default selection turns the toggle on; a null selection turns it off.
		var isEnabled = SelectedEDIDModel is { IsDefault: false };
		SetCustomEDIDEnabledSilently(isEnabled);
	}

	private void SetCustomEDIDEnabledSilently(bool value)
	{
		if (value == IsCustomEDIDEnabled)
		{
			return;
		}

		_isSyncingCustomEDIDEnabled = true;
		try
		{
			IsCustomEDIDEnabled = value;
		}
		finally
		{
			_isSyncingCustomEDIDEnabled = false;
		}
	}

	partial void OnSelectedEDIDModelChanged(IEDIDModel? value)
	{
		// The value is captured when the change happens and handled later on the dispatcher.
		_ = _dispatcher.TryEnqueue(async () =>
		{
			if (value is null)
			{
				// A null seen while a write runs is ignored, so a transient clear does not trigger
				// a device read.
				if (!IsSelectionInProgress)
				{
					await UpdateSelectedEDIDAsync();
				}
			}
			else
			{
				SetSelectedEDIDModel(value);
				// If the write fails, the next step restores the selection to what the device
				// holds.
				var isSuccess = await SetEdidAsync(value.Record);
				if (!isSuccess)
				{
					await UpdateSelectedEDIDAsync();
				}
			}
		});
	}

	partial void OnIsCustomEDIDEnabledChanged(bool value)
	{
		// Silent changes refresh only the picker state and never write to the device.
		if (_isSyncingCustomEDIDEnabled)
		{
			OnPropertyChanged(nameof(IsEDIDPickerEnabled));
			return;
		}

		OnPropertyChanged(nameof(IsEDIDPickerEnabled));

		if (value)
		{
			// Turning the toggle on writes nothing; it only resyncs the selection.
			_ = _dispatcher.TryEnqueue(async () => await UpdateSelectedEDIDAsync());
		}
		else
		{
			_ = _dispatcher.TryEnqueue(async () =>
			{
				// When toggled off, select the default EDID
				var defaultEdid = await Model.GetDefaultEDIDAsync();
				if (!defaultEdid.IsEmpty)
				{
					var success = await SetEdidAsync(defaultEdid);
					if (!success)
					{
						// If the default cannot be applied, the toggle is forced back on so it
						// matches the device.
						SetCustomEDIDEnabledSilently(true);
						await UpdateSelectedEDIDAsync();
					}
				}
				else
				{
					// If no default EDID is available, force the toggle back on
					SetCustomEDIDEnabledSilently(true);
					await UpdateSelectedEDIDAsync();
				}
			});
		}
	}

	partial void OnIsSelectionInProgressChanged(bool value)
	{
		OnPropertyChanged(nameof(IsEDIDPickerEnabled));
	}

	[RelayCommand]
	private async Task OpenRecordingDirectoryPicker()
	{
		var window = App.Current.MainWindow;
		if (window is null)
		{
			return;
		}

		var fileSelectedPath = await new FileOpenDialogWrapper
		{
			WindowHandle = window.Hwnd,
			FileTypes = new List<(string, string)>
			{
				(LocalizedString.Get("Custom_EDID_Selector_FileTypeDesc"), "*.bin"),
			},
		}.ShowAsync();

		// A cancelled dialog returns an empty path. A write that started while the dialog was open
		// also drops the result.
		if (string.IsNullOrWhiteSpace(fileSelectedPath) || IsSelectionInProgress)
		{
			return;
		}

		var isSuccess = await SetEdidModeAsync(fileSelectedPath);
		if (!isSuccess)
		{
			await UpdateSelectedEDIDAsync();
		}
	}

	public static async Task<CustomEDIDSettingViewModel?> TryCreateAsync
	(
		IVideoDeviceModel model,
		IDispatcherQueueWrapper dispatcher,
		IEDIDModelFactory edidModelFactory,
		IAudioVideoState audioVideoState
	)
	{
		if (await model.IsEDIDModeSupportedAsync())
		{
			var vm = new CustomEDIDSettingViewModel(model, dispatcher, edidModelFactory, audioVideoState);
			await vm.UpdateFromModelAsync();

			return vm;
		}

		return null;
	}

	private async Task UpdateFromModelAsync()
	{
		// Add default EDID if available
		var defaultEDID = await Model.GetDefaultEDIDAsync();
		// The default item is marked IsDefault, which is what SyncIsCustomEDIDEnabledFromSelection
		// checks.
		if (defaultEDID != null)
		{
			var defaultEdidModel = _edidModelFactory.New(defaultEDID, OnCustomEDIDModelDeleted, ProviderType.Obvoto);
			if (defaultEdidModel is not null)
			{
				defaultEdidModel.IsDefault = true;
				Source.Add(defaultEdidModel);
			}
		}

		// Add the device's custom EDIDs
		var customEDIDs = await Model.GetCustomEDIDListAsync();
		// WhereNotNull drops any entries the factory could not build.
		Source.AddRange(customEDIDs.Select(x => _edidModelFactory.New(x, OnCustomEDIDModelDeleted, ProviderType.Obvoto)).WhereNotNull());

		// Initialize the selection and toggle to reflect current state
		await UpdateSelectedEDIDAsync();
		// The toggle is derived only after the selection is set, because it reads
		// SelectedEDIDModel.
		SyncIsCustomEDIDEnabledFromSelection();
	}

	public override void Dispose()
	{
		// Unsubscribes from status events and disposes every model still in Source.
		Model.StatusChanged -= OnModelStatusChanged;
		foreach (var edidModel in Source)
		{
			edidModel.Dispose();
		}

		base.Dispose();
	}

	private void OnModelStatusChanged(object? sender, VideoDeviceStatus status)
	{
		// The flag is checked before queueing, then checked again inside the callback because an
		// update may clear it in between.
		if (!_restoreSelectionAfterReinitialize || status < VideoDeviceStatus.Initialized)
		{
			return;
		}

		_ = _dispatcher.TryEnqueue(async () =>
		{
			if (!_restoreSelectionAfterReinitialize)
			{
				return;
			}

			await UpdateSelectedEDIDAsync();
		});
	}

	private void OnCustomEDIDModelDeleted(IEDIDModel model)
	{
		// Removal from Source, unregistering and disposal all happen together on the dispatcher.
		_ = _dispatcher.TryEnqueue(() =>
		{
			Source.Remove(model);
			_edidModelFactory.RemoveCustomEdid(model);
			model.Dispose();
		});
	}
}
