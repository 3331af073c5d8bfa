/*
 * Mirrors the mixer of a connected remote Wave Link peer and sends the user's edits back to it.
 * Snapshot, device, process and engine events arrive from the sync service and engine, are moved
 * onto the dispatcher, and are merged into observable collections matched by Id, with
 * Id-to-view-model lookups kept alongside. User actions become commands through PushCommand, and
 * NotifyControlChanged sends a full control snapshot. Level meters go into an inbox and are
 * applied when the registered UI flush runs. On disconnect the peer state is reset, and Dispose
 * unsubscribes from every event the constructor hooked.
 */
using System.Collections.ObjectModel;
using System.IO.Abstractions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Mixer view of a connected remote Wave Link instance (takeover or peer mix).
/// </summary>
[WinRT.GeneratedBindableCustomProperty]
public sealed partial class RemoteMixerViewModel :
	ObservableObject
,	IMixingTableViewModel
,	IAsyncInputAggregator
,	System.IDisposable
{
	/// <summary>
	/// CanDeleteMix is true only when there are more than this many mixes, so a peer with a single
	/// mix cannot have it deleted.
	/// </summary>
	private const int MinOutputMixes = 1;

	private readonly IRemoteMixerSyncService _syncService;
	private readonly IRemoteLevelMeterService _levelMeterService;
	/// <summary>
	/// Holds level-meter snapshots between the service event and ApplyPendingLevelMeters; it is
	/// cleared on reset and on dispose.
	/// </summary>
	private readonly RemoteLevelMeterInbox _levelMeterInbox;
	private readonly IWaveCastEngine _engine;
	private readonly IDispatcherQueueWrapper _dispatcher;
	private readonly ILogger<RemoteMixerViewModel> _logger;
	private readonly IAudioMixer _audioMixer;
	private readonly IInputChannelCapacity _inputChannelCapacity;
	private readonly IWaveCastAudioRouter _waveCastAudioRouter;
	private readonly ILevelMeterUiFlushRegistration _levelMeterFlush;
	/// <summary>
	/// While this scope is active, the monitoring setters store values without pushing commands, so
	/// applying a peer snapshot is not echoed back to the peer.
	/// </summary>
	private readonly SnapshotApplyScope _applyingMonitoring = new();

	/// <summary>
	/// Null until the first snapshot and again after a disconnect; most checks read null as
	/// "allowed" through ?? true.
	/// </summary>
	private RemoteMixerCapabilitiesDto? _peerCapabilities;

	private bool _disposed;

	[ObservableProperty]
	private string _remoteName = null!;

	[ObservableProperty]
	private bool _isLoading;

	/// <summary>
	/// Changing this raises CanExecuteChanged on AddRemoteMixCommand, so the add button follows
	/// peer capability and mix count.
	/// </summary>
	[ObservableProperty]
	[NotifyCanExecuteChangedFor(nameof(AddRemoteMixCommand))]
	private bool _canAddOutputMix = true;

	[ObservableProperty]
	[NotifyCanExecuteChangedFor(nameof(DeleteOutputMixCommand))]
	private bool _canDeleteMix;

	[ObservableProperty]
	private bool _canAddInputChannel = true;
	private float _monitoringVolume = 1.0f;
	 /// <summary>
	 /// Lists only local channels whose input is virtual. Each one is flagged IsBlocked when the
	 /// feedback-loop guard finds a loop path from the remote stream (RemoteName, sourceMixId) into
	 /// that channel on this computer.
	 /// </summary>
	 public System.Collections.Generic.IReadOnlyList<WaveCastChannelPickerItem> GetWaveCastChannelPickerItems(string sourceMixId)
		 {
			 var source = new WaveCastStreamKey(RemoteName, sourceMixId);
			 var items = new System.Collections.Generic.List<WaveCastChannelPickerItem>();
			 items.AddRange(LocalMixingTable.InputChannelList
				 .Where(channel => channel.AudioInputModel is IVirtualAudioInputModel)
				 .Select(channel => new WaveCastChannelPickerItem(
					 channel.Id,
					 channel.Name,
					 channel.SelectedIcon,
					 channel.InputChannels,
					 channel.Presence)
				 {
					 IsBlocked = FeedbackLoopGuard.FindBindingLoopPath(
							 source,
							 LocalComputerName,
							 channel.Id) is not null
				 }));
			 return items.AsReadOnly();
		}

	/// <summary>
	/// Unknown peer capabilities count as permitted, and the peer's own CanAddInputChannel flag
	/// must also hold.
	/// </summary>
	internal bool CanAddWaveCastChannel
		=> (_peerCapabilities?.CanAddSoftwareChannel ?? true) && CanAddInputChannel;

	internal bool CanAddLocalWaveCastChannel
		=> _inputChannelCapacity.CanAddSoftwareChannel
		&& _inputChannelCapacity.CanAddInputChannel;
	/// <summary>
	/// Considers only peer mixes that come from this computer, and returns the ids of those that
	/// would close a loop if routed into the given peer channel.
	/// </summary>
	internal System.Collections.Generic.IReadOnlySet<string> GetBlockedPeerMixIds(string peerChannelId)
	{
		return AvailableWaveCastPeerMixes
			.Where(mix => mix.SourceComputerName == LocalComputerName
					  && FeedbackLoopGuard.FindBindingLoopPath(
							 new WaveCastStreamKey(mix.SourceComputerName, mix.SourceMixId),
							 RemoteName,
							 peerChannelId) is not null)
			.Select(mix => mix.SourceMixId)
			.ToHashSet();
	}
	/// <summary>
	/// When the target id names a local channel with a virtual input, the stream is attached there.
	/// A null id, an unknown id or a non-virtual channel falls through to adding a manual receive
	/// stream, and only if local capacity allows it; otherwise nothing happens.
	/// </summary>
	public void AttachWaveCastMixToLocalChannel(string sourceMixId, string mixName, string? targetChannelId)
	{
		var localChannel = targetChannelId is null
			? null
			: LocalMixingTable.InputChannelList.FirstOrDefault(channel => channel.Id == targetChannelId);
		if (localChannel?.AudioInputModel is IVirtualAudioInputModel virtualInput)
		{
			_waveCastAudioRouter.AttachToChannel(RemoteName, sourceMixId, mixName, virtualInput);
			return;
		}

		if (CanAddLocalWaveCastChannel)
		{
			_waveCastAudioRouter.TryAddManualReceiveStream(RemoteName, sourceMixId, mixName);
		}
	}

	public RemoteMixerViewModel(
		IRemoteMixerSyncService syncService,
		IRemoteLevelMeterService levelMeterService,
		IWaveCastEngine engine,
		IDispatcherQueueWrapper dispatcher,
		ILogger<RemoteMixerViewModel> logger,
		IAudioMixer audioMixer,
		IInputChannelCapacity inputChannelCapacity,
		IWaveCastAudioRouter waveCastAudioRouter,
		ILevelMeterUiFlush levelMeterUiFlush,
		WaveCastConnectionViewModel connection,
		IWaveCastFeedbackLoopGuard feedbackLoopGuard,
		ILocalizationManager localizationManager,
		IFileSystem fileSystem)
	{
		_syncService = syncService;
		_levelMeterService = levelMeterService;
		// Each view model gets its own inbox, so level data from different remote mixers never
		// mixes.
		_levelMeterInbox = new RemoteLevelMeterInbox();
		_engine = engine;
		_dispatcher = dispatcher;
		_logger = logger;
		_audioMixer = audioMixer;
		_inputChannelCapacity = inputChannelCapacity;
		_waveCastAudioRouter = waveCastAudioRouter;
		// The returned registration is what Request and Dispose act on; ApplyPendingLevelMeters is
		// the callback run on flush.
		_levelMeterFlush = levelMeterUiFlush.Register(ApplyPendingLevelMeters);
		Connection = connection;
		FeedbackLoopGuard = feedbackLoopGuard;
		LocalizationManager = localizationManager;
		FileSystem = fileSystem;
		// Read once, so every loop check and own-mix check in this instance compares against the
		// same local name.
		LocalComputerName = engine.GetLocalComputerName();
		AvailableOutputDevices = [];
		AvailableInputDevices = [];
		AvailableProcesses = [];
		AvailableWaveCastPeerMixes = [];
		Mixes = [];
		Channels = [];

		// Each handler hooked here is unhooked in Dispose in the same order; a new subscription
		// must be added in both places.
		_syncService.RemoteMixerSnapshotReceived += OnRemoteMixerSnapshotReceived;
		_syncService.RemoteAvailableProcessesReceived += OnRemoteAvailableProcessesReceived;
		_levelMeterService.RemoteLevelMeterSnapshotReceived += OnRemoteLevelMeterSnapshotReceived;
		_syncService.RemoteAvailableInputDevicesReceived += OnRemoteAvailableInputDevicesReceived;
		_engine.PeerDisplayNameChanged += OnPeerDisplayNameChanged;
		_engine.StateChanged += OnEngineStateChanged;
		FeedbackLoopGuard.Changed += OnFeedbackLoopGuardChanged;
	}

	public WaveCastConnectionViewModel Connection { get; }

	internal IWaveCastFeedbackLoopGuard FeedbackLoopGuard { get; }

	public ILocalizationManager LocalizationManager { get; }

	internal IFileSystem FileSystem { get; }

	// Taken lazily: the mix view models reach this view model while the mixing table is built.
	private readonly Lazy<MixingTableViewModel> _localMixingTable = new(() => App.Current.Services.GetRequiredService<MixingTableViewModel>());

	public MixingTableViewModel LocalMixingTable => _localMixingTable.Value;

	public string LocalComputerName { get; }

	public string LocalDisplayName => _engine.CurrentDisplayName;

	/// <summary>
	/// An empty or null name is returned unchanged and is not looked up; otherwise the engine's
	/// peer display name is used.
	/// </summary>
	public string ResolvedRemoteName => string.IsNullOrEmpty(RemoteName)
		? RemoteName
		: _engine.GetPeerDisplayName(RemoteName);

	public string Header => LocalizationManager.GetFormatted("WaveCast_RemoteMixer_Header", ResolvedRemoteName);

	public string MonitoringDeviceName => MonitoringDevice?.Name ?? string.Empty;

	/// <summary>
	/// SetProperty returns false for an unchanged value, so setting the same volume again sends no
	/// command.
	/// </summary>
	public float MonitoringVolume
	{
		get => _monitoringVolume;
		set
		{
			if (SetProperty(ref _monitoringVolume, value) && !_applyingMonitoring.IsActive)
			{
				PushCommand(RemoteMixerCommands.SetMonitoringVolume(value));
			}
		}
	}

	private bool _monitoringMuted;
	public bool MonitoringMuted
	{
		get => _monitoringMuted;
		set
		{
			if (SetProperty(ref _monitoringMuted, value) && !_applyingMonitoring.IsActive)
			{
				PushCommand(RemoteMixerCommands.SetMonitoringMute(value));
			}
		}
	}

	[ObservableProperty]
	private RemoteAudioDeviceDto? _monitoringDevice;

	/// <summary>
	/// ResolvedRemoteName and Header are computed from RemoteName, so their bindings are refreshed
	/// by hand.
	/// </summary>
	partial void OnRemoteNameChanged(string value)
	{
		OnPropertyChanged(nameof(ResolvedRemoteName));
		OnPropertyChanged(nameof(Header));
	}

	partial void OnMonitoringDeviceChanged(RemoteAudioDeviceDto? value)
	{
		OnPropertyChanged(nameof(MonitoringDeviceName));
	}

	public ObservableCollection<RemoteAudioDeviceDto> AvailableOutputDevices { get; }

	public ObservableCollection<RemoteAudioDeviceDto> AvailableInputDevices { get; }

	public ObservableCollection<RemoteProcessRowViewModel> AvailableProcesses { get; }

	public ObservableCollection<RemoteWaveCastPeerMixDto> AvailableWaveCastPeerMixes { get; }

	public ObservableCollection<RemoteMixerMixViewModel> Mixes { get; }

	public ObservableCollection<RemoteMixerChannelViewModel> Channels { get; }

	IReadOnlyList<IOutputMixSettingsViewModel> IMixingTableViewModel.OutputMixList => Mixes;

	IReadOnlyList<IInputChannelSettingsViewModel> IMixingTableViewModel.InputChannelList => Channels;

	string IMixingTableViewModel.AddOutputMixText => LocalizationManager.Get("WaveCast_RemoteMixer_AddMix");

	string IMixingTableViewModel.InputChannelButtonLabel => LocalizationManager.Get("WaveCast_RemoteMixer_AddChannel");

	System.Windows.Input.ICommand? IMixingTableViewModel.TryAddOutputMixCommand => AddRemoteMixCommand;

	System.Windows.Input.ICommand IMixingTableViewModel.TryAddInputChannelCommand => AddInputChannelCommand;

	System.Windows.Input.ICommand IMixingTableViewModel.DeleteOutputMixCommand => DeleteOutputMixCommand;

	System.Windows.Input.ICommand IMixingTableViewModel.DeleteInputChannelCommand => DeleteInputChannelCommand;

	bool IMixingTableViewModel.ScrollsToAddedItems => false;

	/// <summary>
	/// Built fresh on each read from the current device, process and peer-mix collections, so the
	/// process ids already routed to channels are taken into account.
	/// </summary>
	public System.Collections.Generic.ICollection<IAsyncInputDescription> Inputs =>
		RemoteInputCatalog.Inputs(
			AvailableInputDevices,
			AvailableProcesses,
			GetRoutedProcessIds(),
			AvailableWaveCastPeerMixes,
			LocalizationManager,
			FileSystem,
			capabilities: _peerCapabilities);

	public System.Collections.Generic.ICollection<IAsyncInputDescription> RoutedInputs =>
		RemoteInputCatalog.RoutedInputs(
			AvailableWaveCastPeerMixes,
			LocalizationManager,
			capabilities: _peerCapabilities);

	/// <summary>
	/// Only an explicit false from the peer hides empty channels; null or true returns the standard
	/// list.
	/// </summary>
	public System.Collections.Generic.ICollection<IAsyncInputDescription> EmptyInputs =>
		_peerCapabilities?.CanAddSoftwareChannel == false
			? []
			: EmptyInputDescription.CreateList();

	public event System.EventHandler? AvailableInputsChanged;

	/// <summary>
	/// The remote catalog has no installed-apps scan, so both members do nothing.
	/// </summary>
	IAsyncRelayCommand IAsyncInputAggregator.OpenNoAppsFoundCommand { get; }
		= new AsyncRelayCommand(() => Task.CompletedTask);

	Task IAsyncInputAggregator.RefreshInstalledApplicationsAsync(bool force) => Task.CompletedTask;

	/// <summary>
	/// Unions the process ids of every channel. Passing a channel id leaves that channel's
	/// processes out: with A {p1} and B {p2, p3}, excluding A gives {p2, p3}.
	/// </summary>
	internal System.Collections.Generic.IReadOnlySet<string> GetRoutedProcessIds(string? excludingChannelId = null)
	{
		return Channels
			.Where(c => c.Id != excludingChannelId)
			.SelectMany(c => c.Processes)
			.Select(p => p.Id)
			.ToHashSet();
	}

	/// <summary>
	/// Raises the aggregator event first, then asks each channel to refresh its own input lists.
	/// </summary>
	private void NotifyAvailableInputsChanged()
	{
		AvailableInputsChanged?.Invoke(this, System.EventArgs.Empty);
		foreach (var channel in Channels)
		{
			channel.NotifyAvailableInputsChanged();
		}
	}

	/// <summary>
	/// Let level-meter updates and element rebuilds find view models by Id; SyncMixes and
	/// SyncChannels add and remove entries as items come and go.
	/// </summary>
	private readonly System.Collections.Generic.Dictionary<string, RemoteMixerMixViewModel> _mixLookup = new();
	private readonly System.Collections.Generic.Dictionary<string, RemoteMixerChannelViewModel> _channelLookup = new();

	[RelayCommand]
	private void Disconnect() => _engine.Disconnect();

	/// <summary>
	/// Mixes is not changed here; the collection is only rebuilt from incoming snapshots.
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanAddOutputMix))]
	private void AddRemoteMix() => PushCommand(RemoteMixerCommands.AddMix());

	[RelayCommand(CanExecute = nameof(CanDeleteOutputMix))]
	private void DeleteOutputMix(RemoteMixerMixViewModel? mix)
	{
		if (mix is null)
		{
			return;
		}

		PushCommand(RemoteMixerCommands.RemoveMix(mix.Id));
	}

	/// <summary>
	/// The parameter is ignored; deletion depends on the mix count alone.
	/// </summary>
	private bool CanDeleteOutputMix(RemoteMixerMixViewModel? mix) => CanDeleteMix;

	[RelayCommand]
	private void DeleteInputChannel(RemoteMixerChannelViewModel? channel)
	{
		if (channel is null)
		{
			return;
		}

		PushCommand(RemoteMixerCommands.RemoveChannel(channel.Id));
	}

	/// <summary>
	/// The local list is reordered first so the UI responds at once, and the reorder is pushed with
	/// the new index only when TryMove reports a move.
	/// </summary>
	public void MoveOutputMix(int oldIndex, int newIndex)
	{
		if (!Mixes.TryMove(oldIndex, newIndex))
		{
			return;
		}

		PushCommand(RemoteMixerCommands.ReorderMix(Mixes[newIndex].Id, newIndex));
	}

	/// <summary>
	/// Moves the channel, then moves that channel's element in every mix to the same index so each
	/// mix's strip stays in channel order; the break stops after the first match per mix.
	/// </summary>
	public void MoveInputChannel(int oldIndex, int newIndex)
	{
		if (!Channels.TryMove(oldIndex, newIndex))
		{
			return;
		}

		var channelId = Channels[newIndex].Id;

		foreach (var mix in Mixes)
		{
			for (int i = 0; i < mix.Elements.Count; i++)
			{
				if (mix.Elements[i].ChannelId == channelId)
				{
					mix.Elements.TryMove(i, newIndex);
					break;
				}
			}
		}

		PushCommand(RemoteMixerCommands.ReorderChannel(channelId, newIndex));
	}

	/// <summary>
	/// Null args or an unmatched description type sends nothing. Device and app inputs need a
	/// non-empty id, and Wave Cast inputs are accepted only when they come from this computer.
	/// </summary>
	[RelayCommand]
	private void AddInputChannel(AddInputArguments? args)
	{
		switch (args?.InputDescription)
		{
			case RemoteInputDeviceDescription device when !string.IsNullOrEmpty(device.DeviceId):
				PushCommand(RemoteMixerCommands.AddInputToChannel(device.DeviceId));
				break;
			case RemoteAvailableAppDescription app when !string.IsNullOrEmpty(app.ProcessId):
				PushCommand(RemoteMixerCommands.AddAppChannel(app.ProcessId));
				break;
			case IEmptyInputDescription empty:
				PushCommand(RemoteMixerCommands.AddEmptyChannel(empty.IconDescription.Id));
				break;
			case IWaveCastInputDescription waveCast when IsOwnPeerMix(waveCast.SourceComputerName):
				PushCommand(RemoteMixerCommands.AddWaveCastChannel(
					waveCast.SourceComputerName,
					waveCast.SourceMixId));
				break;
		}
	}

	/// <summary>
	/// The key covers every shown field, so a change to any of them (a renamed mix, for example)
	/// produces a new key and the entry is matched as a different item.
	/// </summary>
	private static string PeerMixSyncKey(RemoteWaveCastPeerMixDto mix)
		=> $"{mix.SourceComputerName}|{mix.SourceMixId}|{mix.MixName}|{mix.PeerDisplayName}|{mix.MixIconId}|{mix.RoutedChannelId}";

	/// <summary>
	/// For example, Id "dev1" and Name "Speakers" give "dev1|Speakers", so a renamed device counts
	/// as a different entry.
	/// </summary>
	internal static string OutputDeviceSyncKey(RemoteAudioDeviceDto device)
		=> device.Id + "|" + device.Name;

	internal string ResolvePeerDisplayName(string computerName)
		=> _engine.GetPeerDisplayName(computerName);

	/// <summary>
	/// Rejected sources are logged at warning level, and the caller then drops the request.
	/// </summary>
	internal bool IsOwnPeerMix(string sourceComputerName)
	{
		if (sourceComputerName == LocalComputerName)
		{
			return true;
		}

		_logger.LogWarning(
			"Ignoring Wave Cast peer mix from {Source}; expected local computer {Local}",
			sourceComputerName,
			LocalComputerName);
		return false;
	}

	[RelayCommand]
	private void ChangeMonitoringDevice(string? deviceId)
		=> PushCommand(RemoteMixerCommands.ChangeMonitoringDevice(deviceId));

	/// <summary>
	/// Commands issued after Dispose are dropped and never reach the sync service.
	/// </summary>
	internal void PushCommand(RemoteMixerCommandDto command)
	{
		if (_disposed)
		{
			return;
		}

		_syncService.PushRemoteMixerCommand(command);
	}

	/// <summary>
	/// Can be called more than once, since _disposed returns early. Mixes is copied with ToArray
	/// before the shutdown loop so the collection is not enumerated while mixes dispose.
	/// </summary>
	public void Dispose()
	{
		if (_disposed)
		{
			return;
		}

		_disposed = true;
		_syncService.RemoteMixerSnapshotReceived -= OnRemoteMixerSnapshotReceived;
		_syncService.RemoteAvailableProcessesReceived -= OnRemoteAvailableProcessesReceived;
		_levelMeterService.RemoteLevelMeterSnapshotReceived -= OnRemoteLevelMeterSnapshotReceived;
		_syncService.RemoteAvailableInputDevicesReceived -= OnRemoteAvailableInputDevicesReceived;
		_engine.PeerDisplayNameChanged -= OnPeerDisplayNameChanged;
		_engine.StateChanged -= OnEngineStateChanged;
		FeedbackLoopGuard.Changed -= OnFeedbackLoopGuardChanged;
		_levelMeterFlush.Dispose();

		foreach (var mix in Mixes.ToArray())
		{
			mix.DisposeForShutdown();
		}

		_mixLookup.Clear();
		_channelLookup.Clear();
		_levelMeterInbox.Clear();
	}

	private void OnFeedbackLoopGuardChanged(object? sender, System.EventArgs e)
	{
		NotifyAvailableInputsChanged();
	}

	/// <summary>
	/// Only the Disconnect state triggers a reset, and the reset runs on the dispatcher.
	/// </summary>
	private void OnEngineStateChanged(object? sender, WaveCastApplicationState state)
	{
		if (state != WaveCastApplicationState.Disconnect)
		{
			return;
		}

		_dispatcher.TryEnqueue(ResetPeerState);
	}

	/// <summary>
	/// The disposed check is repeated because the reset is queued and may run after Dispose.
	/// </summary>
	private void ResetPeerState()
	{
		if (_disposed)
		{
			return;
		}

		AvailableOutputDevices.Clear();
		AvailableInputDevices.Clear();
		AvailableProcesses.Clear();
		AvailableWaveCastPeerMixes.Clear();
		_peerCapabilities = null;
		NotifyAvailableInputsChanged();

		// Mixes are disposed before the collections and lookups are cleared; the add flags go back
		// to true, which matches having no capabilities.
		foreach (var mix in Mixes)
		{
			mix.Dispose();
		}

		Mixes.Clear();
		Channels.Clear();
		_mixLookup.Clear();
		_channelLookup.Clear();
		_levelMeterInbox.Clear();
		MonitoringDevice = null;
		CanAddInputChannel = true;
		CanAddOutputMix = true;
	}

	/// <summary>
	/// Sends the whole mixer state rather than a delta on every control change.
	/// </summary>
	internal void NotifyControlChanged()
	{
		if (_disposed)
		{
			return;
		}

		var control = BuildControlSnapshot();
		_syncService.PushRemoteMixerControl(control);
	}

	private void OnRemoteAvailableInputDevicesReceived(
		object? sender,
		System.Collections.Generic.IReadOnlyList<RemoteAudioDeviceDto> devices)
	{
		_dispatcher.TryEnqueue(() => ApplyAvailableInputDevices(devices));
	}

	private void ApplyAvailableInputDevices(System.Collections.Generic.IReadOnlyList<RemoteAudioDeviceDto> devices)
	{
		if (_disposed)
		{
			return;
		}

		// Devices are matched by Id; no updater is passed.
		AvailableInputDevices.Sync(
			devices,
			d => d.Id,
			d => d.Id,
			d => d,
			null!);

		// Live stream catalogs already drive wizard presence. Fall back to the legacy
		// available-input-device presence when a channel has no live stream rows.
		foreach (var channel in Channels)
		{
			if (channel.Processes.Count == 0)
			{
				// A device missing from the list counts as present. Present gives InputPresence(1,
				// 1) and absent gives InputPresence(1, 0).
				var present = devices.FirstOrDefault(d => d.Id == channel.Id)?.IsPresent ?? true;
				channel.Presence = new InputPresence(1, present ? 1 : 0);
			}
		}

		NotifyAvailableInputsChanged();
	}

	/// <summary>
	/// Snapshot, process and device events are handled on the dispatcher, because they change bound
	/// collections.
	/// </summary>
	private void OnRemoteMixerSnapshotReceived(object? sender, RemoteMixerSnapshot snapshot)
	{
		_dispatcher.TryEnqueue(() => ApplySnapshot(snapshot));
	}

	private void OnRemoteAvailableProcessesReceived(
		object? sender,
		System.Collections.Generic.IReadOnlyList<RemoteProcessDto> processes)
	{
		_dispatcher.TryEnqueue(() => ApplyAvailableProcesses(processes));
	}

	/// <summary>
	/// Level snapshots are not dispatched one by one; they are queued and applied in batches by the
	/// flush callback.
	/// </summary>
	private void OnRemoteLevelMeterSnapshotReceived(object? sender, RemoteLevelMeterSnapshot snapshot)
	{
		_levelMeterInbox.Post(snapshot);
		_levelMeterFlush.Request();
	}

	/// <summary>
	/// An exception is logged with the peer's computer name instead of escaping from the dispatcher
	/// callback.
	/// </summary>
	private void ApplySnapshot(RemoteMixerSnapshot snapshot)
	{
		if (_disposed)
		{
			return;
		}

		try
		{
			ApplySnapshotCore(snapshot);
		}
		catch (System.Exception ex)
		{
			_logger.LogError(
				ex,
				"Failed to apply remote mixer snapshot from {ComputerName}",
				snapshot.ComputerName);
		}
	}

	/// <summary>
	/// The order matters. Mixes sync before channels, and elements are rebuilt last because
	/// RebuildElements walks Mixes and reads _channelLookup. Capabilities and flags come after, so
	/// mix counts are current. For example, with no capabilities, 3 mixes and a maximum of 4,
	/// CanAddOutputMix is true, and with 1 mix CanDeleteMix is false.
	/// </summary>
	private void ApplySnapshotCore(RemoteMixerSnapshot snapshot)
	{
		RemoteName = snapshot.ComputerName;
		IsLoading = false;

		MonitoringDevice = snapshot.MonitoringDevice;
		// Volume and mute come from the peer, so pushing them back is suppressed while the scope
		// is open; with no device they reset to 1 and unmuted.
		using (_applyingMonitoring.Begin())
		{
			MonitoringVolume = snapshot.MonitoringDevice?.Volume ?? 1f;
			MonitoringMuted = snapshot.MonitoringDevice?.IsMuted ?? false;
		}

		// The same device list is passed to SyncMixes as the catalog for resolving each mix's
		// outputs.
		var existingOutputDevices = snapshot.AvailableOutputDevices ?? [];
		AvailableOutputDevices.Sync(
			existingOutputDevices,
			OutputDeviceSyncKey,
			OutputDeviceSyncKey,
			d => d,
			null!);
		AvailableWaveCastPeerMixes.Sync(
			snapshot.WaveCastPeerMixes ?? [],
			PeerMixSyncKey,
			PeerMixSyncKey,
			m => m,
			updater: null!);

		SyncMixes(snapshot.Mixes, existingOutputDevices);
		SyncChannels(snapshot.Channels);
		RebuildElements(snapshot.Channels);
		_peerCapabilities = snapshot.Capabilities;
		CanAddInputChannel = _peerCapabilities?.CanAddInputChannel ?? true;
		CanAddOutputMix = _peerCapabilities?.CanAddOutputMix ?? Mixes.Count < _audioMixer.MaxOutputMixes;
		CanDeleteMix = Mixes.Count > MinOutputMixes;
		NotifyAvailableInputsChanged();
	}

	private void ApplyAvailableProcesses(System.Collections.Generic.IReadOnlyList<RemoteProcessDto> processes)
	{
		if (_disposed)
		{
			return;
		}

		// Processes are matched by Id; existing rows are updated in place through Apply, and new
		// ids get new rows.
		AvailableProcesses.Sync(
			processes,
			p => p.Id,
			p => p.Id,
			p => new RemoteProcessRowViewModel(p),
			(vm, dto) => vm.Apply(dto));

		// The catalog is built once after the sync, and every channel refreshes its icons from it.
		var catalog = GetAvailableProcessCatalog();
		foreach (var remoteChannel in Channels)
		{
			remoteChannel.RefreshInputChannelIcons(catalog);
		}

		NotifyAvailableInputsChanged();
	}

	/// <summary>
	/// Entries are keyed by Id, so a later row with the same Id replaces an earlier one.
	/// </summary>
	internal System.Collections.Generic.IReadOnlyDictionary<string, RemoteProcessDto> GetAvailableProcessCatalog()
	{
		var catalog = new System.Collections.Generic.Dictionary<string, RemoteProcessDto>(AvailableProcesses.Count);
		foreach (var p in AvailableProcesses)
		{
			catalog[p.Id] = p.ToDto();
		}

		return catalog;
	}

	private void SyncMixes(System.Collections.Generic.List<RemoteMixDto> dtos, System.Collections.Generic.IReadOnlyList<RemoteAudioDeviceDto> outputCatalog)
	{
		// Sorts the snapshot's own list in place by Index, so the collection follows the peer's
		// order.
		dtos.Sort((a, b) => a.Index.CompareTo(b.Index));

		Mixes.Sync(
			dtos,
			vm => vm.Id,
			dto => dto.Id,
			dto =>
			{
				// A newly created mix is registered in the lookup at once; a removed mix is
				// unregistered and disposed.
				var vm = new RemoteMixerMixViewModel(this);
				_mixLookup[dto.Id] = vm;
				return vm;
			},
			(vm, dto) => vm.ApplyDto(dto, outputCatalog),
			vm =>
			{
				_mixLookup.Remove(vm.Id);
				vm.Dispose();
			});
	}

	private void SyncChannels(System.Collections.Generic.List<RemoteChannelDto> dtos)
	{
		// The same in-place sort means RebuildElements later walks channels in Index order.
		dtos.Sort((a, b) => a.Index.CompareTo(b.Index));

		Channels.Sync(
			dtos,
			vm => vm.Id,
			dto => dto.Id,
			dto =>
			{
				var vm = new RemoteMixerChannelViewModel(this);
				_channelLookup[dto.Id] = vm;
				return vm;
			},
			(vm, dto) => vm.ApplyDto(dto),
			vm =>
			{
				// Removed channels are only unregistered here, not disposed.
				_channelLookup.Remove(vm.Id);
			});
	}

	/// <summary>
	/// For each mix, existing elements are indexed by channel, and the snapshot's channels are
	/// walked in order. Missing elements are created, each element is given its volume or an
	/// out-of-mix state, and it is moved to its target position. Elements whose channel is gone are
	/// then removed. Example: channels [A, B] and elements [B, X]. A is appended and moved to 0,
	/// giving [A, B, X]; B is already at 1; X is removed, leaving [A, B].
	/// </summary>
	private void RebuildElements(System.Collections.Generic.List<RemoteChannelDto> channelDtos)
	{
		foreach (var mix in Mixes)
		{
			var existingElements = new System.Collections.Generic.Dictionary<string, RemoteMixerElementViewModel>();
			foreach (var el in mix.Elements)
			{
				existingElements[el.ChannelId] = el;
			}

			var activeChannelIds = new System.Collections.Generic.HashSet<string>();
			int targetIndex = 0;

			foreach (var channelDto in channelDtos)
			{
				activeChannelIds.Add(channelDto.Id);

				// A channel without a view model is still marked active, but it gets no element
				// and does not advance targetIndex.
				if (!_channelLookup.TryGetValue(channelDto.Id, out var channelVm))
				{
					continue;
				}

				if (!existingElements.TryGetValue(channelDto.Id, out var element))
				{
					element = new RemoteMixerElementViewModel(this, channelVm, mix);
					mix.Elements.Add(element);
				}

				var mixConfig = channelDto.MixConfigs.FirstOrDefault(mc => mc.MixId == mix.Id);
				if (mixConfig != null)
				{
					element.ApplyFromSnapshot(mixConfig.Volume, mixConfig.IsMuted, isInMix: true);
				}
				else
				{
					// A channel outside this mix keeps an element, with volume 0, unmuted and
					// isInMix false.
					element.ApplyFromSnapshot(0f, false, isInMix: false);
				}

				int currentIndex = mix.Elements.IndexOf(element);
				if (currentIndex >= 0 && currentIndex != targetIndex)
				{
					mix.Elements.Move(currentIndex, targetIndex);
				}

				targetIndex++;
			}

			// Runs backwards so that RemoveAt never shifts an index that has not been checked yet.
			for (int i = mix.Elements.Count - 1; i >= 0; i--)
			{
				if (!activeChannelIds.Contains(mix.Elements[i].ChannelId))
				{
					mix.Elements[i].Dispose();
					mix.Elements.RemoveAt(i);
				}
			}
		}
	}

	private void ApplyPendingLevelMeters()
	{
		if (_disposed)
		{
			return;
		}

		// Ids with no view model in the lookups are skipped.
		var (mixes, channels) = _levelMeterInbox.Take();

		foreach (var (mixId, level) in mixes)
		{
			if (_mixLookup.TryGetValue(mixId, out var mixVm))
			{
				mixVm.AudioLevel = level;
			}
		}

		foreach (var (channelId, level) in channels)
		{
			if (_channelLookup.TryGetValue(channelId, out var channelVm))
			{
				channelVm.AudioLevel = level;
			}
		}
	}

	/// <summary>
	/// Carries mix and channel settings plus output devices. A channel's MixConfigs list only mixes
	/// whose element is in the mix, and list order stands in for position, since no index is set.
	/// </summary>
	private RemoteMixerSnapshot BuildControlSnapshot()
	{
		var snapshot = new RemoteMixerSnapshot
		{
			ComputerName = RemoteName
		};

		foreach (var mixVm in Mixes)
		{
			var mixDto = new RemoteMixDto
			{
				Id = mixVm.Id,
				Name = mixVm.Name,
				Volume = mixVm.Volume,
				IsMuted = mixVm.IsMuted,
				IconId = mixVm.SelectedIcon,
				HasWaveCastOutput = mixVm.HasWaveCastOutput,
			};

			foreach (var outputDevice in mixVm.OutputDevices)
			{
				mixDto.OutputDevices.Add(new RemoteAudioDeviceDto
				{
					Id = outputDevice.DeviceId,
					Name = outputDevice.FriendlyName,
					Volume = outputDevice.Volume,
					IsMuted = outputDevice.IsMuted,
				});
			}

			snapshot.Mixes.Add(mixDto);
		}

		foreach (var channelVm in Channels)
		{
			var channelDto = new RemoteChannelDto
			{
				Id = channelVm.Id,
				Name = channelVm.Name,
				Level = channelVm.InputChannelVolume,
				IsMuted = channelVm.IsMuted,
				IconId = channelVm.SelectedIcon,
			};

			foreach (var mixVm in Mixes)
			{
				var element = mixVm.Elements.FirstOrDefault(e => e.ChannelId == channelVm.Id);

				if (element is not null && element.IsInMix)
				{
					channelDto.MixConfigs.Add(new RemoteChannelMixDto
					{
						MixId = mixVm.Id,
						Volume = element.VolumeLevel,
						IsMuted = element.IsMuted,
					});
				}
			}

			snapshot.Channels.Add(channelDto);
		}

		return snapshot;
	}

	private void OnPeerDisplayNameChanged(object? sender, (string ComputerName, string DisplayName) update)
	{
		// Updates for other peers are ignored; the matching name's dependent properties are raised
		// on the dispatcher.
		if (update.ComputerName != RemoteName)
		{
			return;
		}

		_dispatcher.TryEnqueue(() =>
		{
			OnPropertyChanged(nameof(ResolvedRemoteName));
			OnPropertyChanged(nameof(Header));
		});
	}
}
