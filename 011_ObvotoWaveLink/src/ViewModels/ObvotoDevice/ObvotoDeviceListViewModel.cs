/*
 * Keeps an observable list of device view models, one per Wave hardware input in the audio mixer.
 * The constructor subscribes to AudioMixChanged and seeds the list from the mixer's current
 * inputs. Later input-collection events are queued onto the dispatcher and routed by action to
 * Add, Remove, Reload or AddOrRemove. An input counts as relevant only when its hardware device is
 * present and its type is WaveHardwareInputDevice. Entries are matched by the id string of their
 * input, and entries taken out of the list are disposed. Dispose unsubscribes and disposes
 * whatever is still listed.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Firmware;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.ViewModels.AudioEffects;
using Obvoto.WaveLink.ViewModels.SampleRecorder;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

internal sealed class ObvotoDeviceListViewModel : IDisposable
{
    /// <summary>
    /// Filled by the constructor and afterwards by dispatcher-queued updates. Each entry removed by
    /// this class is also disposed by it.
    /// </summary>
    public ObservableCollection<ObvotoDeviceViewModel> ObvotoDevices { get; } = [];

    /// <summary>
    /// Supplies the initial Inputs and the AudioMixChanged events, and is also handed to every
    /// created device view model.
    /// </summary>
    private readonly IAudioMixer _audioMixer;
    /// <summary>
    /// This and the following dependencies are passed to each new ObvotoDeviceViewModel. Of these,
    /// only _dispatcher is also used directly here, to queue event handling.
    /// </summary>
    private readonly IObvotoDevicePropertiesViewModelFactory _obvotoDevicePropertiesViewModelFactory;
    private readonly IAudioDeviceManager _audioDeviceManager;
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
    /// <summary>
    /// Set once by Dispose. It makes Dispose idempotent and makes OnAudioMixChanged drop events
    /// that arrive afterwards.
    /// </summary>
    private bool _isDisposed;

    public ObvotoDeviceListViewModel(
        IAudioMixer audioMixer,
        IObvotoDevicePropertiesViewModelFactory obvotoDevicePropertiesViewModelFactory,
        IAudioDeviceManager audioDeviceManager,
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
        DriverUpdateViewModel driverUpdateViewModel)
    {
        _audioMixer = audioMixer;
        _obvotoDevicePropertiesViewModelFactory = obvotoDevicePropertiesViewModelFactory;
        _audioDeviceManager = audioDeviceManager;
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

        // Subscribes before seeding. The seeding Reload runs synchronously on the constructing
        // thread, while later changes go through the dispatcher queue.
        _audioMixer.AudioMixChanged += OnAudioMixChanged;
        Reload(_audioMixer.Inputs);
    }

    /// <summary>
    /// Compares the id strings inside AudioInputId, not the objects. Returns null when no entry
    /// matches; SingleOrDefault throws if more than one entry has that id.
    /// </summary>
    public ObvotoDeviceViewModel? Get(AudioInputId audioInputId)
    {
        return ObvotoDevices.SingleOrDefault(d => d.AudioInputModel.InputId.Id == audioInputId.Id);
    }

    /// <summary>
    /// Runs on whichever thread raises the event. Events other than input-collection changes are
    /// ignored, and the real work is deferred to the dispatcher queue. The TryEnqueue result is not
    /// checked, so an event whose enqueue is refused is not processed.
    /// </summary>
    private void OnAudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        if (_isDisposed) return;
        if (e is not AudioInputCollectionChangedEventArgs inputEvent) return;

        _dispatcher.TryEnqueue(() => { UpdateFromEvent(inputEvent); });
    }

    /// <summary>
    /// OfType returns an enumerable rather than null, so each guard matches whenever its action
    /// does; the patterns only narrow Items to hardware inputs. Any action not listed here is
    /// ignored.
    /// </summary>
    private void UpdateFromEvent(AudioInputCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case CollectionAction.Add when e.Items.OfType<IHardwareAudioInputModel>() is IEnumerable<IHardwareAudioInputModel> addItems:
                Add(addItems);
                break;
            case CollectionAction.Remove when e.Items.OfType<IHardwareAudioInputModel>() is IEnumerable<IHardwareAudioInputModel> removeItems:
                Remove(removeItems);
                break;
            case CollectionAction.Reload when e.Items.OfType<IHardwareAudioInputModel>() is IEnumerable<IHardwareAudioInputModel> reloadItems:
                Reload(reloadItems);
                break;
            case CollectionAction.Update when e.Items.OfType<IHardwareAudioInputModel>() is IEnumerable<IHardwareAudioInputModel> addOrRemoveItems:
                AddOrRemove(addOrRemoveItems);
                break;
        }
    }

    /// <summary>
    /// Both filters are lazy. FilterRemovedCandidates is the exact logical complement of this one,
    /// so every item passes exactly one of the two.
    /// </summary>
    private IEnumerable<IAudioInputModel> FilterRelevant(IEnumerable<IHardwareAudioInputModel> inputs)
    {
        return inputs.Where(i => i.HardwareDevice.IsPresent && i.AudioDeviceType == AppLogic.Models.AudioDeviceType.WaveHardwareInputDevice);
    }

    private IEnumerable<IAudioInputModel> FilterRemovedCandidates(IEnumerable<IHardwareAudioInputModel> inputs)
    {
        return inputs.Where(i => !i.HardwareDevice.IsPresent || i.AudioDeviceType != AppLogic.Models.AudioDeviceType.WaveHardwareInputDevice);
    }

    /// <summary>
    /// The same items go to both Add and Remove, and the complementary filters decide the outcome.
    /// A present Wave hardware input is added if new and skipped by Remove. An absent one, or one
    /// of another type, is skipped by Add and removed if it is listed.
    /// </summary>
    private void AddOrRemove(IEnumerable<IHardwareAudioInputModel> items)
    {
        Add(items);
        Remove(items);
    }

    /// <summary>
    /// Skips ids that are already listed and inputs that are not IWaveHardwareAudioInputModel. New
    /// view models are collected first and then appended one at a time. Returns early without
    /// touching the list when nothing is relevant.
    /// </summary>
    private void Add(IEnumerable<IHardwareAudioInputModel> inputs)
    {
        var relevantInputs = FilterRelevant(inputs).ToList();
        if (relevantInputs.Count == 0) return;

        List<ObvotoDeviceViewModel> viewModelsToAdd = [];

        foreach (var audioInputModel in relevantInputs)
        {
            // Do not add, if an entry already exists
            if (Get(audioInputModel.InputId) is not null) continue;

            if (audioInputModel is not IWaveHardwareAudioInputModel hardwareAudioInputModel) continue;

            var viewModel = CreateObvotoDeviceViewModel(hardwareAudioInputModel);

            viewModelsToAdd.Add(viewModel);
        }

        foreach (var viewModelToAdd in viewModelsToAdd)
        {
            ObvotoDevices.Add(viewModelToAdd);
        }
    }

    /// <summary>
    /// Accepts any IAudioInputModel, but keeps only hardware inputs that are no longer present or
    /// no longer Wave hardware inputs. Ids without an entry are skipped. Matches are collected
    /// before the list is changed, and each entry is removed before it is disposed.
    /// </summary>
    private void Remove(IEnumerable<IAudioInputModel> inputs)
    {
        var unrelevantInputs = FilterRemovedCandidates(inputs.OfType<IHardwareAudioInputModel>()).ToList();
        if (unrelevantInputs.Count == 0) return;

        List<ObvotoDeviceViewModel> viewModelsToRemove = [];
        foreach (var audioInputModel in unrelevantInputs)
        {
            var viewModel = Get(audioInputModel.InputId);
            if (viewModel is null) continue;
            viewModelsToRemove.Add(viewModel);
        }

        foreach (var viewModel in viewModelsToRemove)
        {
            ObvotoDevices.Remove(viewModel);
            viewModel.Dispose();
        }
    }

    /// <summary>
    /// Makes the list match the given inputs. Entries whose id is not among the relevant inputs are
    /// removed and disposed, and then relevant inputs without an entry are created. Example: the
    /// list holds A and B, and a reload brings present Wave inputs A and C. B is disposed, C is
    /// created, and the existing A view model is kept as is.
    /// </summary>
    private void Reload(IEnumerable<IAudioInputModel> inputs)
    {
        var relevantInputs = FilterRelevant(inputs.OfType<IHardwareAudioInputModel>()).ToList();
        var relevantIds = new HashSet<string>(relevantInputs.Select(r => r.InputId.Id));

        // ToList is needed because removing items from ObvotoDevices while the lazy Where is still
        // reading it would throw.
        var viewModelsToRemove = ObvotoDevices.Where(vm => !relevantIds.Contains(vm.AudioInputModel.InputId.Id)).ToList();
        foreach (var viewModel in viewModelsToRemove)
        {
            ObvotoDevices.Remove(viewModel);
            viewModel.Dispose();
        }

        foreach (var audioInputModel in relevantInputs)
        {
            if (Get(audioInputModel.InputId) is not null) continue;
            if (audioInputModel is not IWaveHardwareAudioInputModel hardwareAudioInputModel) continue;

            var viewModel = CreateObvotoDeviceViewModel(hardwareAudioInputModel);
            ObvotoDevices.Add(viewModel);
        }
    }

    /// <summary>
    /// Every device view model receives the same shared services held by this list. This list
    /// disposes the view model when it removes it or is itself disposed.
    /// </summary>
    private ObvotoDeviceViewModel CreateObvotoDeviceViewModel(IWaveHardwareAudioInputModel audioInputModel)
    {
        var viewModel = new ObvotoDeviceViewModel(audioInputModel,
            _obvotoDevicePropertiesViewModelFactory,
            _audioDeviceManager,
            _audioMixer,
            _audioPluginHostService,
            _audioEffectListViewModelFactory,
            _sampleRecorderViewModelFactory,
            _obvotoDeviceFirmwareUpdateOperationFactory,
            _dispatcher,
            _taskWrapper,
            _localizationManager,
            _settingsService,
            _applicationConfiguration,
            _notificationCenterViewModel,
            _driverUpdateViewModel);
        return viewModel;
    }

    /// <summary>
    /// A second call does nothing. Unsubscribing first stops new events from being queued. The list
    /// is copied to an array before Clear, so each former entry can still be disposed after the
    /// list is emptied.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed) return;
        _isDisposed = true;
        _audioMixer.AudioMixChanged -= OnAudioMixChanged;

        var previous = ObvotoDevices.ToArray();
        ObvotoDevices.Clear();

        foreach (var p in previous)
        {
            p.Dispose();
        }
    }
}
