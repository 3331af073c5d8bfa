/*
 * Presents the audio mixer as a table of output mixes (columns) and input channels (rows), held in
 * two observable lists that are filled from the mixer in a stored order and kept in step with
 * mixer, device, capacity and app events. Most of those events are queued onto the dispatcher, so
 * the bound lists only change on the UI thread. Any change to either list refreshes the
 * add-capacity flags and saves the order back through the sorting helper. Commands add and delete
 * channels and mixes and check capacity and the mixer-disabled state. The pickers get descriptions
 * of what can still be added: a soundboard input, hardware, apps, Wave Cast streams and fake apps.
 * Dispose sets a flag that every queued handler checks, and it detaches all subscriptions.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.ProcessIcons;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.DataTypes.Exceptions;
using Obvoto.WaveLink.DataTypes.Exceptions.MixingTableExceptions;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.Onboarding;
using Obvoto.WaveLink.ViewModels.WaveCast;
using CommunityToolkit.WinUI.Collections;
using Obvoto.BaseClasses.WinUI.Services;
using Microsoft.UI.Dispatching;
using System.Runtime.InteropServices;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public sealed partial class MixingTableViewModel : ObservableObject, IMixingTableViewModel, IAsyncInputAggregator, IDisposable
{
	/// <summary>
	/// While true, OnAudioMixCollectionChanged drops every mixer event, reloads included, so the
	/// table stops following the mixer until it is reloaded.
	/// </summary>
	internal bool SuppressAudioMixCollectionUpdates { get; set; }

	/// <summary>
	/// CanDeleteOutputMix needs more mixes than this, so with one mix left (1 &gt; 1 is false) the
	/// last mix cannot be deleted.
	/// </summary>
	private const int MinOutputMixes = 1;
	/// <summary>
	/// CanDeleteInputChannel needs more channels than this, so a channel can be deleted while at
	/// least one is listed.
	/// </summary>
	private const int MinInputChannels = 0;
	private const int MaxInputChannels = 12;

	/// <summary>
	/// Builds channel views, both for inputs the mixer already has and for new inputs it asks the
	/// mixer to create; every call is given OutputMixList so the channel can reach each mix.
	/// </summary>
	private readonly IMixingTableInputChannelViewModelFactory
		_mixingTableInputChannelViewModelFactory;

	/// <summary>
	/// Builds mix views for existing or new mixes; every call is given InputChannelList.
	/// </summary>
	private readonly IMixingTableOutputMixViewModelFactory
		_mixingTableHeaderViewModelFactory;

	private readonly ILogger<MixingTableViewModel> _logger;
	private readonly IAudioMixer _audioMixerService;
	private readonly IAudioAppRouting _audioAppRoutingService;
	private readonly ISettingsService _settingsService;
	private readonly IProcessIconCache _processIconCache;
	private readonly MainOutputDeviceViewModel _mainOutputDeviceViewModel;
	private readonly ILocalizationManager _localizationManager;
	private readonly IObvotoLinkService _obvotoLinkService;
	private readonly IMixingTableInputsOutputsSortingHelper _sortingHelper;
	private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
	private readonly DeviceListViewModel _deviceListViewModel;
	private readonly IDeviceSupportService _deviceSupportService;
	private readonly ISoundboardService _soundboardService;
	private readonly IPresentationFakeAppCatalog _presentationFakeAppCatalog;
	private readonly IPresentationModeDisplay _presentationModeDisplay;

	/// <summary>
	/// Sole source of the add-capacity flags and of the addable hardware list; its Changed event
	/// triggers a refresh on the dispatcher.
	/// </summary>
	private readonly IInputChannelCapacity _inputChannelCapacity;
	/// <summary>
	/// Set by Dispose. Queued dispatcher handlers check it before touching viewmodels /
	/// collections that have since been torn down.
	/// </summary>
	private volatile bool _isDisposed;

	[ObservableProperty] private bool _isXLRProConnected;
	[ObservableProperty] private bool _hasDisconnectedXLRProInputChannels;
	[ObservableProperty] private string _inputChannelButtonLabel;
	/// <summary>
	/// Starts true when a DFU device is connected; any change re-evaluates the add and delete
	/// commands and, through OnIsMixerDisabledChanged, the capacity flags.
	/// </summary>
	[ObservableProperty][NotifyCanExecuteChangedFor(nameof(TryAddInputChannelCommand))][NotifyCanExecuteChangedFor(nameof(DeleteInputChannelCommand))][NotifyCanExecuteChangedFor(nameof(DeleteOutputMixCommand))] private bool _isMixerDisabled;
	/// <summary>
	/// Mirrors the capacity service and is one of the three conditions in
	/// CanExecuteAddInputChannel.
	/// </summary>
	[ObservableProperty][NotifyCanExecuteChangedFor(nameof(TryAddInputChannelCommand))] private bool _canAddInputChannel = true;
	/// <summary>
	/// Mirrors the capacity service and is itself the CanExecute of TryAddOutputMix.
	/// </summary>
	[ObservableProperty][NotifyCanExecuteChangedFor(nameof(TryAddOutputMixCommand))] private bool _canAddOutputMix = true;

	private readonly IWaveCastEngine _waveCastEngine;
	private readonly IRemoteMixerSyncService _remoteMixerSyncService;
	private readonly IWaveCastAudioRouter _waveCastAudioRouter;

	/// <summary>
	/// Owns its mix views: every path that removes a view from this list also disposes it.
	/// </summary>
	public ObservableCollection<MixingTableOutputMixViewModel> OutputMixList { get; }
		= new();

	/// <summary>
	/// Owns its channel views in the same way, and is rebuilt from the mixer on reloads.
	/// </summary>
	public ObservableCollection<MixingTableInputChannelViewModel> InputChannelList { get; }
		= new();

	public MixingViewOnboardingViewModel MixingViewOnboardingViewModel { get; }

	public ISuggestionProvider _suggestionProvider { get; }

	/// <summary>
	/// The explicit interface members expose the same concrete lists and commands, so moves made
	/// through the interface raise the same CollectionChanged handlers.
	/// </summary>
	IReadOnlyList<IOutputMixSettingsViewModel> IMixingTableViewModel.OutputMixList => OutputMixList;

	IReadOnlyList<IInputChannelSettingsViewModel> IMixingTableViewModel.InputChannelList => InputChannelList;

	string IMixingTableViewModel.AddOutputMixText => _localizationManager.Get("MixingTable_AddMixButtonText");

	ICommand IMixingTableViewModel.TryAddOutputMixCommand => TryAddOutputMixCommand;

	ICommand IMixingTableViewModel.TryAddInputChannelCommand => TryAddInputChannelCommand;

	ICommand IMixingTableViewModel.DeleteOutputMixCommand => DeleteOutputMixCommand;

	ICommand IMixingTableViewModel.DeleteInputChannelCommand => DeleteInputChannelCommand;

	bool IMixingTableViewModel.ScrollsToAddedItems => true;

	void IMixingTableViewModel.MoveOutputMix(int oldIndex, int newIndex)
		=> OutputMixList.TryMove(oldIndex, newIndex);

	/// <summary>
	/// A TryMove of a channel raises the input list handler, which saves the new channel order.
	/// </summary>
	void IMixingTableViewModel.MoveInputChannel(int oldIndex, int newIndex)
		=> InputChannelList.TryMove(oldIndex, newIndex);

	/// <summary>
	/// Handlers on both lists are attached before the lists are loaded, so each Add during loading
	/// already saves the order and refreshes capacity. Several backing fields are written directly
	/// here, so no PropertyChanged or CanExecute notification is raised during construction.
	/// </summary>
	public MixingTableViewModel(
	IMixingTableInputChannelViewModelFactory mixingTableInputChannelViewModelFactory,
	IMixingTableOutputMixViewModelFactory mixingTableHeaderViewModelFactory,
	IAudioMixer audioMixerService,
	IAudioAppRouting audioAppRoutingService,
	IProcessIconCache processIconCache,
	ISettingsService settings,
	IMixingTableInputsOutputsSortingHelper sortingHelper,
	MainOutputDeviceViewModel mainOutputDeviceViewModel,
	IDispatcherQueueWrapper dispatcherQueueWrapper,
	MixingViewOnboardingViewModel mixingViewOnboardingViewModel,
	ILocalizationManager localizationManager,
	ISuggestionProvider suggestionProvider,
	IObvotoLinkService obvotoLinkService,
	ILogger<MixingTableViewModel> logger,
	DeviceListViewModel deviceListViewModel,
	IDeviceSupportService deviceSupportService,
	ISoundboardService soundboardService,
	IInputChannelCapacity inputChannelCapacity,
	IWaveCastEngine waveCastEngine,
	IRemoteMixerSyncService remoteMixerSyncService,
	IWaveCastAudioRouter waveCastAudioRouter,
	WaveCastLicensingViewModel waveCastLicensingViewModel,
	WaveCastStartupErrorViewModel waveCastStartupErrorViewModel,
	IPresentationFakeAppCatalog? presentationFakeAppCatalog = null,
	IPresentationModeDisplay? presentationModeDisplay = null)
	{
		// Both presentation services are optional and may stay null; the code checks the catalog
		// for null before using it.
		_presentationFakeAppCatalog = presentationFakeAppCatalog;
		_presentationModeDisplay = presentationModeDisplay;
		_audioMixerService = audioMixerService;
		_audioAppRoutingService = audioAppRoutingService;
		_logger = logger;
		_settingsService = settings;
		_mixingTableInputChannelViewModelFactory = mixingTableInputChannelViewModelFactory;
		_mixingTableHeaderViewModelFactory = mixingTableHeaderViewModelFactory;
		_sortingHelper = sortingHelper;
		_processIconCache = processIconCache;
		_mainOutputDeviceViewModel = mainOutputDeviceViewModel;
		_dispatcherQueueWrapper = dispatcherQueueWrapper;
		_localizationManager = localizationManager;
		_suggestionProvider = suggestionProvider;
		_obvotoLinkService = obvotoLinkService;
		_deviceListViewModel = deviceListViewModel;
		_deviceSupportService = deviceSupportService;
		_soundboardService = soundboardService;
		_inputChannelCapacity = inputChannelCapacity;
		_inputChannelButtonLabel = _localizationManager.Get("MixingTable_AddChannel_Button");
		// The backing field is written directly, so OnIsMixerDisabledChanged does not run;
		// RefreshAddCapacity is called explicitly after loading.
		_isMixerDisabled = _deviceSupportService.IsDFUDeviceConnected();
		MixingViewOnboardingViewModel = mixingViewOnboardingViewModel;
		// Must be created before the mixes are loaded below, because the mix list handler calls
		// RefreshMixes on it for each added mix.
		ExportToStreamDeckViewModel = new ExportToStreamDeckViewModel(this, obvotoLinkService);
		WaveCastLicensingViewModel = waveCastLicensingViewModel;
		// Both view models share one handler that re-raises IsWaveCastLicenseButtonVisible;
		// Dispose detaches both.
		WaveCastLicensingViewModel.PropertyChanged += OnWaveCastLicenseButtonPropertyChanged;
		WaveCastStartupErrorViewModel = waveCastStartupErrorViewModel;
		WaveCastStartupErrorViewModel.PropertyChanged += OnWaveCastLicenseButtonPropertyChanged;
		_waveCastEngine = waveCastEngine;
		_remoteMixerSyncService = remoteMixerSyncService;
		_waveCastAudioRouter = waveCastAudioRouter;

		// Any change to the mix list, whether an add, remove, move or clear, refreshes capacity
		// and updates the Stream Deck export; all but a clear save the order, so a reload keeps the
		// saved order to sort by. Drag reorders through MoveOutputMix are saved this way too.
		OutputMixList.CollectionChanged += (_, e) =>
		{
			// Dispose disposes the views but leaves both lists filled, so a later change must not
			// write the order or touch the export.
			if (_isDisposed)
				return;

			RefreshAddCapacity();
			if (e.Action != NotifyCollectionChangedAction.Reset)
				SaveOutputMixesSorting();
			// Runs on every change, a clear included, so the export never lists a removed mix.
			ExportToStreamDeckViewModel.RefreshMixes();
		};
		// Also rechecks the disconnected XLR Pro flag, because that flag depends on which inputs
		// are listed. As with the mixes, a clear does not save the order.
		InputChannelList.CollectionChanged += (_, e) =>
		{
			if (_isDisposed)
				return;

			RefreshAddCapacity();
			if (e.Action != NotifyCollectionChangedAction.Reset)
				SaveInputChannelsSorting();
			RefreshHasDisconnectedXLRProInputChannels();
		};

		// Mixes load before channels because each channel view is built against OutputMixList; the
		// mix views are built against a still empty InputChannelList.
		LoadOutputMixesSorted();
		LoadInputChannelsSorted();
		// Also covers empty mixers, where no Add fires and the handlers never refresh the flags.
		RefreshAddCapacity();

		// Every subscription made here is detached again in Dispose.
		_audioMixerService.AudioMixChanged += OnAudioMixCollectionChanged;
		_deviceSupportService.DfuDeviceConnectionChanged += OnDfuDeviceConnectionChanged;
		_inputChannelCapacity.Changed += OnInputChannelCapacityChanged;
		_deviceListViewModel.IsXLRProConnectedChanged += OnIsXLRProConnectedChanged;
		// The handler is attached only when the application list can report changes; Dispose
		// applies the same type test before detaching.
		if (_audioAppRoutingService.Applications is INotifyCollectionChanged notifyCollectionChanged)
		{
			notifyCollectionChanged.CollectionChanged += OnAvailableApplicationsChanged;
		}
		// Backing field write, so no notification; the disconnected flag is then worked out from
		// this value and the loaded channels.
		_isXLRProConnected = _deviceListViewModel.IsXLRProConnected;
		RefreshHasDisconnectedXLRProInputChannels();
	}

	private bool CanAddVirtualInputs()
	{
		return _inputChannelCapacity.CanAddSoftwareChannel;
	}

	private bool CanAddExternalHardwareInputs()
	{
		return _inputChannelCapacity.CanAddExternalHardwareInput;
	}

	/// <summary>
	/// Public, unlike the two checks above it, and also used in choosing the add button label.
	/// </summary>
	public bool CanAddWaveHardwareInput()
	{
		return _inputChannelCapacity.CanAddWaveHardwareInput;
	}

	/// <summary>
	/// Picks the wave-only label only when software and external inputs are both full but a Wave
	/// hardware input still fits. Example: software false, external false, wave true gives the
	/// WaveOnly key; every other combination gives the default label.
	/// </summary>
	private void RefreshAddCapacity()
	{
		InputChannelButtonLabel = _localizationManager.Get(
			!CanAddVirtualInputs()
			&& !CanAddExternalHardwareInputs()
			&& CanAddWaveHardwareInput()
				? "MixingTable_AddChannel_Button_WaveOnly"
				: "MixingTable_AddChannel_Button");

		// Setting these raises CanExecuteChanged for the add commands through the attributes on
		// their fields.
		CanAddInputChannel = _inputChannelCapacity.CanAddInputChannel;
		CanAddOutputMix = _inputChannelCapacity.CanAddOutputMix;
	}

	/// <summary>
	/// The capacity service may raise Changed off the UI thread, so the refresh is queued;
	/// AvailableInputsChanged lets input pickers query again.
	/// </summary>
	private void OnInputChannelCapacityChanged(object? sender, EventArgs e)
		=> _dispatcherQueueWrapper.TryEnqueue(() =>
		{
			if (_isDisposed)
				return;

			RefreshAddCapacity();
			AvailableInputsChanged?.Invoke(this, EventArgs.Empty);
		});

	/// <summary>
	/// Safe to call twice: the second call returns at once. The flag is set first so handlers
	/// already queued on the dispatcher return instead of touching views that are being disposed.
	/// </summary>
	public void Dispose()
	{
		if (_isDisposed)
			return;

		_isDisposed = true;

		_audioMixerService.AudioMixChanged -= OnAudioMixCollectionChanged;
		_deviceSupportService.DfuDeviceConnectionChanged -= OnDfuDeviceConnectionChanged;
		_inputChannelCapacity.Changed -= OnInputChannelCapacityChanged;
		WaveCastLicensingViewModel.PropertyChanged -= OnWaveCastLicenseButtonPropertyChanged;
		WaveCastStartupErrorViewModel.PropertyChanged -= OnWaveCastLicenseButtonPropertyChanged;

		_deviceListViewModel.IsXLRProConnectedChanged -= OnIsXLRProConnectedChanged;
		if (_audioAppRoutingService.Applications is INotifyCollectionChanged notifyCollectionChanged)
		{
			notifyCollectionChanged.CollectionChanged -= OnAvailableApplicationsChanged;
		}

		// Disposes a copied array of the views; the list itself stays filled.
		MixingTableInputChannelViewModel[] inputs = InputChannelList.ToArray();
		foreach (MixingTableInputChannelViewModel input in inputs)
		{
			input.Dispose();
		}

		MixingTableOutputMixViewModel[] outputMixes = OutputMixList.ToArray();
		foreach (MixingTableOutputMixViewModel outputMix in outputMixes)
		{
			outputMix.Dispose();
		}
	}

	public event EventHandler? AvailableInputsChanged;
	public MainOutputDeviceViewModel MainOutputDeviceViewModel => _mainOutputDeviceViewModel;
	public ExportToStreamDeckViewModel ExportToStreamDeckViewModel { get; }

	public WaveCastLicensingViewModel WaveCastLicensingViewModel { get; }
	public WaveCastStartupErrorViewModel WaveCastStartupErrorViewModel { get; }
	/// <summary>
	/// The button shows when either the activation form or the startup error is visible.
	/// </summary>
	public bool IsWaveCastLicenseButtonVisible => WaveCastLicensingViewModel.ShowActivationForm || WaveCastStartupErrorViewModel.IsVisible;
	private void OnWaveCastLicenseButtonPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		// Only these two property names affect the button, so other changes raise nothing.
		if (e.PropertyName is nameof(WaveCastLicensingViewModel.ShowActivationForm) or nameof(WaveCastStartupErrorViewModel.IsVisible))
		{
			OnPropertyChanged(nameof(IsWaveCastLicenseButtonVisible));
		}
	}

	/// <summary>
	/// The mixer stays disabled while a DFU device is connected; the flag is set on the dispatcher
	/// because bound properties change there.
	/// </summary>
	private void OnDfuDeviceConnectionChanged(object? sender, bool isDfuConnected)
		=> _dispatcherQueueWrapper.TryEnqueue(() =>
		{
			if (_isDisposed)
				return;

			IsMixerDisabled = isDfuConnected;
		});

	/// <summary>
	/// Called by the generated setter when the value actually changes.
	/// </summary>
	partial void OnIsMixerDisabledChanged(bool value)
	{
		RefreshAddCapacity();
	}

	/// <summary>
	/// Marshalled to the dispatcher, then the disconnected-channel flag is recomputed from the new
	/// state.
	/// </summary>
	private void OnIsXLRProConnectedChanged(object? sender, bool isConnected)
		=> _dispatcherQueueWrapper.TryEnqueue(() =>
		{
			if (_isDisposed)
				return;

			IsXLRProConnected = isConnected;
			RefreshHasDisconnectedXLRProInputChannels();
		});

	/// <summary>
	/// Not queued: AvailableInputsChanged is raised on whatever thread the application list raised
	/// its change.
	/// </summary>
	private void OnAvailableApplicationsChanged(object? sender, NotifyCollectionChangedEventArgs e)
	{
		if (_isDisposed)
			return;

		AvailableInputsChanged?.Invoke(this, EventArgs.Empty);
	}

	/// <summary>
	/// True only when no XLR Pro is connected and at least one listed channel wraps an XLR Pro
	/// input. Example: disconnected with one such channel gives true; once it is connected, false
	/// whatever channels are listed.
	/// </summary>
	private void RefreshHasDisconnectedXLRProInputChannels()
	{
		HasDisconnectedXLRProInputChannels =
			!IsXLRProConnected
			&& InputChannelList.Any(c => c.AudioInputModel is IWaveXLRProAudioInputModel);
	}

	/// <summary>
	/// Rebuilds mixing-table contents from <see cref="IAudioMixer"/> + settings (startup and on demand).
	/// </summary>
	public void ReloadFromAudioMixer()
	{
		if (_isDisposed)
			return;

		// Each list is cleared before its views are disposed; the clear raises Reset, which skips
		// saving, so the stored order is still there to sort the reload.
		MixingTableInputChannelViewModel[] inputs = InputChannelList.ToArray();
		InputChannelList.Clear();
		foreach (MixingTableInputChannelViewModel input in inputs)
		{
			input.Dispose();
		}

		MixingTableOutputMixViewModel[] outputs = OutputMixList.ToArray();
		OutputMixList.Clear();
		foreach (MixingTableOutputMixViewModel output in outputs)
		{
			output.Dispose();
		}

		// Same order as the constructor: mixes first, so the new channel views see the new mix
		// list.
		LoadOutputMixesSorted();
		LoadInputChannelsSorted();
		// Uses the setter here, so bindings see the current XLR Pro state.
		IsXLRProConnected = _deviceListViewModel.IsXLRProConnected;
		RefreshHasDisconnectedXLRProInputChannels();
	}

	/// <summary>
	/// Mix events only act on Reload, while input events go through the switch below; all list work
	/// is queued to the dispatcher because the mixer may raise from another thread.
	/// </summary>
	private void OnAudioMixCollectionChanged(object? sender, IAudioMixCollectionChangedEventArgs args)
	{
		if (_isDisposed || SuppressAudioMixCollectionUpdates)
			return;

		if (args is AudioMixCollectionChangedEventArgs audioMixEventArgs)
		{
			// A mix reload clears and disposes both lists but rebuilds only the mixes here; the
			// channel list stays empty until an input Reload or ReloadFromAudioMixer fills it.
			if (audioMixEventArgs.Action is CollectionAction.Reload)
			{
				_dispatcherQueueWrapper.TryEnqueue(() =>
				{
					if (_isDisposed)
						return;

					MixingTableInputChannelViewModel[] mixingTableInputChannelViewModels = InputChannelList.ToArray();
					InputChannelList.Clear();
					foreach (MixingTableInputChannelViewModel mixingTableInputChannelViewModel in mixingTableInputChannelViewModels)
					{
						mixingTableInputChannelViewModel.Dispose();
					}

					MixingTableOutputMixViewModel[] mixingTableOutputMixViewModels = OutputMixList.ToArray();
					OutputMixList.Clear();
					foreach (MixingTableOutputMixViewModel mixingTableOutputMixViewModel in mixingTableOutputMixViewModels)
					{
						mixingTableOutputMixViewModel.Dispose();
					}

					LoadOutputMixesSorted();
				});
			}
			// Every mix event ends here, so it never reaches the channel order save queued at the
			// end of this method.
			return;
		}

		// Event args of any other type are ignored.
		if (args is not AudioInputCollectionChangedEventArgs audioInputEventArgs)
			return;

		_dispatcherQueueWrapper.TryEnqueue(() =>
		{
			if (_isDisposed)
				return;

			switch (args.Action)
			{
				// Adds a view only for inputs whose InputId is not listed yet, so a repeated Add
				// event does not duplicate a row.
				case CollectionAction.Add:
					foreach (var audioInputModel in audioInputEventArgs.Items
						.Where(item => InputChannelList.Any(input => input.AudioInputModel.InputId == item.InputId) == false)
						.ToList())
					{
						var inputChannelViewModel = _mixingTableInputChannelViewModelFactory.ExistingInputChannel(
							audioInputModel,
							OutputMixList);
						InputChannelList.Add(inputChannelViewModel);
					}
					break;
				case CollectionAction.Remove:
					// Matches by InputId; ToList takes a copy first because the loop removes from
					// the same list it filters.
					foreach (var removedInputChannelViewModel in InputChannelList
						.Where(input => audioInputEventArgs.Items.Any(item =>
							item.InputId == input.AudioInputModel.InputId))
						.ToList())
					{
						InputChannelList.Remove(removedInputChannelViewModel);
						removedInputChannelViewModel.Dispose();
					}
					break;
				case CollectionAction.Reload:
					MixingTableInputChannelViewModel[] mixingTableInputChannelViewModels = InputChannelList.ToArray();
					InputChannelList.Clear();
					foreach (MixingTableInputChannelViewModel mixingTableInputChannelViewModel in mixingTableInputChannelViewModels)
					{
						mixingTableInputChannelViewModel.Dispose();
					}
					LoadInputChannelsSorted();
					break;
				// Only inputs tied to a Wave device are handled: a listed channel gets its device
				// view when the input is present and null when it is not.
				case CollectionAction.Update:
					foreach (var updatedWaveDeviceInput in audioInputEventArgs.Items.Where(input =>
						input.WaveDeviceType != WaveDeviceType.NoWaveDevice))
					{
						var existing = InputChannelList.FirstOrDefault(input =>
							input.AudioInputModel.InputId == updatedWaveDeviceInput.InputId);
						if (existing is not null)
						{
							existing.ObvotoDeviceViewModel = updatedWaveDeviceInput.IsPresent
								? _deviceListViewModel.GetObvotoDevice(updatedWaveDeviceInput.InputId)
								: null;
						}
					}
					break;
				// Same removal as Remove, but the mixer keeps the input, so an Unhide can list it
				// again.
				case CollectionAction.Hide:
					foreach (var inputChannelViewModel in InputChannelList
						.Where(vm => audioInputEventArgs.Items.Any(item => item.InputId == vm.AudioInputModel.InputId))
						.ToList())
					{
						InputChannelList.Remove(inputChannelViewModel);
						inputChannelViewModel.Dispose();
					}
					break;
				// Same as Add: it skips inputs already listed by InputId and builds views for the
				// rest.
				case CollectionAction.Unhide:
					foreach (var audioInputModel in audioInputEventArgs.Items
						.Where(item => InputChannelList.Any(input => input.AudioInputModel.InputId == item.InputId) == false)
						.ToList())
					{
						var inputChannelViewModel = _mixingTableInputChannelViewModelFactory.ExistingInputChannel(
							audioInputModel,
							OutputMixList);
						InputChannelList.Add(inputChannelViewModel);
					}
					break;
				// Other actions change nothing; the order save queued after this handler still
				// runs.
				default:
					return;
			}
		});

		// Queued behind the handler above, so the bound list is read on the dispatcher after the
		// change has been applied, never on the event's thread while the list changes.
		_dispatcherQueueWrapper.TryEnqueue(SaveInputChannelsSorting);
	}

	/// <summary>
	/// Mixes whose view cannot be built yet are skipped with a warning. The order saved at the end
	/// then lists only the mixes that loaded, so a skipped mix loses its stored position.
	/// </summary>
	private void LoadOutputMixesSorted()
	{
		var mixIds = _sortingHelper.SortedMixIds;
		// Snapshot of the mixer's mixes, taken once before sorting.
		List<IAudioMixModel> mixes = _audioMixerService.Mixes.ToList();
		var sortedMixes = mixIds.GetSorted(mixes, mix => mix.AudioMixId.Id);
		foreach (var sortedMix in sortedMixes)
		{
			try
			{
				var mixViewModel = _mixingTableHeaderViewModelFactory.ExistingOutputMix(
					sortedMix,
					InputChannelList);
				OutputMixList.Add(mixViewModel);
			}
			catch (InvalidOperationException ex)
			{
				_logger.LogWarning(ex, "Skipping output mix '{MixId}' — its virtual device is not available yet.", sortedMix.AudioMixId.Id);
			}
		}
		SaveOutputMixesSorting();
	}

	private void SaveOutputMixesSorting()
	{
		if (_isDisposed)
			return;

		// Stores the ids in the current on-screen order, which the next load sorts by.
		_sortingHelper.SortedMixIds = [.. OutputMixList.Select(mix => mix.Id)];
	}

	private void LoadInputChannelsSorted()
	{
		var inputIds = _sortingHelper.SortedInputIds;
		// Hidden inputs are left out; they come back through an Unhide event.
		List<IAudioInputModel> inputs = _audioMixerService.Inputs.Where(i=>i.IsHiddenFromMixes == false).ToList();

		var sortedInputs = inputIds.GetSorted(inputs, input => input.InputId.Id);
		// Each Add raises the list handler, which saves the order and refreshes capacity for every
		// channel.
		sortedInputs.ForEach(input =>
		{
			var inputViewModel = _mixingTableInputChannelViewModelFactory.ExistingInputChannel(input, OutputMixList);
			InputChannelList.Add(inputViewModel);
		});
		SaveInputChannelsSorting();
	}

	private void SaveInputChannelsSorting()
	{
		if (_isDisposed)
			return;

		_sortingHelper.SortedInputIds = [.. InputChannelList.Select(mix => mix.Id)];
	}

	/// <summary>
	/// All three must hold; a null argument or a missing description disables the command.
	/// </summary>
	private bool CanExecuteAddInputChannel(AddInputArguments? args)
	{
		return !IsMixerDisabled
			&& CanAddInputChannel
			&& args?.InputDescription is not null;
	}

	/// <summary>
	/// Only WaveLinkException is caught and logged; any other exception propagates. Nothing in this
	/// path adds to InputChannelList directly.
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanExecuteAddInputChannel))]
	private void TryAddInputChannel(AddInputArguments type)
	{
		try
		{
			AddInputChannel(type);
		}
		catch (WaveLinkException e)
		{
			_logger.LogWarning(e, "Creation of input channel failed");
		}
	}

	private void AddInputChannel(AddInputArguments type)
	{
		// Cases are tested top to bottom, so a description that matches several interfaces takes
		// the first case that matches.
		switch (type.InputDescription)
		{
			case ISoundboardInputDescription:
				// A null result turns into InputChannelCreationFailedException, which the caller
				// logs if it is a WaveLinkException.
				var soundboardInput = _soundboardService.CreateAndRouteOutputInput([]);
				if (soundboardInput is null)
				{
					throw new InputChannelCreationFailedException("Creation of the soundboard input channel failed");
				}
				break;
			case IAudioDeviceDescription physicalInputDescription:
				_mixingTableInputChannelViewModelFactory.AddHardwareInputChannel(physicalInputDescription, OutputMixList);
				break;
			case IFakeAppInputDescription fakeAppDescription:
				var fakeAppInputId = _mixingTableInputChannelViewModelFactory.AddVirtualInputChannel(fakeAppDescription, OutputMixList);
				// Binds the fake app to the newly created input id, and only when a catalog was
				// supplied.
				_presentationFakeAppCatalog?.MoveToChannel(fakeAppDescription.FakeAppId, fakeAppInputId.Id);
				break;
			case IAppInputDescription appInputDescription:
				_mixingTableInputChannelViewModelFactory.AddVirtualInputChannel(appInputDescription, OutputMixList);
				break;
			case IEmptyInputDescription emptyInputDescription:
				_mixingTableInputChannelViewModelFactory.AddVirtualInputChannel(emptyInputDescription, OutputMixList);
				break;
			case IWaveCastInputDescription waveCastInputDescription:
				// A routed stream is moved onto a new channel; otherwise a manual receive stream
				// is added. A false result is only logged and never thrown.
				bool added = waveCastInputDescription.IsRouted
					? _waveCastAudioRouter.MoveToNewChannel(
						waveCastInputDescription.SourceComputerName,
						waveCastInputDescription.SourceMixId,
						waveCastInputDescription.MixName)
					: _waveCastAudioRouter.TryAddManualReceiveStream(
						waveCastInputDescription.SourceComputerName,
						waveCastInputDescription.SourceMixId,
						waveCastInputDescription.MixName);

				if (!added)
				{
					_logger.LogWarning(
						"Failed to add Wave Cast input channel for {Computer}:{MixId}",
						waveCastInputDescription.SourceComputerName,
						waveCastInputDescription.SourceMixId);
				}
				break;
		}
	}

	/// <summary>
	/// The CanExecute is the observable CanAddOutputMix property, not a method.
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanAddOutputMix))]
	private void TryAddOutputMix()
	{
		try
		{
			AddOutputMix();
		}
		catch (WaveLinkException e)
		{
			_logger.LogWarning(e, "Creation of output mix failed");
		}
	}

	private void AddOutputMix()
	{
		// Checks capacity again, since the command state can lag behind the service.
		if (!_inputChannelCapacity.CanAddOutputMix)
			return;

		// The factory may return null, and then nothing is added or saved.
		var outputMixViewModel = _mixingTableHeaderViewModelFactory.New(InputChannelList);
		if (outputMixViewModel is not null)
		{
			OutputMixList.Add(outputMixViewModel);
			// The Add above already saved the order through the list handler; this call writes the
			// same order again.
			SaveOutputMixesSorting();
		}
	}

	/// <summary>
	/// Each get builds a new list, so the result reflects capacity and apps at that moment.
	/// </summary>
	public ICollection<IAsyncInputDescription> Inputs => GetAllInputs();

	/// <summary>
	/// Empty-channel choices count as virtual inputs and disappear when software capacity is full.
	/// </summary>
	public ICollection<IAsyncInputDescription> EmptyInputs => CanAddVirtualInputs()
		? EmptyInputDescription.CreateList()
		: [];

	public ICollection<IAsyncInputDescription> RoutedInputs => GetAllRoutedSoftwareInputs();

	/// <summary>
	/// The result is ordered soundboard, hardware, apps, Wave Cast, fake apps. Example: one
	/// soundboard entry, two devices and three apps presize the list at 6 before Wave Cast and fake
	/// apps are appended.
	/// </summary>
	public ICollection<IAsyncInputDescription> GetAllInputs()
	{
		var soundboardInputs = GetSoundboardInput();
		var physicalInputs = GetAllHardwareInputs();
		var softwareInputs = GetAllSoftwareInputs();

		var allInputs = new List<IAsyncInputDescription>(soundboardInputs.Count + physicalInputs.Count + softwareInputs.Count);
		allInputs.AddRange(soundboardInputs);
		allInputs.AddRange(physicalInputs);
		allInputs.AddRange(softwareInputs);
		allInputs.AddRange(GetAllWaveCastInputs());
		allInputs.AddRange(GetAddableFakeApps());
		return allInputs;
	}

	/// <summary>
	/// Returns an empty array when virtual capacity is full or no catalog was supplied.
	/// </summary>
	internal IEnumerable<IAsyncInputDescription> GetAddableFakeApps()
	{
		// Nothing to offer when the catalog isn't wired or channel cap reached.
		if (!CanAddVirtualInputs() || _presentationFakeAppCatalog is null)
			return Array.Empty<IAsyncInputDescription>();

		return FakeAppInputDescription.CreateAddable(_presentationFakeAppCatalog, null, _presentationModeDisplay);
	}

	/// <summary>
	/// Gives at most one entry, grouped as a transfer when the soundboard already has an output
	/// target and as a Wave Link feature otherwise.
	/// </summary>
	private ICollection<IAsyncInputDescription> GetSoundboardInput()
	{
		if (!_soundboardService.CanCreateOutputInput)
			return [];

		return [new SoundboardInputDescription(_soundboardService.HasOutputTarget
			? InputGroupType.TransferFromOtherChannel
			: InputGroupType.WaveLinkFeatures)];
	}

	/// <summary>
	/// The hardware inputs that can still get a channel; the capacity leaves out devices already
	/// bound to a visible channel and external devices once their slots are taken.
	/// </summary>
	private ICollection<IAsyncInputDescription> GetAllHardwareInputs()
	{
		return _inputChannelCapacity.GetAddableHardwareInputs()
			.Select(device => new AudioDeviceDescription(AudioDeviceInfo.New(device), device.FriendlyName))
			.ToList<IAsyncInputDescription>();
	}

	/// <summary>
	/// Only peer mixes classified Available are offered, and only while virtual inputs fit.
	/// </summary>
	private ICollection<IAsyncInputDescription> GetAllWaveCastInputs()
	{
		if (!CanAddVirtualInputs())
			return [];

		return BuildWaveCastPeerMixCatalog()
			.Where(mix => WaveCastPeerMixPartition.Classify(mix) == WaveCastPeerMixBucket.Available)
			.Select(CreateWaveCastInputDescription)
			.ToList();
	}

	/// <summary>Senderkanäle, die im Mischer bereits an einem Wellenkanal hängen.</summary>
	private ICollection<IAsyncInputDescription> GetAllRoutedWaveCastInputs()
	{
		return BuildWaveCastPeerMixCatalog()
			.Where(mix => WaveCastPeerMixPartition.Classify(mix) == WaveCastPeerMixBucket.RoutedElsewhere)
			.Select(CreateWaveCastInputDescription)
			.ToList();
	}

	/// <summary>
	/// Combines the local mixer, the Wave Cast engine and the latest remote snapshot into one peer
	/// mix list that both Wave Cast pickers classify.
	/// </summary>
	private List<WaveLink.AppLogic.Services.WaveCast.Dto.RemoteWaveCastPeerMixDto> BuildWaveCastPeerMixCatalog()
	{
		return MixerSnapshotBuilder.BuildWaveCastPeerMixes(
			_audioMixerService,
			_waveCastEngine,
			_remoteMixerSyncService.LatestRemoteSnapshot);
	}

	private IAsyncInputDescription CreateWaveCastInputDescription(WaveLink.AppLogic.Services.WaveCast.Dto.RemoteWaveCastPeerMixDto mix) =>
		new WaveCastInputDescription(
			mix.SourceComputerName,
			mix.SourceMixId,
			mix.MixName,
			mix.PeerDisplayName,
			mix.MixIconId,
			mix.IsRouted,
			_localizationManager);

	/// <summary>
	/// Orders unrouted apps by suggestion priority, highest first, then by display name. Example:
	/// A(5), B(2), Z(5) list as A, Z, B.
	/// </summary>
	private ICollection<IAsyncInputDescription> GetAllSoftwareInputs()
	{
		if (!CanAddVirtualInputs())
			return [];

		return _audioAppRoutingService.GetAllUnroutedApplications()
			.Select(app => new { App = app, Priority = _suggestionProvider.GetPriority(app) })
			.OrderByDescending(x => x.Priority)
			.ThenBy(x => x.App.AppInfo.DisplayName)
			.Select(x => CreateAppInputDescription(x.App, x.Priority.GetGroupType()))
			.OfType<IAsyncInputDescription>()
			.ToList();
	}

	/// <summary>
	/// Same ordering as the unrouted list, limited to apps that are already routed, followed by the
	/// Wave Cast streams routed elsewhere.
	/// </summary>
	private ICollection<IAsyncInputDescription> GetAllRoutedSoftwareInputs()
	{
		if (!CanAddVirtualInputs())
			return [];

		var inputs = _audioAppRoutingService.GetAllRoutedApplications()
			.Select(app => new { App = app, Priority = _suggestionProvider.GetPriority(app) })
			.OrderByDescending(x => x.Priority)
			.ThenBy(x => x.App.AppInfo.DisplayName)
			.Select(x => CreateAppInputDescription(x.App, x.Priority.GetGroupType()))
			.Cast<IAsyncInputDescription>()
			.ToList();

		// Manuell hinzugefügte WaveCast-Empfangskanäle sind planmäßig routed.
		// Ohne sie fallen sie unten in den "getrennten" Bereich und lassen sich
		// über den Routing-Toggle nicht mehr hinzufügen.
		inputs.AddRange(GetAllRoutedWaveCastInputs());

		return inputs;
	}

	/// <summary>
	/// The icon comes from the process icon cache as an image source that loads asynchronously.
	/// </summary>
	private AppInputDescription CreateAppInputDescription(AudioAppModel app, InputGroupType groupType)
	{
		return new AppInputDescription(app,
			_processIconCache.GetAsyncImageSource(app.AppInfo),
			_dispatcherQueueWrapper, groupType, _waveCastEngine);
	}

	[RelayCommand]
	public async Task OpenNoAppsFound()
	{
		await _obvotoLinkService.LaunchAsync("ewlhelp_no_apps_found");
	}

	/// <summary>
	/// The path depends on the input type: Wave hardware is detached, other hardware is hidden, and
	/// anything else is removed from the mixer.
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanDeleteInputChannel))]
	private void DeleteInputChannel(MixingTableInputChannelViewModel inputChannel)
	{
		// Tested before IHardwareAudioInputModel, so Wave hardware always takes the detach path.
		if (inputChannel.AudioInputModel is IWaveHardwareAudioInputModel)
		{
			// Wave devices are managed through attachment to the parent hardware input
			_audioMixerService.DetachWaveHardwareInputFromMix(inputChannel.AudioInputModel.InputId);
		}
		else if (inputChannel.AudioInputModel is IHardwareAudioInputModel)
		{
			// Hidden, not removed, so the mixer keeps the input and can list it again later.
			_audioMixerService.HideAudioInput(inputChannel.AudioInputModel.InputId);
		}
		else
		{
			if (inputChannel.AudioInputModel is IVirtualAudioInputModel virtualInput)
			{
				// The Wave Cast receive streams bound to this channel's sessions are stopped
				// before the input is removed.
				var wavecastSessions = virtualInput.AudioSessions
					.Where(s => s.WaveCastBinding is not null)
					.ToList();
				foreach (var session in wavecastSessions)
				{
					_waveCastAudioRouter.RemoveManualReceiveStream(
						session.WaveCastBinding!.SourceComputerName,
						session.WaveCastBinding.SourceRemoteMixId);
				}
			}

			_audioMixerService.RemoveAudioInput(inputChannel.AudioInputModel.InputId);

			// Clean up the userconfig icon entry for this removed channel
			var iconDict = _settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);
			// Writes the settings back only when the channel actually had an icon entry.
			if (iconDict.Remove(inputChannel.Id))
			{
				_settingsService.Set<IDictionary<string, Guid>>(AppLogicSettings.InputIcons, iconDict);
			}
		}

		// The row is removed here for every path; a later Remove or Hide event from the mixer then
		// finds nothing to remove.
		InputChannelList.Remove(inputChannel);
		inputChannel.Dispose();
		SaveInputChannelsSorting();
	}

	/// <summary>
	/// Needs at least one channel listed, a channel to delete and the mixer enabled.
	/// </summary>
	private bool CanDeleteInputChannel(MixingTableInputChannelViewModel? inputChannel)
	{
		return !IsMixerDisabled && InputChannelList.Count > MinInputChannels && inputChannel is not null;
	}

	/// <summary>
	/// Forwards to the routing service, which the app pickers read from.
	/// </summary>
	public async Task RefreshInstalledApplicationsAsync(bool force = false)
	{
		await _audioAppRoutingService.RefreshInstalledApplicationsAsync(force);
	}

	/// <summary>
	/// Turns off Wave Cast output on the mix model before the mixer removes the mix.
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanDeleteOutputMix))]
	private void DeleteOutputMix(MixingTableOutputMixViewModel outputMix)
	{
		// Disable WaveCast output before removing the mix
		if (outputMix.AudioMixModel.HasWaveCastOutput)
		{
			outputMix.AudioMixModel.SetHasWaveCastOutput(false);
		}

		_audioMixerService.RemoveAudioMix(outputMix.AudioMixModel.AudioMixId);
		outputMix.SelectedIcon = Guid.Empty;
		OutputMixList.Remove(outputMix);
		outputMix.Dispose();
		SaveOutputMixesSorting();
	}

	/// <summary>
	/// Needs at least two mixes, so the last one is always kept.
	/// </summary>
	private bool CanDeleteOutputMix(MixingTableOutputMixViewModel? outputMix)
	{
		return !IsMixerDisabled && OutputMixList.Count > MinOutputMixes && outputMix is not null;
	}
}
