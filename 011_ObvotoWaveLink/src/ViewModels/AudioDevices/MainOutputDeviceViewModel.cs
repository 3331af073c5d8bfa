/*
 * Keeps the mixer's main output device in step with the user's choice, in either a manual mode or
 * an auto mode that picks the highest-ranked present device from a persisted priority list. The
 * constructor copies the present outputs into OutputDevices, loads the priority list from the
 * mixer, reconnects stale entries to devices whose endpoint identity matches, and resolves the
 * first selection. After that, changes to the device list go through OnOutputDevicesChanged, and
 * edits to the priority list are written back through OnPriorityListChanged. Every change of
 * SelectedOutputDevice passes through OnSelectedOutputDeviceChanged, which moves the mix
 * assignment, updates the mixer, analytics and monitoring hooks, and leaves auto mode unless
 * _isApplyingAutoSelection marks the change as automatic. Presentation fake outputs are merged
 * into the same lists, and a selection that disappears is replaced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.Services.Analytics;
using Obvoto.WaveLink.ViewModels.Devices;

namespace Obvoto.WaveLink.ViewModels.AudioDevices;

public sealed partial class MainOutputDeviceViewModel : ObservableObject, IMonitoringDeviceStateProvider
{
    private readonly IAudioMixer _audioMixer;
    private readonly IDeviceListViewModel _deviceListViewModel;
    private readonly IMainOutputDeviceAnalytics _mainOutputDeviceAnalytics;
    /// <summary>
    /// Set when the constructor resolves no device, so that the first later selection change is
    /// reported to analytics as the initial one; OnSelectedOutputDeviceChanged then clears it.
    /// </summary>
    private bool _initialAnalyticsPending;

    public event EventHandler<GenericOutputDeviceViewModel?>? SelectedOutputDeviceChanged;
    public event EventHandler? RequestManagePriorityDialog;

    public ObservableCollection<GenericOutputDeviceViewModel> OutputDevices { get; }
    public ObservableCollection<MainOutputPriorityItemViewModel> PriorityList { get; } = new();
    public FilteredObservableCollection<GenericOutputDeviceViewModel> OutputDevicesView { get; }
    /// <summary>
    /// One past the ranked count, so three entries give 4. It is computed, so
    /// RefreshPriorityPositions raises its change notification by hand.
    /// </summary>
    public int NextPriorityPosition => PriorityList.Count + 1;
    public bool HasRankedDevices => PriorityList.Count > 0;

    public FilteredObservableCollection<GenericOutputDeviceViewModel> AddableOutputDevices { get; }

    public bool HasAddableOutputDevices => AddableOutputDevices.Count > 0;

    [ObservableProperty]
    private bool _isAutoModeEnabled;

    [ObservableProperty]
    private GenericOutputDeviceViewModel? _selectedOutputDevice;

    /// <summary>
    /// Raised around assignments of SelectedOutputDevice made by code, so that
    /// OnSelectedOutputDeviceChanged does not treat them as manual picks and switch auto mode off.
    /// </summary>
    private bool _isApplyingAutoSelection;
    /// <summary>
    /// When set, OnSelectedOutputDeviceChanged skips moving the old device's mix assignment;
    /// ReloadFromAppLogic sets it because ResolveSelectedOutputDeviceAndMigrateMix has already done
    /// that migration.
    /// </summary>
    private bool _suppressStaleMixMigration;
    private FilteredObservableCollection<GenericOutputDeviceViewModel>? _fakeOutputDevices;
    /// <summary>
    /// The last non-fake selection and the mix holding the fake device, both recorded when the user
    /// switches to a fake output; ReplaceRemovedFakeSelection uses them when that fake output
    /// disappears.
    /// </summary>
    private GenericOutputDeviceViewModel? _deviceBeforeFakeSelection;
    private AppLogic.Models.Configuration.AudioMix.IAudioMixModel? _listeningMixBeforeFakeSelection;
    private IPresentationFakeDeviceStore? _fakeDeviceStore;

    public MainOutputDeviceViewModel(IAudioMixer audioMixer,
        IDeviceListViewModel deviceListViewModel,
        IMainOutputDeviceAnalytics mainOutputDeviceAnalytics,
        IPresentationFakeDeviceStore? presentationFakeDeviceStore = null)
    {
        _audioMixer = audioMixer;
        _deviceListViewModel = deviceListViewModel;
        _mainOutputDeviceAnalytics = mainOutputDeviceAnalytics;

        // A separate copy rather than the present list itself, so it can keep holding the selected
        // device after that device stops being present (see HandleRemove).
        OutputDevices = new ObservableCollection<GenericOutputDeviceViewModel>(deviceListViewModel.PresentHardwareOutputDevices);
        // Assigning the backing field bypasses the generated property setter during construction.
        _isAutoModeEnabled = _audioMixer.IsMainOutputAutoModeEnabled;

        // Order matters: load the stored entries, swap stale ones for reconnected devices, then
        // number them. The CollectionChanged handler is only attached further down, so these edits
        // are not persisted one by one; reconciliation persists once itself if it replaced
        // anything.
        InitializePriorityList();
        ReconcilePriorityListIdentity(_deviceListViewModel.PresentHardwareOutputDevices);
        RefreshPriorityPositions();

        // The predicate reads PriorityList live, so the view has to be refreshed after every
        // priority edit; OnPriorityListChanged does that.
        AddableOutputDevices = _deviceListViewModel.GetFilteredPresentHardwareOutputDevices(
            device => PriorityList.All(priority => priority.Id != device.DeviceId));
        AddableOutputDevices.CollectionChanged += (_, _) => OnPropertyChanged(nameof(HasAddableOutputDevices));

        // Set through the field, so the change handler does not run; the flag, mixer assignment
        // and monitoring hook are therefore applied by hand below.
        _selectedOutputDevice = ResolveSelectedOutputDeviceAndMigrateMix();
        // A device that is known but not present, such as a stored main output that is unplugged,
        // is still added so the selection can be shown.
        if (_selectedOutputDevice is { IsPresent: false })
        {
            OutputDevices.Add(_selectedOutputDevice);
        }

        // Sorted by FriendlyName under the current culture, and re-sorted when a device's
        // FriendlyName changes.
        OutputDevicesView = new FilteredObservableCollection<GenericOutputDeviceViewModel>(OutputDevices, null)
        {
            CustomSort = Comparer<GenericOutputDeviceViewModel>.Create(
                (x, y) => string.Compare(x.FriendlyName, y.FriendlyName, StringComparison.CurrentCulture))
        };
        OutputDevicesView.SetObservedSortProperties(nameof(GenericOutputDeviceViewModel.FriendlyName));

        if (_selectedOutputDevice is not null)
        {
            _selectedOutputDevice.IsSelectedMainOutputDevice = true;
            _audioMixer.MainOutputDevice = _selectedOutputDevice.AudioDeviceInfo;
        }

        PriorityList.CollectionChanged += OnPriorityListChanged;
        _deviceListViewModel.PresentHardwareOutputDevices.CollectionChanged += OnOutputDevicesChanged;

        StartListingPresentationFakeOutputs(presentationFakeDeviceStore);

        // With a device, the initial analytics event fires now; with none, it waits for the first
        // selection change.
        if (_selectedOutputDevice is not null)
        {
            _mainOutputDeviceAnalytics.OnMainOutputDeviceChange(_selectedOutputDevice.OutputDevice, true);
        }
        else
        {
            _initialAnalyticsPending = true;
        }

        // With no old value, this only subscribes to the new device and raises
        // MonitoringStateChanged once.
        HookMonitoringState(oldValue: null, _selectedOutputDevice);
    }

    /// <summary>
    /// Opens the priority dialog only when this call turned auto mode on and the ranking was empty.
    /// </summary>
    [RelayCommand]
    private void SelectAutoMode()
    {
        if (EnableAutoMode())
        {
            RequestManagePriorityDialog?.Invoke(this, EventArgs.Empty);
        }
    }

    public void EnsureAutoModeEnabled()
    {
        EnableAutoMode();
    }

    /// <summary>
    /// Returns true only when auto mode was off and the priority list was empty. In that case a
    /// present current device is added as the only ranked entry, and OnPriorityListChanged persists
    /// and recomputes. Otherwise the list is persisted directly. IsAutoModeEnabled is set first so
    /// that either path stores auto mode as on.
    /// </summary>
    private bool EnableAutoMode()
    {
        if (IsAutoModeEnabled)
        {
            return false;
        }

        var seedPriorityList = PriorityList.Count == 0;
        IsAutoModeEnabled = true;

        if (seedPriorityList)
        {
            var current = SelectedOutputDevice;
            if (current is not null && current.IsPresent)
            {
                AddPriorityListDevice(current);
                return seedPriorityList;
            }
        }

        PersistPriorityListAndRecompute();
        return seedPriorityList;
    }

    /// <summary>
    /// New entries go to the end, which is the lowest priority. A device whose DeviceId is already
    /// ranked is ignored.
    /// </summary>
    [RelayCommand]
    private void AddPriorityListDevice(GenericOutputDeviceViewModel? device)
    {
        if (device is null)
        {
            return;
        }

        if (PriorityList.Any(item => item.Id == device.DeviceId))
        {
            return;
        }

        var entry = BuildPriorityEntry(device);
        PriorityList.Add(new MainOutputPriorityItemViewModel(entry, device));
        // Persist handled by CollectionChanged handler.
    }

    /// <summary>
    /// Snapshots every identity field so the entry can still be matched to the same endpoint after
    /// its DeviceId changes.
    /// </summary>
    private static MainOutputPriorityEntrySettings BuildPriorityEntry(GenericOutputDeviceViewModel device)
    {
        return new MainOutputPriorityEntrySettings
        {
            Id = device.DeviceId,
            Name = device.FriendlyName,
            AudioDeviceType = device.DeviceType,
            WaveDeviceType = device.WaveDeviceType,
            WaveLinkDeviceId = device.OutputDevice.WaveLinkDeviceId,
            EndpointName = device.Name,
            ContainerId = device.OutputDevice.EndpointContainerId,
            InstancePath = device.OutputDevice.EndpointInstancePath,
            StableId = device.OutputDevice.EndpointStableId
        };
    }

    /// <summary>
    /// For each ranked entry whose device is absent, looks for a present device that is the same
    /// endpoint under a new id, and replaces the entry with it in place.
    /// </summary>
    private void ReconcilePriorityListIdentity(IEnumerable<GenericOutputDeviceViewModel> candidates)
    {
        var pendingReconnections = PriorityList
            .Where(entry => !entry.IsPresent)
            .ToArray();

        if (pendingReconnections.Length == 0)
        {
            return;
        }

        var availableCandidates = candidates.ToArray();

        // Built once from the entries as they stand, so present devices already ranked are never
        // offered as reconnection targets.
        var rankedDeviceIds = PriorityList
            .Select(entry => entry.Id)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);

        var reconnections = new Dictionary<GenericOutputDeviceViewModel, List<MainOutputPriorityItemViewModel>>();

        foreach (var staleEntry in pendingReconnections)
        {
            // Candidates must share both device types with the stale entry and must not be ranked
            // already.
            var candidatesInScope = availableCandidates
                .Where(device =>
                    device.DeviceType == staleEntry.AudioDeviceType &&
                    device.WaveDeviceType == staleEntry.WaveDeviceType &&
                    !rankedDeviceIds.Contains(device.DeviceId))
                .ToArray();

            var match = AudioEndpointIdentityMatcher.FindUniqueMatch(
                ToEndpointIdentity(staleEntry),
                candidatesInScope,
                ToEndpointIdentity,
                out _);

            if (match is null)
            {
                continue;
            }

            if (!reconnections.TryGetValue(match, out var staleEntries))
            {
                staleEntries = [];
                reconnections.Add(match, staleEntries);
            }

            staleEntries.Add(staleEntry);
        }

        var persistenceIsNeeded = false;

        // A device matched by two or more stale entries is ambiguous and is skipped; for example,
        // two stale headsets both matching one new endpoint leave both entries stale.
        foreach (var (device, staleEntries) in reconnections)
        {
            if (staleEntries.Count != 1)
            {
                continue;
            }

            var staleEntry = staleEntries[0];
            var index = PriorityList.IndexOf(staleEntry);
            // The new entry keeps the old position. The indexer raises a Replace, so callers that
            // must avoid persisting each replacement detach the handler first.
            PriorityList[index] = new MainOutputPriorityItemViewModel(BuildPriorityEntry(device), device)
            {
                Position = staleEntry.Position
            };
            persistenceIsNeeded = true;
        }

        if (persistenceIsNeeded)
        {
            // No recompute here; each caller decides when to re-pick.
            PersistPriorityListAndRecompute(recompute: false);
        }
    }

    /// <summary>
    /// With the handler detached, each replacement skips persisting, recomputing and refreshing
    /// positions; the reconciliation persists once at its end.
    /// </summary>
    private void ReconcileWithoutIntermediatePersist(IEnumerable<GenericOutputDeviceViewModel> candidates)
    {
        WithPriorityListChangesSuppressed(() => ReconcilePriorityListIdentity(candidates));
    }

    /// <summary>
    /// Reattaches in finally, so an exception in mutate does not leave the list without its
    /// handler.
    /// </summary>
    private void WithPriorityListChangesSuppressed(Action mutate)
    {
        PriorityList.CollectionChanged -= OnPriorityListChanged;
        try
        {
            mutate();
        }
        finally
        {
            PriorityList.CollectionChanged += OnPriorityListChanged;
        }
    }

    /// <summary>
    /// The stored side supplies no friendly name, unlike the device side below.
    /// </summary>
    private static AudioEndpointIdentity ToEndpointIdentity(MainOutputPriorityItemViewModel entry)
    {
        return new AudioEndpointIdentity(
            entry.Id,
            entry.StableId,
            entry.WaveLinkDeviceId,
            entry.InstancePath,
            entry.ContainerId,
            entry.EndpointName,
            FriendlyName: null,
            entry.AudioDeviceType);
    }

    private static AudioEndpointIdentity ToEndpointIdentity(GenericOutputDeviceViewModel device)
    {
        return new AudioEndpointIdentity(
            device.DeviceId,
            device.OutputDevice.EndpointStableId,
            device.OutputDevice.WaveLinkDeviceId,
            device.OutputDevice.EndpointInstancePath,
            device.OutputDevice.EndpointContainerId,
            device.Name,
            device.FriendlyName,
            device.DeviceType);
    }

    [RelayCommand]
    private void RemovePriorityListDevice(MainOutputPriorityItemViewModel? item)
    {
        if (item is null)
        {
            return;
        }

        PriorityList.Remove(item);
        // Persist handled by CollectionChanged.
    }

    /// <summary>
    /// Mirrors present-device changes into OutputDevices. Added devices, or the whole list after a
    /// Reset, are offered as reconnection targets for stale priority entries. Removed devices
    /// cannot be targets, and Replace and Move only reach the refresh below.
    /// </summary>
    private void OnOutputDevicesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                HandleAdd(e.NewItems);
                ReconcileWithoutIntermediatePersist(e.NewItems?.OfType<GenericOutputDeviceViewModel>() ?? []);
                break;
            case NotifyCollectionChangedAction.Reset:
                HandleReset();
                ReconcileWithoutIntermediatePersist(_deviceListViewModel.PresentHardwareOutputDevices);
                break;
            case NotifyCollectionChangedAction.Remove:
                HandleRemove(e.OldItems);
                break;
        }

        RefreshPriorityListPresence();

        // In auto mode the pick is recomputed; in manual mode listeners are told again only when
        // the selected device was among the changed items.
        if (IsAutoModeEnabled)
        {
            ApplyAutoPickIfChanged();
        }
        else if (SelectedDeviceIsAffectedBy(e))
        {
            SelectedOutputDeviceChanged?.Invoke(this, SelectedOutputDevice);
        }
    }

    /// <summary>
    /// Items are compared by DeviceId, and a Reset always counts, since it carries no item lists.
    /// </summary>
    private bool SelectedDeviceIsAffectedBy(NotifyCollectionChangedEventArgs e)
    {
        bool ContainsSelected(System.Collections.IList? items)
            => items is not null && items.OfType<GenericOutputDeviceViewModel>().Any(d => d.DeviceId == SelectedOutputDevice!.DeviceId);

        return SelectedOutputDevice is not null &&
               (e.Action == NotifyCollectionChangedAction.Reset ||
                ContainsSelected(e.OldItems) ||
                ContainsSelected(e.NewItems));
    }

    /// <summary>
    /// The selected main output stays in OutputDevices even when it leaves the present list;
    /// SweepStaleOutputDevices removes such leftovers when auto mode switches away from them.
    /// </summary>
    private void HandleRemove(System.Collections.IList? items)
    {
        if (items is null)
        {
            return;
        }

        foreach (var item in items)
        {
            if (item is GenericOutputDeviceViewModel oldDevice &&
                !oldDevice.IsSelectedMainOutputDevice)
            {
                OutputDevices.Remove(oldDevice);
            }
        }
    }

    /// <summary>
    /// Deduplicated by DeviceId, so a device whose stale copy is still kept as the selection is not
    /// added twice.
    /// </summary>
    private void HandleAdd(System.Collections.IList? items)
    {
        if (items is null)
        {
            return;
        }

        foreach (var item in items)
        {
            if (item is GenericOutputDeviceViewModel newDevice &&
                !OutputDevices.Any(dev => dev.DeviceId == newDevice.DeviceId))
            {
                OutputDevices.Add(newDevice);
            }
        }
    }

    private void HandleReset()
    {
        // Copies are taken because HandleRemove edits OutputDevices while iterating. The
        // fake-output sync then removes fake devices that have left their filtered view.
        HandleRemove(OutputDevices.ToList());
        HandleAdd(_deviceListViewModel.PresentHardwareOutputDevices.ToList());
        SyncPresentationFakeOutputs();
    }

    /// <summary>
    /// Reloads mode and ranking from the mixer, rebuilds the device list, then resolves the
    /// selection, moving the listening mix if the resolved device differs from the stored one.
    /// </summary>
    public void ReloadFromAppLogic()
    {
        ReloadPriorityListFromAppLogic();
        HandleReset();

        // Preserve stale-mix migration: if the resolved device differs from the
        // stored MainOutputDevice id, move the listening output assignment over.
        var resolved = ResolveSelectedOutputDeviceAndMigrateMix();
        if (resolved is null)
        {
            return;
        }

        _audioMixer.MainOutputDevice = resolved.AudioDeviceInfo;

        if (!ReferenceEquals(resolved, SelectedOutputDevice))
        {
            _suppressStaleMixMigration = true;
            // In auto mode the flag keeps the change handler from turning auto mode off; in manual
            // mode there is nothing to turn off.
            _isApplyingAutoSelection = IsAutoModeEnabled;
            try
            {
                SelectedOutputDevice = resolved;
            }
            finally
            {
                _suppressStaleMixMigration = false;
                _isApplyingAutoSelection = false;
            }
        }
    }

    /// <summary>
    /// Manual mode uses the mixer's stored device. Auto mode uses the highest-ranked present
    /// device, or else the WaveLink default.
    /// </summary>
    private GenericOutputDeviceViewModel? ResolveSelectedOutputDevice()
    {
        if (!IsAutoModeEnabled)
        {
            return GetOutputDeviceFromModel();
        }

        return ComputeAutoPick()
               ?? ResolveWaveLinkDefaultPick();
    }

    private GenericOutputDeviceViewModel? ResolveSelectedOutputDeviceAndMigrateMix()
    {
        // Captured before resolving, because ResolveWaveLinkDefaultPick can overwrite the mixer's
        // main output. For example, a stored id "A" that resolves to device "B" moves A's mix
        // assignment to B; ids differing only by case count as equal.
        var previousId = _audioMixer.MainOutputDevice?.Id;
        var resolved = ResolveSelectedOutputDevice();
        if (resolved is null)
        {
            return null;
        }

        if (previousId is not null &&
            !string.Equals(previousId, resolved.DeviceId, StringComparison.OrdinalIgnoreCase))
        {
            MigrateListeningMixAssignment(previousId, resolved);
        }

        return resolved;
    }

    private void ReloadPriorityListFromAppLogic()
    {
        IsAutoModeEnabled = _audioMixer.IsMainOutputAutoModeEnabled;

        // The handler is detached so that Clear and the re-adds do not each persist through
        // OnPriorityListChanged while InitializePriorityList is still reading the mixer's stored
        // list.
        WithPriorityListChangesSuppressed(() =>
        {
            PriorityList.Clear();
            InitializePriorityList();
            ReconcilePriorityListIdentity(_deviceListViewModel.PresentHardwareOutputDevices);
        });

        RefreshPriorityPositions();
        AddableOutputDevices.Refresh();
    }

    public void SelectManualDevice(GenericOutputDeviceViewModel device)
    {
        // Auto mode is left and persisted first, without a recompute, so the selection below is
        // not overridden by an auto pick.
        if (IsAutoModeEnabled)
        {
            IsAutoModeEnabled = false;
            PersistPriorityListAndRecompute(recompute: false);
        }

        SelectedOutputDevice = device;
    }

    /// <summary>
    /// Duplicate ids, compared without case, keep their first entry. An id with no known device
    /// still gets an item, which is then marked as absent.
    /// </summary>
    private void InitializePriorityList()
    {
        var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var entry in _audioMixer.MainOutputPriorityList)
        {
            if (!seen.Add(entry.Id))
            {
                continue;
            }

            var device = _deviceListViewModel.GetOutputDevice(entry.Id);
            PriorityList.Add(new MainOutputPriorityItemViewModel(entry, device));
        }
    }

    /// <summary>
    /// Positions are 1-based and follow list order; removing the second of three entries leaves
    /// positions 1 and 2.
    /// </summary>
    private void RefreshPriorityPositions()
    {
        for (var i = 0; i < PriorityList.Count; i++)
        {
            PriorityList[i].Position = i + 1;
        }

        OnPropertyChanged(nameof(NextPriorityPosition));
        OnPropertyChanged(nameof(HasRankedDevices));
    }

    /// <summary>
    /// Each item is updated from the live device with its id, or from null when none is found.
    /// </summary>
    private void RefreshPriorityListPresence()
    {
        foreach (var item in PriorityList)
        {
            var live = _deviceListViewModel.GetOutputDevice(item.Id);
            item.RefreshFromDevice(live);
        }
    }

    private void OnPriorityListChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // The Add Device flyout Exclude set is PriorityList.Any(Id == device.DeviceId);
        // without this refresh the just-removed device stays filtered out of the
        // flyout until some unrelated change calls Refresh().
        AddableOutputDevices.Refresh();

        RefreshPriorityPositions();

        // Removing the selected device's entry persists without a recompute, so the current output
        // is not switched away from immediately.
        var removedSelectedDevice = e.Action == NotifyCollectionChangedAction.Remove &&
                                    e.OldItems is not null &&
                                    e.OldItems.OfType<MainOutputPriorityItemViewModel>()
                                              .Any(item => item.Id == SelectedOutputDevice?.DeviceId);
        PersistPriorityListAndRecompute(recompute: !removedSelectedDevice);
    }

    /// <summary>
    /// List order is priority order. The mode flag and the full list are written together, and only
    /// auto mode re-picks.
    /// </summary>
    private void PersistPriorityListAndRecompute(bool recompute = true)
    {
        var settings = PriorityList.Select(item => item.ToSettings()).ToList();
        var comList = new List<MainOutputPriorityEntrySettings>();
        comList.AddRange(settings);
        _audioMixer.SetMainOutputPriorityConfiguration(IsAutoModeEnabled, comList);

        if (IsAutoModeEnabled && recompute)
        {
            ApplyAutoPickIfChanged();
        }
    }

    /// <summary>
    /// Ranks from the mixer's stored list rather than PriorityList, so edits must be persisted
    /// before this runs. Presence includes fake outputs.
    /// </summary>
    private GenericOutputDeviceViewModel? ComputeAutoPick()
    {
        var entry = MainOutputPrioritySelector.SelectHighestPriorityPresentDevice(
            _audioMixer.MainOutputPriorityList,
            id => FindPresentRankableOutputDevice(id) is not null);

        return entry is not null ? FindPresentRankableOutputDevice(entry.Id) : null;
    }

    /// <summary>
    /// Nothing happens when no device can be picked or the winner already has the selected
    /// DeviceId. Otherwise absent leftovers are swept first, keeping the winner, and the switch is
    /// flagged as automatic.
    /// </summary>
    private void ApplyAutoPickIfChanged()
    {
        var winner = ComputeAutoPick() ?? ResolveWaveLinkDefaultPick();
        if (winner is null || winner.DeviceId == SelectedOutputDevice?.DeviceId)
        {
            return;
        }

        SweepStaleOutputDevices(winner);
        _isApplyingAutoSelection = true;
        try
        {
            SelectedOutputDevice = winner;
        }
        finally
        {
            _isApplyingAutoSelection = false;
        }
    }

    /// <summary>
    /// As a side effect, sets the mixer's main output to the WaveLink default; returns the present
    /// device with that id, or null.
    /// </summary>
    private GenericOutputDeviceViewModel? ResolveWaveLinkDefaultPick()
    {
        _audioMixer.SetMainOutputDeviceToWaveLinkDefault();
        return _deviceListViewModel.PresentHardwareOutputDevices
                                   .FirstOrDefault(d => _audioMixer.MainOutputDevice is not null &&
                                                        d.DeviceId == _audioMixer.MainOutputDevice.Id);
    }

    /// <summary>
    /// Only the first mix that routes to the previous id is moved to the new device.
    /// </summary>
    private void MigrateListeningMixAssignment(string previousMainOutputDeviceId, GenericOutputDeviceViewModel newDevice)
    {
        foreach (var mix in _audioMixer.Mixes)
        {
            var assigned = mix.OutputDevicesSink.FirstOrDefault(d =>
                string.Equals(d.DeviceId, previousMainOutputDeviceId, StringComparison.OrdinalIgnoreCase));

            if (assigned is not null)
            {
                mix.RemoveOutputDevice(assigned);
                OutputDeviceMixHelper.AssignToMix(newDevice.OutputDevice, mix, _audioMixer.Mixes);
                return;
            }
        }
    }

    /// <summary>
    /// Removes absent devices kept as earlier selections, except the one being switched to; the
    /// query is copied before removing.
    /// </summary>
    private void SweepStaleOutputDevices(GenericOutputDeviceViewModel keep)
    {
        foreach (var stale in OutputDevices
                 .Where(d => !d.IsPresent && d.DeviceId != keep.DeviceId)
                 .ToList())
        {
            OutputDevices.Remove(stale);
        }
    }

    private GenericOutputDeviceViewModel? GetOutputDeviceFromModel()
    {
        // When the mixer has no main output, the predicate accepts the first present device.
        var currentMainOutputTargetDevice = _deviceListViewModel.PresentHardwareOutputDevices
            .FirstOrDefault(outputDeviceViewModel =>
                _audioMixer.MainOutputDevice is null ||
                outputDeviceViewModel.DeviceId == _audioMixer.MainOutputDevice.Id);

        if (currentMainOutputTargetDevice is not null)
        {
            return currentMainOutputTargetDevice;
        }

        // Falls back to a known but absent device with the stored id, then to the WaveLink
        // default.
        var storedMainOutputDevice = _deviceListViewModel.GenericOutputDevices
            .FirstOrDefault(outputDeviceViewModel =>
                _audioMixer.MainOutputDevice is not null &&
                outputDeviceViewModel.DeviceId == _audioMixer.MainOutputDevice.Id);

        return storedMainOutputDevice ?? ResolveWaveLinkDefaultPick();
    }

    public event EventHandler? MonitoringStateChanged;

    /// <summary>
    /// With no selection, monitoring reports full volume and unmuted.
    /// </summary>
    float IMonitoringDeviceStateProvider.Volume => SelectedOutputDevice?.Volume ?? 1f;
    bool IMonitoringDeviceStateProvider.IsMuted => SelectedOutputDevice?.IsMuted ?? false;

    /// <summary>
    /// The old device's mix assignment is moved to the new device unless a reload has already
    /// migrated it; nothing is moved if the old device was in no mix.
    /// </summary>
    partial void OnSelectedOutputDeviceChanged(GenericOutputDeviceViewModel? oldValue, GenericOutputDeviceViewModel? newValue)
    {
        AppLogic.Models.Configuration.AudioMix.IAudioMixModel? previousMix = null;
        if (oldValue is not null)
        {
            oldValue.IsSelectedMainOutputDevice = false;

            if (!_suppressStaleMixMigration)
            {
                previousMix = _audioMixer.Mixes.FirstOrDefault(val =>
                    val.OutputDevicesSink.Any(device => device.DeviceId == oldValue.DeviceId));

                previousMix?.RemoveOutputDevice(oldValue.OutputDevice);
            }
        }

        if (newValue is not null)
        {
            newValue.IsSelectedMainOutputDevice = true;

            if (previousMix is not null)
            {
                OutputDeviceMixHelper.AssignToMix(newValue.OutputDevice, previousMix, _audioMixer.Mixes);
            }
        }

        _audioMixer.MainOutputDevice = newValue?.AudioDeviceInfo;
        RememberDeviceBeforeFakeSelection(oldValue, newValue);
        SelectedOutputDeviceChanged?.Invoke(this, newValue);
        // The initial flag is passed once and then cleared, so only the first change after a
        // construction without a device counts as initial.
        _mainOutputDeviceAnalytics.OnMainOutputDeviceChange(SelectedOutputDevice?.OutputDevice, _initialAnalyticsPending);
        _initialAnalyticsPending = false;
        HookMonitoringState(oldValue, newValue);

        // A change not flagged as automatic is a manual pick: auto mode is turned off and
        // persisted without re-picking.
        if (!_isApplyingAutoSelection && IsAutoModeEnabled)
        {
            IsAutoModeEnabled = false;
            PersistPriorityListAndRecompute(recompute: false);
        }
    }

    /// <summary>
    /// Moves the PropertyChanged subscription to the current device, so only its volume and mute
    /// raise MonitoringStateChanged; the event is raised once because the reported values may have
    /// changed.
    /// </summary>
    private void HookMonitoringState(GenericOutputDeviceViewModel? oldValue, GenericOutputDeviceViewModel? newValue)
    {
        if (oldValue is not null)
        {
            oldValue.PropertyChanged -= OnSelectedDevicePropertyChanged;
        }

        if (newValue is not null)
        {
            newValue.PropertyChanged += OnSelectedDevicePropertyChanged;
        }

        MonitoringStateChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnSelectedDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(OutputDeviceViewModel.Volume) or nameof(OutputDeviceViewModel.IsMuted))
        {
            MonitoringStateChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private void StartListingPresentationFakeOutputs(IPresentationFakeDeviceStore? fakeDeviceStore)
    {
        _fakeOutputDevices = _deviceListViewModel.GetFilteredPresentHardwareOutputDevices(
            device => device.IsPresentationFakeDevice);
        _fakeOutputDevices.CollectionChanged += (_, _) => OnPresentationFakeOutputsChanged();
        SyncPresentationFakeOutputs();

        _fakeDeviceStore = fakeDeviceStore;
        if (_fakeDeviceStore is not null)
        {
            _fakeDeviceStore.FakeDevicesChanged += OnFakeDevicesChanged;
        }
    }

    /// <summary>
    /// Collects the endpoint ids of all stored fake devices and drops ranked fake entries whose id
    /// is no longer among them; each removal persists through OnPriorityListChanged.
    /// </summary>
    private void OnFakeDevicesChanged(object? sender, EventArgs e)
    {
        if (_fakeDeviceStore is null)
        {
            return;
        }

        var storedOutputIds = _fakeDeviceStore.FakeDevices
            .SelectMany(PresentationFakeDeviceIdentity.GetOutputs)
            .Select(output => output.EndpointId)
            .ToHashSet();

        // Remove priority entries whose fake device is gone
        var toRemove = PriorityList
            .Where(item => PresentationFakeDeviceIdentity.IsFakeEndpointId(item.Id) && !storedOutputIds.Contains(item.Id))
            .ToList();
        foreach (var item in toRemove)
        {
            PriorityList.Remove(item);
        }
    }

    /// <summary>
    /// Present hardware is searched first, then the fake-output view; ids are compared exactly.
    /// </summary>
    private GenericOutputDeviceViewModel? FindPresentRankableOutputDevice(string id)
    {
        return _deviceListViewModel.PresentHardwareOutputDevices.FirstOrDefault(device => device.DeviceId == id)
            ?? _fakeOutputDevices?.FirstOrDefault(device => device.DeviceId == id);
    }

    private void OnPresentationFakeOutputsChanged()
    {
        SyncPresentationFakeOutputs();
        RefreshPriorityListPresence();

        if (IsAutoModeEnabled)
        {
            ApplyAutoPickIfChanged();
        }
    }

    /// <summary>
    /// Fake devices that left the filtered view are removed from OutputDevices, with the selection
    /// replaced first if it is one of them; fake devices not yet listed are then added.
    /// </summary>
    private void SyncPresentationFakeOutputs()
    {
        if (_fakeOutputDevices is null)
        {
            return;
        }

        foreach (var device in OutputDevices
                     .Where(device => device.IsPresentationFakeDevice && !_fakeOutputDevices.Contains(device))
                     .ToList())
        {
            if (ReferenceEquals(device, SelectedOutputDevice))
            {
                ReplaceRemovedFakeSelection();
            }

            OutputDevices.Remove(device);
        }

        foreach (var device in _fakeOutputDevices.Where(device => !OutputDevices.Contains(device)).ToList())
        {
            OutputDevices.Add(device);
        }
    }

    /// <summary>
    /// Choosing a non-fake device clears the memory. Going from a real device to a fake one records
    /// the real device and the mix that now holds the fake one. Going from one fake to another
    /// keeps what was recorded.
    /// </summary>
    private void RememberDeviceBeforeFakeSelection(
        GenericOutputDeviceViewModel? oldValue,
        GenericOutputDeviceViewModel? newValue)
    {
        if (newValue is null || !newValue.IsPresentationFakeDevice)
        {
            _deviceBeforeFakeSelection = null;
            _listeningMixBeforeFakeSelection = null;
            return;
        }

        if (oldValue is not null && !oldValue.IsPresentationFakeDevice)
        {
            _deviceBeforeFakeSelection = oldValue;
            _listeningMixBeforeFakeSelection = _audioMixer.Mixes.FirstOrDefault(mix =>
                mix.OutputDevicesSink.Any(device => device.DeviceId == newValue.DeviceId));
        }
    }

    private void ReplaceRemovedFakeSelection()
    {
        // Read before the assignment below, which clears the remembered values once the
        // replacement is non-fake or null.
        var previousMix = _listeningMixBeforeFakeSelection;
        // Auto mode takes the ranked pick or the default. Manual mode returns to the remembered
        // device if it is present, else the default.
        var replacement = IsAutoModeEnabled
            ? ComputeAutoPick() ?? ResolveWaveLinkDefaultPick()
            : _deviceBeforeFakeSelection is { IsPresent: true } ? _deviceBeforeFakeSelection : ResolveWaveLinkDefaultPick();

        _isApplyingAutoSelection = IsAutoModeEnabled;
        try
        {
            SelectedOutputDevice = replacement;
        }
        finally
        {
            _isApplyingAutoSelection = false;
        }

        // Re-adds the replacement to the remembered mix only if that mix still exists and does not
        // already route to the replacement.
        if (replacement is not null &&
            previousMix is not null &&
            _audioMixer.Mixes.Contains(previousMix) &&
            !previousMix.OutputDevicesSink.Any(device => device.DeviceId == replacement.DeviceId))
        {
            OutputDeviceMixHelper.AssignToMix(replacement.OutputDevice, previousMix, _audioMixer.Mixes);
        }
    }
}
