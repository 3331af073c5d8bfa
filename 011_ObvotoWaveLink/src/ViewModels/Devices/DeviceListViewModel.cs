/*
 * Keeps the UI's device view-model lists in step with the audio mixer and the IO device manager.
 * Events from both arrive on any thread and are queued onto the dispatcher through TryEnqueue,
 * where they become adds, removals or full resyncs of ObvotoDevices, GenericInputDevices and
 * GenericOutputDevices. An Obvoto input that turns absent through an Update event is removed only
 * after DeviceRemovalSettleGate's delay, and an input reported while absent is watched under a
 * lock until its hardware turns present. GenericIOEDevices is rebuilt or patched by the
 * CollectionChanged handlers of the three source lists, and the filtered collections expose
 * present subsets. Changes to the present Obvoto devices recompute the cached XLR Pro connection
 * state and raise its events.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Firmware;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.AudioEffects;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.Navigation;
using Obvoto.WaveLink.ViewModels.SampleRecorder;
using Microsoft.UI.Dispatching;
using AppNavigationState = Obvoto.WaveLink.Services.AppNavigationState;

namespace Obvoto.WaveLink.ViewModels.Devices;

/// <summary>
/// Tracks the device collections for the UI: Obvoto inputs, generic inputs and outputs, and a
/// combined GenericIOEDevices list that mirrors all three. Obvoto inputs that change to absent are
/// removed only after a settle delay.
/// </summary>
public sealed class DeviceListViewModel : IDisposable, IDeviceListViewModel, INavigationDeviceSource
{
    /// <summary>
    /// Cached state, written only by the constructor and by
    /// RaiseXLRProConnectionStateChangedIfNeeded. The public properties read this cache and never
    /// recompute it.
    /// </summary>
    private XLRProConnectionState _lastXLRProConnectionState = XLRProConnectionState.NoneConnected;
    private readonly IAudioMixer _audioMixer;
    private readonly IWaveHardwareInputRegistry _waveHardwareInputRegistry;
    private readonly IObvotoDevicePropertiesViewModelFactory _obvotoDevicePropertiesViewModelFactory;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IIODeviceManager _ioDeviceManager;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IAudioEffectListViewModelFactory _audioEffectListViewModelFactory;
    private readonly ISampleRecorderViewModelFactory _sampleRecorderViewModelFactory;
    private readonly IObvotoDeviceFirmwareUpdateOperationFactory _obvotoDeviceFirmwareUpdateOperationFactory;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ITaskWrapper _taskWrapper;
    private readonly ILocalizationManager _localizationManager;
    private readonly ISettingsService _settingsService;
    private readonly IApplicationConfiguration _applicationConfiguration;
    private readonly NotificationCenterViewModel _notificationCenterViewModel;
    private readonly DriverUpdateViewModel _driverUpdateViewModel;
    private readonly IWindowNavigationService _navigationService;
    private readonly ILogger<DeviceListViewModel> _logger;
    /// <summary>
    /// Keyed by the input ID string. A scheduled removal is cancelled whenever the same ID is
    /// added, removed or reloaded before the delay ends.
    /// </summary>
    private readonly DeviceRemovalSettleGate _removalSettleGate;
    /// <summary>
    /// Checked by the event handlers and by queued callbacks, because work may already sit on the
    /// dispatcher queue when Dispose runs.
    /// </summary>
    private bool _isDisposed;

    /// <summary>
    /// Raised on every call to Dispose, including repeated ones, because it fires before the
    /// disposed check.
    /// </summary>
    public event EventHandler? IsDisposing;
    public event EventHandler<XLRProConnectionStateChangedEventArgs>? XLRProConnectionStateChanged;
    public event EventHandler<bool>? IsXLRProConnectedChanged;

    /// <summary>
    /// True for both SomeConnected and AllConnected.
    /// </summary>
    public bool IsXLRProConnected
        => XLRProConnectionState != XLRProConnectionState.NoneConnected;

    public XLRProConnectionState XLRProConnectionState
        => _lastXLRProConnectionState;

    /// <summary>
    /// Looks only at present devices. With no present device, or none with IsXLRPro set, the result
    /// is NoneConnected, since All over an empty list is true. Otherwise the result is AllConnected
    /// when every remaining sub-type is matched by some present device, and SomeConnected when at
    /// least one is missing.
    /// </summary>
    private XLRProConnectionState ComputeXLRProConnectionState()
    {
        var presentDevices = ObvotoDevices.Where(d => d.IsPresent).ToList();
        // Any present XLR Pro device is enough to move past NoneConnected. The sub-type check
        // below then searches all present devices, not only the XLR Pro ones.
        if (presentDevices.All(d => !d.IsXLRPro))
            return XLRProConnectionState.NoneConnected;
        // None and the XLR Pro 2 unit types are excluded so that AllConnected needs only the four
        // sub-devices, each matched by at least one present device.
        if (Enum.GetValues<XLRProSubType>().Except([XLRProSubType.None, XLRProSubType.XLRPro2, XLRProSubType.XLRPro2FW2])
                .All(subType => presentDevices.Any(d => d.XLRProSubType == subType)))
            return XLRProConnectionState.AllConnected;
        // Example: two present XLR Pro devices covering only two of the required sub-types end
        // here.
        return XLRProConnectionState.SomeConnected;
    }

    /// <summary>
    /// When true, mixer and IO device events are dropped, not deferred. ReloadFromAppLogic does not
    /// check this flag and rebuilds from the current state, so it can be used to catch up
    /// afterwards.
    /// </summary>
    internal bool SuppressDeviceCollectionUpdates { get; set; }

    /// <summary>
    /// Each filtered collection wraps one source collection with a predicate. The names passed to
    /// SetObservedProperties are the properties that predicate reads.
    /// </summary>
    public FilteredObservableCollection<ObvotoDeviceViewModel> PresentObvotoDevices { get; }
    public FilteredObservableCollection<GenericInputDeviceViewModel> PresentHardwareInputDevices { get; }
    public FilteredObservableCollection<GenericOutputDeviceViewModel> PresentHardwareOutputDevices { get; }
    /// <summary>
    /// Unlike PresentHardwareInputDevices, these external lists match the device type exactly and
    /// also keep disabled devices that are absent.
    /// </summary>
    public FilteredObservableCollection<GenericInputDeviceViewModel> PresentExternalHardwareInputDevices { get; }
    public FilteredObservableCollection<GenericOutputDeviceViewModel> PresentExternalHardwareOutputDevices { get; }
    /// <summary>
    /// Built over GenericIOEDevices, so they see the wrapper view models, not the source view
    /// models.
    /// </summary>
    public FilteredObservableCollection<GenericIODeviceViewModel> PresentWindowsInputDevices { get; }
    public FilteredObservableCollection<GenericIODeviceViewModel> PresentWindowsOutputDevices { get; }

    /// <summary>
    /// Read only when the overlay flag is consumed in UpdateObvotoDevicesFromEvent.
    /// </summary>
    private AppNavigationState _stateToRestoreAfterOverlay = AppNavigationState.Main;
    /// <summary>
    /// Obvoto inputs that were reported while their hardware was not yet present. Their hardware
    /// PropertyChanged is watched so the view model can be created once IsPresent turns true.
    /// Guarded by _pendingPresenceLock because those events may be raised off the dispatcher
    /// thread.
    /// </summary>
    private readonly List<IObvotoHardwareAudioInputModel> _pendingPresenceInputs = [];
    /// <summary>
    /// System.Threading.Lock, entered through EnterScope so it is released when the using scope
    /// ends.
    /// </summary>
    private readonly Lock _pendingPresenceLock = new();
    /// <summary>
    /// Volatile because it is set by NotifyObvotoUsbDeviceConnecting and read inside work queued on
    /// the dispatcher.
    /// </summary>
    private volatile bool _closeOverlayOnNextDeviceUpdate;

    /// <summary>
    /// The source lists are changed in the constructor, in ReloadFromAppLogic and in dispatcher
    /// callbacks queued by the event handlers. Each Obvoto input ID appears at most once, which the
    /// add paths keep by checking GetObvotoDevice first.
    /// </summary>
    public ObservableCollection<ObvotoDeviceViewModel> ObvotoDevices { get; } = [];
    public ObservableCollection<GenericInputDeviceViewModel> GenericInputDevices { get; } = [];
    public ObservableCollection<GenericOutputDeviceViewModel> GenericOutputDevices { get; } = [];
    /// <summary>
    /// Holds new GenericIODeviceViewModel wrappers built from the underlying devices, not the view
    /// models of the source lists. Entries are matched to their sources by device ID.
    /// </summary>
    public ObservableCollection<GenericIODeviceViewModel> GenericIOEDevices { get; } = [];

    /// <summary>
    /// The steps run in a fixed order. Sources are loaded before their CollectionChanged handlers
    /// are attached, so the initial fill does not mirror item by item. The mirror is then built
    /// once, the filtered views are created over the filled sources, and the XLR Pro state is
    /// computed before its change handler is attached, so no change event fires for the starting
    /// state.
    /// </summary>
    public DeviceListViewModel(
        IAudioMixer audioMixer,
        IWaveHardwareInputRegistry waveHardwareInputRegistry,
        IObvotoDevicePropertiesViewModelFactory obvotoDevicePropertiesViewModelFactory,
        IAudioDeviceManager audioDeviceManager,
        IIODeviceManager ioDeviceManager,
        IAudioPluginHostService audioPluginHostService,
        IAudioEffectListViewModelFactory audioEffectListViewModelFactory,
        ISampleRecorderViewModelFactory sampleRecorderViewModelFactory,
        IObvotoDeviceFirmwareUpdateOperationFactory obvotoDeviceFirmwareUpdateOperationFactory,
        IDispatcherQueueWrapper dispatcher,
        ITaskWrapper taskWrapper,
        ILocalizationManager localizationManager,
        ISettingsService settingsService,
        IApplicationConfiguration applicationConfiguration,
        NotificationCenterViewModel notificationCenterViewModel,
        DriverUpdateViewModel driverUpdateViewModel,
        IWindowNavigationService navigationService,
        TimeProvider timeProvider,
        ILoggerFactory loggerFactory)
    {
        _audioMixer = audioMixer;
        _waveHardwareInputRegistry = waveHardwareInputRegistry;
        _obvotoDevicePropertiesViewModelFactory = obvotoDevicePropertiesViewModelFactory;
        _audioDeviceManager = audioDeviceManager;
        _ioDeviceManager = ioDeviceManager;
        _audioPluginHostService = audioPluginHostService;
        _audioEffectListViewModelFactory = audioEffectListViewModelFactory;
        _sampleRecorderViewModelFactory = sampleRecorderViewModelFactory;
        _obvotoDeviceFirmwareUpdateOperationFactory = obvotoDeviceFirmwareUpdateOperationFactory;
        _dispatcher = dispatcher;
        _taskWrapper = taskWrapper;
        _localizationManager = localizationManager;
        _settingsService = settingsService;
        _applicationConfiguration = applicationConfiguration;
        _notificationCenterViewModel = notificationCenterViewModel;
        _driverUpdateViewModel = driverUpdateViewModel;
        _navigationService = navigationService;
        _logger = loggerFactory.CreateLogger<DeviceListViewModel>();
        _removalSettleGate = new DeviceRemovalSettleGate(dispatcher, timeProvider,
            loggerFactory.CreateLogger<DeviceRemovalSettleGate>());

        // Attached before the initial load. An event raised during construction is queued on the
        // dispatcher and so runs after this constructor has finished.
        _audioMixer.AudioMixChanged += OnAudioMixChanged;

        _ioDeviceManager.InputDeviceChanged += OnInputDeviceChanged;
        _ioDeviceManager.OutputDeviceChanged += OnOutputDeviceChanged;

        // Uses the mixer's current inputs plus the registry's detached devices; see
        // ReloadObvotoDevices.
        ReloadObvotoDevices(_audioMixer.Inputs);
        ReloadGenericInputDevices();
        ReloadOutputDevices();
        // False because the three sources were loaded just above and need no second reload.
        ReloadGenericIOEDevices(reloadSourceDeviceCollections: false);

        // From here on, every add, remove or reset in a source list is mirrored into
        // GenericIOEDevices.
        GenericInputDevices.CollectionChanged += GenericInputDevices_CollectionChanged;
        GenericOutputDevices.CollectionChanged += GenericOutputDevices_CollectionChanged;
        ObvotoDevices.CollectionChanged += ObvotoDevices_CollectionChanged;

        // The type test in each predicate also filters out any item of another type or null.
        PresentObvotoDevices =
            new FilteredObservableCollection<ObvotoDeviceViewModel>(ObvotoDevices, item => item is ObvotoDeviceViewModel d && d.IsPresent);
        PresentObvotoDevices.SetObservedProperties(nameof(ObvotoDeviceViewModel.IsPresent));

        PresentHardwareInputDevices = new FilteredObservableCollection<GenericInputDeviceViewModel>(GenericInputDevices, item =>
            item is GenericInputDeviceViewModel d && d.DeviceType.IsHardwareInputDevice() && d.IsPresent);
        PresentHardwareInputDevices.SetObservedProperties(nameof(GenericInputDeviceViewModel.IsPresent), nameof(GenericInputDeviceViewModel.DeviceType));

        // Only IsPresent and DeviceType are observed here, so a later change to
        // IsPresentationFakeDevice alone does not re-filter an item.
        PresentHardwareOutputDevices = GetFilteredPresentHardwareOutputDevices(
            device => !device.IsPresentationFakeDevice);

        // Example: an unplugged but disabled input (IsPresent false, IsEnabled false) stays
        // listed, while an unplugged enabled one drops out.
        PresentExternalHardwareInputDevices = new FilteredObservableCollection<GenericInputDeviceViewModel>(GenericInputDevices, item =>
            item is GenericInputDeviceViewModel d && d.DeviceType == AudioDeviceType.HardwareInputDevice && (d.IsPresent || !d.IsEnabled));
        PresentExternalHardwareInputDevices.SetObservedProperties(nameof(GenericInputDeviceViewModel.IsPresent), nameof(GenericInputDeviceViewModel.DeviceType), nameof(GenericInputDeviceViewModel.IsEnabled));

        PresentExternalHardwareOutputDevices = new FilteredObservableCollection<GenericOutputDeviceViewModel>(GenericOutputDevices, item =>
            item is GenericOutputDeviceViewModel d && d.DeviceType == AudioDeviceType.HardwareOutputDevice && (d.IsPresent || !d.IsEnabled));
        PresentExternalHardwareOutputDevices.SetObservedProperties(nameof(GenericOutputDeviceViewModel.IsPresent), nameof(GenericOutputDeviceViewModel.DeviceType), nameof(GenericOutputDeviceViewModel.IsEnabled));

        PresentWindowsInputDevices = new FilteredObservableCollection<GenericIODeviceViewModel>(GenericIOEDevices, item =>
            item is GenericIODeviceViewModel d && d.DeviceType.IsWindowsInputDevice() && d.IsPresent);
        PresentWindowsInputDevices.SetObservedProperties(nameof(GenericIODeviceViewModel.IsPresent), nameof(GenericIODeviceViewModel.DeviceType));

        PresentWindowsOutputDevices = new FilteredObservableCollection<GenericIODeviceViewModel>(GenericIOEDevices, item =>
            item is GenericIODeviceViewModel d && d.DeviceType.IsWindowsOutputDevice() && d.IsPresent);
        PresentWindowsOutputDevices.SetObservedProperties(nameof(GenericIODeviceViewModel.IsPresent), nameof(GenericIODeviceViewModel.DeviceType));

        // Computed after PresentObvotoDevices exists, although the computation itself reads
        // ObvotoDevices directly.
        _lastXLRProConnectionState = ComputeXLRProConnectionState();
        // Attached last so the state computed just above is the baseline for later comparisons.
        PresentObvotoDevices.CollectionChanged += OnPresentObvotoDevicesChanged;
        PresentHardwareOutputDevices.CollectionChanged += OnPresentHardwareOutputDevicesChanged;
    }

    /// <summary>
    /// SingleOrDefault throws when more than one view model matches, so this lookup depends on IDs
    /// being unique.
    /// </summary>
    public ObvotoDeviceViewModel? GetObvotoDevice(string deviceID)
        => ObvotoDevices.SingleOrDefault(d => d.ID == deviceID);

    /// <summary>
    /// Compares the input ID strings, not the model objects, so a replaced model with the same ID
    /// still matches.
    /// </summary>
    public ObvotoDeviceViewModel? GetObvotoDevice(AudioInputId audioInputId)
        => ObvotoDevices.SingleOrDefault(d => d.AudioInputModel.InputId.Id == audioInputId.Id);

    /// <summary>
    /// Returns the first XLR Pro device whose XLR Pro output models include the endpoint. Non-XLR
    /// Pro devices are never matched.
    /// </summary>
    public ObvotoDeviceViewModel? GetObvotoDeviceByXlrProOutputEndpointId(string outputEndpointId)
        => ObvotoDevices.FirstOrDefault(d =>
            d.IsXLRPro &&
            d.AudioOutputModelsForXLRPro.Any(o => o.EndpointId == outputEndpointId));

    /// <summary>
    /// Builds a new view model over ObvotoDevices on each call, so repeated calls return different
    /// objects. Null means the sub-devices are not complete.
    /// </summary>
    public ObvotoDeviceXLRProViewModel? GetObvotoXLRProDeviceViewModel()
    {
        var vm = new ObvotoDeviceXLRProViewModel(ObvotoDevices, _settingsService, _obvotoDeviceFirmwareUpdateOperationFactory, _applicationConfiguration, _dispatcher, _taskWrapper, _localizationManager, _notificationCenterViewModel, _driverUpdateViewModel);
        return vm.AreSubDevicesComplete ? vm : null;
    }

    /// <summary>
    /// Exposes the live ObvotoDevices collection, not a copy.
    /// </summary>
    IReadOnlyCollection<INavigationDevice> INavigationDeviceSource.Devices => ObvotoDevices;

    ObvotoDeviceXLRProViewModel? INavigationDeviceSource.GetXLRProDevice() => GetObvotoXLRProDeviceViewModel();

    /// <summary>
    /// Subscriptions are forwarded to ObvotoDevices.CollectionChanged, so handlers receive the
    /// collection itself as sender and the raw change arguments.
    /// </summary>
    event NotifyCollectionChangedEventHandler? INavigationDeviceSource.DevicesChanged
    {
        add => ObvotoDevices.CollectionChanged += value;
        remove => ObvotoDevices.CollectionChanged -= value;
    }

    /// <summary>
    /// Can run on any thread. Only input collection changes are handled, and the event object is
    /// captured and applied later on the dispatcher.
    /// </summary>
    private void OnAudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        if (_isDisposed || SuppressDeviceCollectionUpdates) return;
        if (e is not AudioInputCollectionChangedEventArgs inputEvent) return;

        // The result of TryEnqueue is not checked, so an update that fails to enqueue is dropped.
        _dispatcher.TryEnqueue(() => UpdateObvotoDevicesFromEvent(inputEvent));
    }

    /// <summary>
    /// Arms a one-shot flag. The next Obvoto input update of any kind, including a removal or
    /// reset, restores the given navigation state.
    /// </summary>
    public void NotifyObvotoUsbDeviceConnecting(AppNavigationState stateToRestore = AppNavigationState.Main)
    {
        // The state is written before the volatile flag. A dispatcher callback that sees the flag
        // set therefore also sees this state.
        _stateToRestoreAfterOverlay = stateToRestore;
        _closeOverlayOnNextDeviceUpdate = true;
    }

    /// <summary>
    /// Runs on the dispatcher. Add and Remove act at once, Reload resyncs against the given items,
    /// and Update adds present inputs and schedules delayed removal for the rest. Any other action
    /// is ignored, but the overlay is still closed.
    /// </summary>
    private void UpdateObvotoDevicesFromEvent(AudioInputCollectionChangedEventArgs e)
    {
        // Cleared before navigating so the overlay closes only once per call to
        // NotifyObvotoUsbDeviceConnecting.
        if (_closeOverlayOnNextDeviceUpdate)
        {
            _closeOverlayOnNextDeviceUpdate = false;
            _navigationService.SetDesiredState(_stateToRestoreAfterOverlay);
        }

        // The OfType filters drop items that are not Obvoto hardware inputs before any path sees
        // them.
        switch (e.Action)
        {
            case CollectionAction.Add:
                AddObvotoDevices(e.Items.OfType<IObvotoHardwareAudioInputModel>());
                break;
            case CollectionAction.Remove:
                RemoveObvotoDevices(e.Items.OfType<IObvotoHardwareAudioInputModel>());
                break;
            case CollectionAction.Reload:
                ReloadObvotoDevices(e.Items.OfType<IObvotoHardwareAudioInputModel>());
                break;
            case CollectionAction.Update:
                // The Update path is the only one that goes through the settle delay.
                AddOrRemoveObvotoDevices(e.Items.OfType<IObvotoHardwareAudioInputModel>());
                break;
        }
    }

    /// <summary>
    /// An input counts as shown only when it is an Obvoto input and its hardware is present.
    /// FilterRemovedObvotoCandidates below is the exact complement.
    /// </summary>
    private IEnumerable<IAudioInputModel> FilterRelevantObvotoDevices(
        IEnumerable<IObvotoHardwareAudioInputModel> inputs) =>
        inputs.Where(i => i.HardwareDevice.IsPresent && i.AudioDeviceType == AudioDeviceType.WaveHardwareInputDevice);

    /// <summary>
    /// Removal candidates include inputs whose device type is not WaveHardwareInputDevice, so such
    /// an input is treated as gone even while present.
    /// </summary>
    private IEnumerable<IAudioInputModel> FilterRemovedObvotoCandidates(
        IEnumerable<IObvotoHardwareAudioInputModel> inputs) =>
        inputs.Where(i => !i.HardwareDevice.IsPresent || i.AudioDeviceType != AudioDeviceType.WaveHardwareInputDevice);

    /// <summary>
    /// The items are materialized once because both calls enumerate them several times. Because the
    /// two filters are complements, each input is either added or scheduled for removal, not both.
    /// </summary>
    private void AddOrRemoveObvotoDevices(IEnumerable<IObvotoHardwareAudioInputModel> items)
    {
        // Example: a deferred OfType query over the event items is copied to a list here, while a
        // list that already implements the interface is used as is.
        var list = items as IReadOnlyCollection<IObvotoHardwareAudioInputModel> ?? items.ToList();
        AddObvotoDevices(list);
        ScheduleObvotoDeviceRemoval(list);
    }

    /// <summary>
    /// Cancelling the pending removal for every present input, including ones that already have a
    /// view model, means a device that blinks absent and back within the settle delay keeps its
    /// view model.
    /// </summary>
    private void AddObvotoDevices(IEnumerable<IObvotoHardwareAudioInputModel> inputs)
    {
        var relevantItems = FilterRelevantObvotoDevices(inputs).ToList();
        foreach (var input in relevantItems)
        {
            _removalSettleGate.CancelPendingRemoval(input.InputId.Id);
        }

        // With nothing present, the only remaining work is to watch the absent inputs.
        if (relevantItems.Count == 0)
        {
            WatchForDeferredPresence(inputs);
            return;
        }

        // Each Add below raises CollectionChanged, which mirrors the new device into
        // GenericIOEDevices and may change PresentObvotoDevices.
        var newVMs = new List<ObvotoDeviceViewModel>();
        foreach (var input in relevantItems)
        {
            // The type test converts the filtered IAudioInputModel back to the Obvoto model that
            // the factory needs.
            if (GetObvotoDevice(input.InputId) is null && input is IObvotoHardwareAudioInputModel obvotoInput)
            {
                var newVM = CreateObvotoDeviceViewModel(obvotoInput);
                newVMs.Add(newVM);
            }
        }
        foreach (var vm in newVMs)
        {
            ObvotoDevices.Add(vm);
        }

        // Inputs that are absent now get a presence watch; inputs already watched are skipped
        // inside.
        WatchForDeferredPresence(inputs);
    }

    /// <summary>
    /// Removes at once, without the settle delay. An input that is still present and of the Obvoto
    /// type is not a candidate, so a Remove event for it leaves its view model in place.
    /// </summary>
    private void RemoveObvotoDevices(IEnumerable<IAudioInputModel> inputs)
    {
        var candidates = FilterRemovedObvotoCandidates(inputs.OfType<IObvotoHardwareAudioInputModel>()).ToList();
        if (candidates.Count == 0) return;

        var vmsToRemove = new List<ObvotoDeviceViewModel>();
        foreach (var input in candidates)
        {
            // Cancelled so a removal scheduled earlier cannot fire later for the same ID.
            _removalSettleGate.CancelPendingRemoval(input.InputId.Id);

            var vm = GetObvotoDevice(input.InputId);
            if (vm is not null)
            {
                vmsToRemove.Add(vm);
            }
        }
        foreach (var vm in vmsToRemove)
        {
            ObvotoDevices.Remove(vm);
            // Disposed after removal, so the CollectionChanged handlers still see a usable view
            // model when they read its ID.
            vm.Dispose();
        }

        // Unwatches every given input, not only the candidates, so a present input in a Remove
        // event also stops being watched.
        UnwatchRemovedPendingInputs(inputs.OfType<IObvotoHardwareAudioInputModel>());
    }

    /// <summary>
    /// Schedules removal only for candidates that have a view model. Inputs with none only lose
    /// their presence watch.
    /// </summary>
    private void ScheduleObvotoDeviceRemoval(IEnumerable<IObvotoHardwareAudioInputModel> inputs)
    {
        var candidates = FilterRemovedObvotoCandidates(inputs).ToList();
        if (candidates.Count == 0) return;

        foreach (var input in candidates)
        {
            if (GetObvotoDevice(input.InputId) is not null)
            {
                // The ID is copied into a local so the callback captures only the ID, not the loop
                // variable or the input model.
                var inputId = input.InputId;
                _removalSettleGate.ScheduleRemoval(inputId.Id, () => FinalizeScheduledObvotoDeviceRemoval(inputId));
            }
        }

        UnwatchRemovedPendingInputs(inputs);
    }

    /// <summary>
    /// Runs when the settle delay ends. The view model is looked up again by ID because Remove or
    /// Reload may already have removed it. Presence is not checked here; a re-add before this point
    /// cancels the callback instead.
    /// </summary>
    private void FinalizeScheduledObvotoDeviceRemoval(AudioInputId inputId)
    {
        if (_isDisposed) return;

        var vm = GetObvotoDevice(inputId);
        if (vm is null)
        {
            _logger.LogDebug("FinalizeScheduledObvotoDeviceRemoval: '{InputId}' already gone (superseded by another path) — no-op", inputId.Id);
            return;
        }

        _logger.LogDebug("FinalizeScheduledObvotoDeviceRemoval: removing ObvotoDeviceViewModel for '{InputId}'", inputId.Id);
        ObvotoDevices.Remove(vm);
        vm.Dispose();
    }

    /// <summary>
    /// Enumerates inputs while holding the lock. Example: an absent Obvoto input with ID "A" is
    /// subscribed once, and a second call with "A" finds it in the list and skips it.
    /// </summary>
    private void WatchForDeferredPresence(IEnumerable<IObvotoHardwareAudioInputModel> inputs)
    {
        using var _ = _pendingPresenceLock.EnterScope();
        foreach (var input in inputs)
        {
            // Only absent Obvoto inputs are watched, and each input ID is subscribed at most once.
            if (input.AudioDeviceType == AudioDeviceType.WaveHardwareInputDevice &&
                !input.HardwareDevice.IsPresent &&
                !_pendingPresenceInputs.Any(p => p.InputId.Id == input.InputId.Id))
            {
                input.HardwareDevice.PropertyChanged += OnPendingHardwareDevicePropertyChanged;
                _pendingPresenceInputs.Add(input);
            }
        }
    }

    /// <summary>
    /// Matches by input ID, so a different model object with the same ID also unwatches the stored
    /// entry.
    /// </summary>
    private void UnwatchRemovedPendingInputs(IEnumerable<IObvotoHardwareAudioInputModel> removedInputs)
    {
        using var _ = _pendingPresenceLock.EnterScope();
        foreach (var input in removedInputs)
        {
            var index = _pendingPresenceInputs.FindIndex(p => p.InputId.Id == input.InputId.Id);
            if (index >= 0)
            {
                _pendingPresenceInputs[index].HardwareDevice.PropertyChanged -= OnPendingHardwareDevicePropertyChanged;
                _pendingPresenceInputs.RemoveAt(index);
            }
        }
    }

    /// <summary>
    /// Used by ReloadObvotoDevices before it rebuilds the watch list, and by Dispose.
    /// </summary>
    private void UnwatchAllPendingInputs()
    {
        using var _ = _pendingPresenceLock.EnterScope();
        foreach (var input in _pendingPresenceInputs)
        {
            input.HardwareDevice.PropertyChanged -= OnPendingHardwareDevicePropertyChanged;
        }
        _pendingPresenceInputs.Clear();
    }

    /// <summary>
    /// Can run on the hardware device's thread. Any property other than IsPresent is ignored, and
    /// the input is found by comparing the sender with each watched hardware object by reference.
    /// </summary>
    private void OnPendingHardwareDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(IIOAudioDevice.IsPresent)) return;

        IObvotoHardwareAudioInputModel? matchedInput;
        using (_pendingPresenceLock.EnterScope())
        {
            matchedInput = _pendingPresenceInputs.FirstOrDefault(p => p.HardwareDevice == sender);
            // A change to false leaves the input watched, so a later change to true is still
            // caught.
            if (matchedInput is null || !matchedInput.HardwareDevice.IsPresent) return;

            // Unsubscribing and removing under the lock means a second notification finds no match
            // and cannot queue a second view model.
            matchedInput.HardwareDevice.PropertyChanged -= OnPendingHardwareDevicePropertyChanged;
            _pendingPresenceInputs.Remove(matchedInput);
        }

        // Queued outside the lock. The callback checks again for disposal and for an existing view
        // model, since an Add or Reload may have created one in the meantime.
        _dispatcher.TryEnqueue(() =>
        {
            if (_isDisposed || GetObvotoDevice(matchedInput.InputId) is not null) return;

            var newVM = CreateObvotoDeviceViewModel(matchedInput);
            ObvotoDevices.Add(newVM);
        });
    }

    /// <summary>
    /// Merges the registry's devices that are detached from the mix with the given inputs and keeps
    /// only those present and of the Obvoto type.
    /// </summary>
    private void ReloadObvotoDevices(IEnumerable<IAudioInputModel> inputs)
    {
        var wlModels = _waveHardwareInputRegistry.Devices
            .Where(d => d.IsDetachedFromMix)
            .OfType<IObvotoHardwareAudioInputModel>();
        var allInputs = wlModels.Concat(inputs.OfType<IObvotoHardwareAudioInputModel>()).ToList();
        var allRelevant = FilterRelevantObvotoDevices(allInputs).ToList();

        // Later entries win, so an input from the given list replaces a detached registry entry
        // with the same ID, since the list is concatenated after the registry devices.
        var relevantById = new Dictionary<string, IAudioInputModel>(allRelevant.Count);
        foreach (var input in allRelevant)
        {
            relevantById[input.InputId.Id] = input;
        }

        // A view model is dropped when its ID is gone or its model is a different object. Example:
        // a view model holding model m1 for ID "A", with "A" now mapped to m2, is removed here and
        // recreated with m2 below.
        var toRemove = ObvotoDevices.Where(vm =>
            !relevantById.TryGetValue(vm.AudioInputModel.InputId.Id, out var m) || !ReferenceEquals(vm.AudioInputModel, m)).ToList();
        foreach (var vm in toRemove)
        {
            _removalSettleGate.CancelPendingRemoval(vm.AudioInputModel.InputId.Id);
            ObvotoDevices.Remove(vm);
            vm.Dispose();
        }

        foreach (var input in relevantById.Values)
        {
            // Also cancels pending removals for present inputs whose view model is kept.
            _removalSettleGate.CancelPendingRemoval(input.InputId.Id);

            if (GetObvotoDevice(input.InputId) is null && input is IObvotoHardwareAudioInputModel obvotoInput)
            {
                var newVM = CreateObvotoDeviceViewModel(obvotoInput);
                ObvotoDevices.Add(newVM);
            }
        }

        // The watch list is rebuilt from scratch, so inputs no longer reported stop being watched.
        UnwatchAllPendingInputs();
        WatchForDeferredPresence(allInputs);
    }

    /// <summary>
    /// Public full resync. It raises the XLR Pro state change explicitly after all lists are
    /// rebuilt.
    /// </summary>
    public void ReloadFromAppLogic()
    {
        if (_isDisposed) return;

        ReloadObvotoDevices(_audioMixer.Inputs);
        ReloadGenericInputDevices();
        ReloadOutputDevices();
        ReloadGenericIOEDevices(reloadSourceDeviceCollections: false);
        RaiseXLRProConnectionStateChangedIfNeeded();
    }

    /// <summary>
    /// Every Obvoto view model is created here with the same shared services.
    /// </summary>
    private ObvotoDeviceViewModel CreateObvotoDeviceViewModel(IObvotoHardwareAudioInputModel audioInputModel)
        => new(audioInputModel, _obvotoDevicePropertiesViewModelFactory, _audioDeviceManager, _audioMixer, _audioPluginHostService,
            _audioEffectListViewModelFactory, _sampleRecorderViewModelFactory, _obvotoDeviceFirmwareUpdateOperationFactory,
            _dispatcher, _taskWrapper, _localizationManager, _settingsService, _applicationConfiguration, _notificationCenterViewModel, _driverUpdateViewModel);

    /// <summary>
    /// Uses FirstOrDefault, unlike GetObvotoDevice, so duplicates would not throw; the add path
    /// prevents them anyway.
    /// </summary>
    public GenericInputDeviceViewModel? GetGenericInputDevice(string inputId)
        => GenericInputDevices.FirstOrDefault(d => d.DeviceId == inputId);

    /// <summary>
    /// The tuple is captured and applied on the dispatcher. Actions other than Added and Removed
    /// are ignored.
    /// </summary>
    private void OnInputDeviceChanged(object? sender, (IInputDevice inputDevice, DeviceAction action) e)
    {
        if (_isDisposed || SuppressDeviceCollectionUpdates) return;

        _dispatcher.TryEnqueue(() =>
        {
            switch (e.action)
            {
                case DeviceAction.Added:
                    AddGenericInputDeviceViewModel(e.inputDevice);
                    break;
                case DeviceAction.Removed:
                    RemoveGenericInputDeviceViewModel(e.inputDevice.DeviceId);
                    break;
            }
        });
    }

    /// <summary>
    /// Works by difference: view models whose ID still exists are kept, and only missing ones are
    /// added. This differs from ReloadOutputDevices, which rebuilds every output view model.
    /// </summary>
    private void ReloadGenericInputDevices()
    {
        var inputDevices = _ioDeviceManager.GetAllInputDevices().ToList();
        var inputIds = new HashSet<string>(inputDevices.Select(d => d.DeviceId));
        var toRemove = GenericInputDevices.Where(vm => !inputIds.Contains(vm.DeviceId)).ToList();
        foreach (var vm in toRemove)
        {
            GenericInputDevices.Remove(vm);
            vm.Dispose();
        }
        foreach (var inputDevice in inputDevices)
        {
            if (GetGenericInputDevice(inputDevice.DeviceId) is null)
            {
                AddGenericInputDeviceViewModel(inputDevice);
            }
        }
    }

    /// <summary>
    /// Duplicate device IDs are ignored, so repeated Added events create one view model.
    /// </summary>
    private void AddGenericInputDeviceViewModel(IInputDevice inputDevice)
    {
        if (GetGenericInputDevice(inputDevice.DeviceId) is not null) return;

        var vm = new GenericInputDeviceViewModel(inputDevice, _dispatcher);
        GenericInputDevices.Add(vm);
    }

    /// <summary>
    /// An unknown ID does nothing.
    /// </summary>
    private void RemoveGenericInputDeviceViewModel(string inputId)
    {
        var vm = GetGenericInputDevice(inputId);
        if (vm is null) return;

        GenericInputDevices.Remove(vm);
        vm.Dispose();
    }

    /// <summary>
    /// IsPresent and DeviceType are always appended to the observed names. Extra names should list
    /// any other property the predicate reads; for example, a predicate on IsEnabled would pass
    /// nameof(GenericOutputDeviceViewModel.IsEnabled).
    /// </summary>
    public FilteredObservableCollection<GenericOutputDeviceViewModel>
        GetFilteredPresentHardwareOutputDevices(
            Predicate<GenericOutputDeviceViewModel> predicate,
            params string[] observedProperties)
    {
        var filteredCollection = new FilteredObservableCollection<GenericOutputDeviceViewModel>(GenericOutputDevices, device
            => device.DeviceType.IsHardwareOutputDevice()
               && device.IsPresent
               && predicate(device)
        );

        var properties = new List<string>(observedProperties) { nameof(GenericOutputDeviceViewModel.IsPresent), nameof(GenericOutputDeviceViewModel.DeviceType) };
        filteredCollection.SetObservedProperties(properties.ToArray());

        return filteredCollection;
    }

    public GenericOutputDeviceViewModel? GetOutputDevice(string outputId)
        => GenericOutputDevices.FirstOrDefault(d => d.DeviceId == outputId);

    /// <summary>
    /// Creates the view model only when none exists for the ID, then returns whichever one is in
    /// the list.
    /// </summary>
    public GenericOutputDeviceViewModel? EnsureOutputDeviceViewModel(IOutputDevice outputDevice)
    {
        AddOutputDeviceViewModel(outputDevice);
        return GetOutputDevice(outputDevice.DeviceId);
    }

    /// <summary>
    /// Same pattern as OnInputDeviceChanged, applied to the output list.
    /// </summary>
    private void OnOutputDeviceChanged(object? sender, (IOutputDevice outputDevice, DeviceAction action) e)
    {
        if (_isDisposed || SuppressDeviceCollectionUpdates) return;

        _dispatcher.TryEnqueue(() =>
        {
            switch (e.action)
            {
                case DeviceAction.Added:
                    AddOutputDeviceViewModel(e.outputDevice);
                    break;
                case DeviceAction.Removed:
                    RemoveOutputDeviceViewModel(e.outputDevice.DeviceId);
                    break;
            }
        });
    }

    /// <summary>
    /// Clear raises a Reset, whose handler rebuilds GenericIOEDevices. The old view models are
    /// disposed after they leave the list, and each re-add then mirrors one wrapper.
    /// </summary>
    private void ReloadOutputDevices()
    {
        var oldVMs = GenericOutputDevices.ToArray();

        GenericOutputDevices.Clear();

        foreach (var vm in oldVMs)
        {
            vm.Dispose();
        }

        foreach (var device in _ioDeviceManager.GetAllOutputDevices())
        {
            AddOutputDeviceViewModel(device);
        }
    }

    private void AddOutputDeviceViewModel(IOutputDevice outputDevice)
    {
        if (GetOutputDevice(outputDevice.DeviceId) is not null)
            return;

        var vm = new GenericOutputDeviceViewModel(outputDevice, _dispatcher);
        GenericOutputDevices.Add(vm);
    }

    /// <summary>
    /// Same as EnsureOutputDeviceViewModel but without returning the view model.
    /// </summary>
    public void EnsureOutputDevice(IOutputDevice outputDevice) => AddOutputDeviceViewModel(outputDevice);

    private void RemoveOutputDeviceViewModel(string outputId)
    {
        var vm = GetOutputDevice(outputId);
        if (vm is null) return;

        GenericOutputDevices.Remove(vm);
        vm.Dispose();
    }

    /// <summary>
    /// Disposes the old wrappers after clearing, then adds one new wrapper per item of each source
    /// list. The shown callers pass false.
    /// </summary>
    private void ReloadGenericIOEDevices(bool reloadSourceDeviceCollections = true)
    {
        var oldVMs = GenericIOEDevices.ToArray();

        GenericIOEDevices.Clear();

        foreach (var vm in oldVMs)
        {
            vm.Dispose();
        }

        if (reloadSourceDeviceCollections)
        {
            ReloadGenericInputDevices();
            ReloadOutputDevices();
            ReloadObvotoDevices(_audioMixer.Inputs);
        }

        // The order is generic inputs, then outputs, then Obvoto inputs.
        GenericIOEDevices.AddRange(GenericInputDevices.Select(genericInputDeviceViewModel
            => new GenericIODeviceViewModel(genericInputDeviceViewModel.InputDevice, _dispatcher)));
        GenericIOEDevices.AddRange(GenericOutputDevices.Select(genericOutputDeviceViewModel
            => new GenericIODeviceViewModel(genericOutputDeviceViewModel.OutputDevice, _dispatcher)));

        GenericIOEDevices.AddRange(ObvotoDevices.Select(obvotoDevice
            => new GenericIODeviceViewModel(obvotoDevice.AudioInputModel, _dispatcher)));
    }

    /// <summary>
    /// Matches on DeviceId across all three kinds of wrappers.
    /// </summary>
    private GenericIODeviceViewModel? GetGenericIOEDevice(string deviceId)
        => GenericIOEDevices.FirstOrDefault(d => d.DeviceId == deviceId);

    /// <summary>
    /// IDs with no wrapper are skipped.
    /// </summary>
    private void RemoveGenericIOEDevicesWithIDs(IEnumerable<string> ids)
    {
        foreach (var id in ids)
        {
            var vm = GetGenericIOEDevice(id);
            if (vm is null) continue;

            GenericIOEDevices.Remove(vm);
            vm.Dispose();
        }
    }

    /// <summary>
    /// A Reset carries no old items, so the whole mirror is rebuilt from the current sources
    /// instead. A Replace carries both old and new items and is handled by the two branches in
    /// turn.
    /// </summary>
    private void GenericInputDevices_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            RemoveGenericIOEDevicesWithIDs(e.OldItems.Cast<GenericInputDeviceViewModel>().Select(static removed => removed.DeviceId));
        }

        if (e.NewItems is not null)
        {
            foreach (var addedDevice in e.NewItems.Cast<GenericInputDeviceViewModel>())
            {
                // Skips IDs already mirrored, so a device is never wrapped twice.
                if (GetGenericIOEDevice(addedDevice.DeviceId) is null)
                    GenericIOEDevices.Add(new GenericIODeviceViewModel(addedDevice.InputDevice, _dispatcher));
            }
        }

        if (e.Action.Equals(NotifyCollectionChangedAction.Reset))
        {
            ReloadGenericIOEDevices(reloadSourceDeviceCollections: false);
        }
    }

    /// <summary>
    /// Same handling as the input handler, wrapping OutputDevice instead.
    /// </summary>
    private void GenericOutputDevices_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            RemoveGenericIOEDevicesWithIDs(e.OldItems.Cast<GenericOutputDeviceViewModel>().Select(static removed => removed.DeviceId));
        }

        if (e.NewItems is not null)
        {
            foreach (var addedDevice in e.NewItems.Cast<GenericOutputDeviceViewModel>())
            {
                if (GetGenericIOEDevice(addedDevice.DeviceId) is null)
                    GenericIOEDevices.Add(new GenericIODeviceViewModel(addedDevice.OutputDevice, _dispatcher));
            }
        }

        if (e.Action.Equals(NotifyCollectionChangedAction.Reset))
        {
            ReloadGenericIOEDevices(reloadSourceDeviceCollections: false);
        }
    }

    /// <summary>
    /// Old items are removed by the view model ID, while new items are wrapped from the input model
    /// and checked by its DeviceId.
    /// </summary>
    private void ObvotoDevices_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            RemoveGenericIOEDevicesWithIDs(e.OldItems.Cast<ObvotoDeviceViewModel>().Select(static removed => removed.ID));
        }
        if (e.NewItems is not null)
        {
            foreach (var addedDevice in e.NewItems.Cast<ObvotoDeviceViewModel>())
            {
                if (GetGenericIOEDevice(addedDevice.AudioInputModel.DeviceId) is null)
                    GenericIOEDevices.Add(new GenericIODeviceViewModel(addedDevice.AudioInputModel, _dispatcher));
            }
        }

        if (e.Action.Equals(NotifyCollectionChangedAction.Reset))
        {
            ReloadGenericIOEDevices(reloadSourceDeviceCollections: false);
        }
    }

    /// <summary>
    /// Any change to the present set, whether an add, a removal or a filter change, triggers a
    /// recompute; an event is raised only when the state actually differs.
    /// </summary>
    private void OnPresentObvotoDevicesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        RaiseXLRProConnectionStateChangedIfNeeded();
    }

    /// <summary>
    /// Internal outputs that appear or disappear both trigger a refresh. Non-XLR Pro Obvoto devices
    /// that share the output's container pick up the current output model.
    /// </summary>
    private void OnPresentHardwareOutputDevicesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Only WaveHardwareOutputDevice outputs matter, both when they become present and when
        // they leave.
        if (e.NewItems is not null)
        {
            foreach (var outputVm in e.NewItems.OfType<GenericOutputDeviceViewModel>()
                .Where(d => d.DeviceType == AudioDeviceType.WaveHardwareOutputDevice))
            {
                RefreshObvotoOutputModelForWaveHardwareOutput(outputVm);
            }
        }
        if (e.OldItems is not null)
        {
            foreach (var outputVm in e.OldItems.OfType<GenericOutputDeviceViewModel>()
                .Where(d => d.DeviceType == AudioDeviceType.WaveHardwareOutputDevice))
            {
                RefreshObvotoOutputModelForWaveHardwareOutput(outputVm);
            }
        }
    }

    /// <summary>
    /// An output without a container ID is ignored. Container IDs are compared without regard to
    /// case, and XLR Pro devices are never refreshed here.
    /// </summary>
    private void RefreshObvotoOutputModelForWaveHardwareOutput(GenericOutputDeviceViewModel outputVm)
    {
        var containerForMonitoredOutput = outputVm.OutputDevice.AudioDeviceModel?.ContainerId;
        if (string.IsNullOrEmpty(containerForMonitoredOutput)) return;

        foreach (var obvoto in ObvotoDevices.Where(d => !d.IsXLRPro))
        {
            if (string.Equals(obvoto.AudioInputModel.HardwareDevice.AudioDeviceModel?.ContainerId, containerForMonitoredOutput, StringComparison.OrdinalIgnoreCase))
            {
                obvoto.ObvotoDevicePropertiesViewModel.RefreshHardwareOutputDeviceModel();
            }
        }
    }

    /// <summary>
    /// XLRProConnectionStateChanged fires on any change, but IsXLRProConnectedChanged only when
    /// crossing NoneConnected. Example: SomeConnected to AllConnected raises only the first, while
    /// NoneConnected to SomeConnected raises both.
    /// </summary>
    private void RaiseXLRProConnectionStateChangedIfNeeded()
    {
        var newState = ComputeXLRProConnectionState();
        if (newState != _lastXLRProConnectionState)
        {
            var oldState = _lastXLRProConnectionState;
            // Stored before invoking, so handlers that read XLRProConnectionState see the new
            // value.
            _lastXLRProConnectionState = newState;
            XLRProConnectionStateChanged?.Invoke(this, new XLRProConnectionStateChangedEventArgs(newState, oldState));

            var before = oldState != XLRProConnectionState.NoneConnected;
            var after = newState != XLRProConnectionState.NoneConnected;
            if (before != after)
            {
                IsXLRProConnectedChanged?.Invoke(this, after);
            }
        }
    }

    /// <summary>
    /// Handlers are detached first, so disposing the filtered collections and view models triggers
    /// no mirroring or state events. The settle gate is disposed so no removal callback runs
    /// afterwards.
    /// </summary>
    public void Dispose()
    {
        IsDisposing?.Invoke(this, EventArgs.Empty);

        if (_isDisposed) return;
        _isDisposed = true;

        _audioMixer.AudioMixChanged -= OnAudioMixChanged;
        _ioDeviceManager.InputDeviceChanged -= OnInputDeviceChanged;
        _ioDeviceManager.OutputDeviceChanged -= OnOutputDeviceChanged;
        GenericInputDevices.CollectionChanged -= GenericInputDevices_CollectionChanged;
        GenericOutputDevices.CollectionChanged -= GenericOutputDevices_CollectionChanged;
        ObvotoDevices.CollectionChanged -= ObvotoDevices_CollectionChanged;
        PresentObvotoDevices.CollectionChanged -= OnPresentObvotoDevicesChanged;
        PresentHardwareOutputDevices.CollectionChanged -= OnPresentHardwareOutputDevicesChanged;

        UnwatchAllPendingInputs();
        _removalSettleGate.Dispose();

        PresentObvotoDevices.Dispose();
        PresentHardwareInputDevices.Dispose();
        PresentHardwareOutputDevices.Dispose();
        PresentExternalHardwareInputDevices.Dispose();
        PresentExternalHardwareOutputDevices.Dispose();
        PresentWindowsInputDevices.Dispose();
        PresentWindowsOutputDevices.Dispose();

        // The view models are disposed but left in their collections; the arrays are snapshots of
        // the current items.
        foreach (var vm in ObvotoDevices.ToArray())
        {
            vm.Dispose();
        }

        foreach (var vm in GenericInputDevices.ToArray())
        {
            vm.Dispose();
        }

        foreach (var vm in GenericOutputDevices.ToArray())
        {
            vm.Dispose();
        }

        foreach (var vm in GenericIOEDevices.ToArray())
        {
            vm.Dispose();
        }
    }
}
