using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Records;
using Obvoto.Prompter.Rendering;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using System.Collections.ObjectModel;


namespace Obvoto.Prompter.ViewModels.Content.Script;


/// <summary>
/// ViewModel backing the Overlays tab in the Script View.
/// </summary>
public partial class OverlaysViewModel : ObservableObject, IDisposable
{
	private readonly ISettingsService _settingsService;
	private readonly string _deviceScopeKey;
	private readonly IDispatcherQueueWrapper _dispatcherQueue;
	private readonly PrompterContentController _prompterContentController;

	/// <summary>
	/// Gets the overlay position tiles selectable by the user.
	/// </summary>
	public ObservableCollection<OverlayPositionTileViewModel> Positions { get; }

	/// <summary>
	/// Gets or sets the currently selected overlay position.
	/// </summary>
	[ObservableProperty, NotifyPropertyChangedFor(nameof(SelectedLineHorizontalAlignment), nameof(SelectedLineVerticalAlignment))]
	private PrompterOverlayPosition _selectedPosition;

	/// <summary>
	/// Gets or sets a value indicating whether the overlay is visible in the prompter.
	/// </summary>
	[ObservableProperty]
	private bool _isEnabled;

	/// <summary>
	/// Gets or sets a value indicating whether the overlay timer is displayed.
	/// </summary>
	[ObservableProperty]
	private bool _showTimer;

	/// <summary>
	/// Gets or sets a value indicating whether the overlay progress indicator is displayed.
	/// </summary>
	[ObservableProperty]
	private bool _showProgress;

	/// <summary>
	/// Gets or sets a value indicating whether the script outline is displayed in the overlay.
	/// </summary>
	[ObservableProperty]
	private bool _showToc;

	/// <summary>
	/// Gets the horizontal alignment of the selection indicator line.
	/// </summary>
	public HorizontalAlignment SelectedLineHorizontalAlignment => OverlayPositionTileViewModel.ToHorizontalAlignment(SelectedPosition);

	/// <summary>
	/// Gets the vertical alignment of the selection indicator line.
	/// </summary>
	public VerticalAlignment SelectedLineVerticalAlignment => OverlayPositionTileViewModel.ToVerticalAlignment(SelectedPosition);

	/// <summary>
	/// Initializes a new instance of the <see cref="OverlaysViewModel"/> class.
	/// </summary>
	/// <param name="settingsService">Used to persist the selected overlay position.</param>
	/// <param name="deviceScopeKey">The device scope key under which the position setting is stored.</param>
	/// <param name="prompterContentController">Pushes overlay changes to the connected teleprompter.</param>
	/// <param name="dispatcherQueue">Used to dispatch commands to the teleprompter on its owning thread.</param>
	internal OverlaysViewModel(ISettingsService settingsService, string deviceScopeKey, PrompterContentController prompterContentController, IDispatcherQueueWrapper dispatcherQueue)
	{
		_settingsService = settingsService;
		_deviceScopeKey = deviceScopeKey;
		_dispatcherQueue = dispatcherQueue;
		_prompterContentController = prompterContentController;

		// One tile per enum value, in declaration order; each tile calls back into SelectPosition
		// so selection state stays owned by this view model.
		Positions = [.. Enum.GetValues<PrompterOverlayPosition>().Select(p => new OverlayPositionTileViewModel(p, SelectPosition))];

		// Load the persisted overlay settings for this device and initialize the properties
		var settings = settingsService.Get<OverlaySettings>(Settings.Overlays.Overlay.WithScope(deviceScopeKey));
		// Assigning these properties runs the generated change handlers, so each load also writes
		// the setting back and queues a command to the prompter before ApiReady has fired.
		IsEnabled = settings.IsEnabled;
		// If the stored position equals the field's default value, no change notification is
		// raised, so the matching tile is marked selected here as well.
		SelectedPosition = settings.Position;
		MarkSelectedTile(SelectedPosition);
		ShowTimer = settings.ShowTimer;
		ShowProgress = settings.ShowProgress;
		ShowToc = settings.ShowToc;

		// The prompter may connect after construction, so the full state is replayed whenever the
		// API becomes ready.
		_prompterContentController.ApiReady += OnPrompterContentControllerApiReady;
	}

	/// <summary>
	/// Handles the API being ready and forwards the current overlay state to the teleprompter.
	/// </summary>
	private void OnPrompterContentControllerApiReady(object? sender, EventArgs e) => _ = _dispatcherQueue.EnqueueAsync(async () =>
	{
		// Commands are awaited one by one so they reach the prompter in this order.
		await _prompterContentController.SetValue(PrompterScriptCommand.OverlayVisible, IsEnabled);
		await _prompterContentController.SetValue(PrompterScriptCommand.OverlayPosition, SelectedPosition);
		await _prompterContentController.SetValue(PrompterScriptCommand.OverlayElementVisible, PrompterOverlayElement.Timer, ShowTimer);
		await _prompterContentController.SetValue(PrompterScriptCommand.OverlayElementVisible, PrompterOverlayElement.Progress, ShowProgress);
		// The outline is shown only when both the outline option and the overlay itself are on;
		// disabling the overlay hides it even if ShowToc stays true.
		await _prompterContentController.SetValue(PrompterScriptCommand.OutlineVisible, ShowToc && IsEnabled);
	});

	/// <summary>
	/// Selects the given tile, updating the position and highlighting only that tile.
	/// </summary>
	/// <param name="position">The overlay position to select.</param>
	private void SelectPosition(PrompterOverlayPosition position) => SelectedPosition = position;

	/// <summary>
	/// Exactly one tile ends up selected, the one matching the position.
	/// </summary>
	private void MarkSelectedTile(PrompterOverlayPosition position)
	{
		foreach (var tile in Positions)
		{
			tile.IsSelected = (tile.Position == position);
		}
	}

	/// <summary>
	/// Resets all overlay settings to their defaults.
	/// </summary>
	[RelayCommand]
	private void RestoreDefaults()
	{
		// Each assignment below persists and pushes its own value through the change handlers, so
		// a reset sends up to five separate updates; unchanged values send nothing.
		var defaults = OverlaySettings.Default;
		IsEnabled = defaults.IsEnabled;
		SelectedPosition = defaults.Position;
		ShowTimer = defaults.ShowTimer;
		ShowProgress = defaults.ShowProgress;
		ShowToc = defaults.ShowToc;
	}

	/// <inheritdoc/>
	/// <remarks>
	/// Detaches the <see cref="PrompterContentController.ApiReady"/> handler so the controller does not keep this instance alive.
	/// </remarks>
	public void Dispose()
	{
		// Must be called when the view model is discarded; otherwise a later ApiReady would replay
		// state from a stale instance.
		_prompterContentController.ApiReady -= OnPrompterContentControllerApiReady;
	}

	/// <summary>
	/// Persists property changes and pushes them to the prompter.
	/// </summary>
	partial void OnSelectedPositionChanged(PrompterOverlayPosition value)
	{
		// Reads the stored record before writing so the other overlay fields are kept; only
		// Position is replaced.
		var settings = _settingsService.Get<OverlaySettings>(Settings.Overlays.Overlay.WithScope(_deviceScopeKey));
		_settingsService.Set(Settings.Overlays.Overlay.WithScope(_deviceScopeKey), settings with { Position = value });

		MarkSelectedTile(value);

		// The call is dispatched through the queue because the controller is driven on its owning
		// thread; the returned task is discarded, so failures are not observed here.
		_ = _dispatcherQueue.EnqueueAsync(() => _prompterContentController.SetValue(PrompterScriptCommand.OverlayPosition, value));
	}

	/// <inheritdoc cref="OnSelectedPositionChanged(PrompterOverlayPosition)"/>
	partial void OnIsEnabledChanged(bool value)
	{
		var settings = _settingsService.Get<OverlaySettings>(Settings.Overlays.Overlay.WithScope(_deviceScopeKey));
		_settingsService.Set(Settings.Overlays.Overlay.WithScope(_deviceScopeKey), settings with { IsEnabled = value });
		// Turning the overlay on or off also recomputes outline visibility, since it depends on
		// both flags.
		_ = _dispatcherQueue.EnqueueAsync(async () =>
		{
			await _prompterContentController.SetValue(PrompterScriptCommand.OverlayVisible, value);
			// Reads the current properties when the queued work runs rather than the values at the
			// time of the change.
			await _prompterContentController.SetValue(PrompterScriptCommand.OutlineVisible, ShowToc && IsEnabled);
		});
	}

	/// <inheritdoc cref="OnSelectedPositionChanged(PrompterOverlayPosition)"/>
	partial void OnShowTimerChanged(bool value)
	{
		var settings = _settingsService.Get<OverlaySettings>(Settings.Overlays.Overlay.WithScope(_deviceScopeKey));
		_settingsService.Set(Settings.Overlays.Overlay.WithScope(_deviceScopeKey), settings with { ShowTimer = value });
		_ = _dispatcherQueue.EnqueueAsync(() => _prompterContentController.SetValue(PrompterScriptCommand.OverlayElementVisible, PrompterOverlayElement.Timer, value));
	}

	/// <inheritdoc cref="OnSelectedPositionChanged(PrompterOverlayPosition)"/>
	partial void OnShowProgressChanged(bool value)
	{
		var settings = _settingsService.Get<OverlaySettings>(Settings.Overlays.Overlay.WithScope(_deviceScopeKey));
		_settingsService.Set(Settings.Overlays.Overlay.WithScope(_deviceScopeKey), settings with { ShowProgress = value });
		_ = _dispatcherQueue.EnqueueAsync(() => _prompterContentController.SetValue(PrompterScriptCommand.OverlayElementVisible, PrompterOverlayElement.Progress, value));
	}

	/// <inheritdoc cref="OnSelectedPositionChanged(PrompterOverlayPosition)"/>
	partial void OnShowTocChanged(bool value)
	{
		var settings = _settingsService.Get<OverlaySettings>(Settings.Overlays.Overlay.WithScope(_deviceScopeKey));
		_settingsService.Set(Settings.Overlays.Overlay.WithScope(_deviceScopeKey), settings with { ShowToc = value });
		// Reads the current properties when the queued work runs, so a rapid IsEnabled change in
		// between is taken into account.
		_ = _dispatcherQueue.EnqueueAsync(async () => await _prompterContentController.SetValue(PrompterScriptCommand.OutlineVisible, ShowToc && IsEnabled));
	}
}
