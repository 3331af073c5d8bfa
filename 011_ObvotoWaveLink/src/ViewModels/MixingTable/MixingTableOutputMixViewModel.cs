/*
 * View model for one output mix column of the mixing table: it mirrors an IAudioMixModel's output
 * devices, input-channel elements, level meter, icon, name and maximizer settings for the UI, and
 * pushes user edits back into the model and the settings service. The constructor wires every
 * subscription: model collection and WaveCast events, device list changes, main output selection,
 * remote mixer channels and license state. Dispose removes most of them. Handlers that may fire
 * off the UI thread (audio mix changes, WaveCast output flag, license state) re-enter through the
 * dispatcher queue. Level meter updates are stored immediately but announced to the UI only
 * through the throttled level meter flush registration.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Linq;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.Devices;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.AppLogic.Utility;
using Obvoto.WaveLink.ViewModels.WaveCast;
using Obvoto.WaveLink.Views.Resources.Icons;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;

namespace Obvoto.WaveLink.ViewModels.MixingTable;

public sealed partial class MixingTableOutputMixViewModel : ObservableObject, IOutputMixSettingsViewModel, IMixingTableOutputMixViewModel, IDisposable, IWaveCastSendSource
{
    public WaveCastOutputRowViewModel WaveCastOutputRow { get; }

    /// <summary>
    /// Present hardware outputs that ClassifyForThisMix puts in the Available bucket, i.e. not
    /// assigned to any mix; the filter is re-evaluated on Refresh, not automatically.
    /// </summary>
    public Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<GenericOutputDeviceViewModel> OutputDevicesToAddFromNoMix { get; init; }
    /// <summary>
    /// Present hardware outputs in the Transfer bucket, i.e. currently owned by another mix and
    /// movable into this one.
    /// </summary>
    public Obvoto.BaseClasses.Core.Collections.FilteredObservableCollection<GenericOutputDeviceViewModel> OutputDevicesToAddFromOtherMix { get; init; }

    IReadOnlyList<IMixingTableElementViewModel> IMixingTableOutputMixViewModel.Elements => Elements;
    public bool ExistOutputDevicesToAddFromNoMix => OutputDevicesToAddFromNoMix.Any();
    public bool ExistOutputDevicesToAddFromOtherMix => OutputDevicesToAddFromOtherMix.Any();
    /// <summary>
    /// True when either candidate list is non-empty; both collection handlers in the constructor
    /// raise change notifications for this combined flag.
    /// </summary>
    public bool ExistOutputDevicesToAdd => ExistOutputDevicesToAddFromNoMix || ExistOutputDevicesToAddFromOtherMix;

    /// <summary>
    /// The settings view sees the mix's own virtual output device as its master volume, so master
    /// mute and volume are those of VirtualMixOutputDevice.
    /// </summary>
    IOutputVolume IOutputMixSettingsViewModel.MasterOutput => VirtualMixOutputDevice;
    IReadOnlyList<IOutputDeviceCandidate> IOutputMixSettingsViewModel.OutputDevicesToAddFromNoMix => OutputDevicesToAddFromNoMix;
    IReadOnlyList<IOutputDeviceCandidate> IOutputMixSettingsViewModel.OutputDevicesToAddFromOtherMix => OutputDevicesToAddFromOtherMix;
    ICommand IOutputMixSettingsViewModel.RemoveOutputDeviceFromMixCommand => RemoveOutputDeviceFromMixCommand;

    /// <summary>
    /// Adding is offered only when the mix has no WaveCast output yet and the connection reports
    /// IsConnected; it is re-announced from the HasWaveCastOutput setter and from connection
    /// property changes.
    /// </summary>
    public bool CanAddWaveCastOutputNow => !HasWaveCastOutput && _waveCastConnection.IsConnected;
    public bool IsWaveCastLicensed => _waveCastEngine.GetLicenseState().IsLicensed();

    private bool _hasWaveCastOutput;

    /// <summary>
    /// Setting this from the UI first stores the flag, then writes it to the model, re-notifies
    /// CanAddWaveCastOutputNow, rebuilds OutputListItems so the WaveCast row appears or disappears,
    /// and recomputes the remote channel name; none of this runs when the value is unchanged.
    /// </summary>
    public bool HasWaveCastOutput
    {
        get => _hasWaveCastOutput;
        set
        {
            if (SetProperty(ref _hasWaveCastOutput, value))
            {
                AudioMixModel.SetHasWaveCastOutput(value);
                OnPropertyChanged(nameof(CanAddWaveCastOutputNow));
                RefreshOutputListItems();
                UpdateWaveCastRemoteChannelName();
            }
        }
    }

    private readonly ILogger<MixingTableOutputMixViewModel> _logger;
    private readonly IAudioMixer _audioMixerService;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ILevelMeterUiFlush _levelMeterUiFlush;
    private readonly ILevelMeterUiFlushRegistration _levelMeterNotification;
    /// <summary>
    /// Last maximizer attenuation seen on the audio callback path, handed to MaximizerAttenuation
    /// on the next level meter flush.
    /// </summary>
    private float _latestMaximizerAttenuation;
    private readonly ISettingsService _settingsService;

    public string Id => AudioMixModel.AudioMixId.Id;
    [ObservableProperty] private double _width;
    [ObservableProperty] private string _name = string.Empty;
    [ObservableProperty] private bool _alwaysShowSliders;
    /// <summary>
    /// The maximizer controls are shown only while an XLR Pro properties view model was found in
    /// the device list.
    /// </summary>
    public bool ShowMaximizer => XlrProPropertiesViewModel is not null;
    private readonly DeviceListViewModel _deviceListViewModel;
    private readonly MainOutputDeviceViewModel _mainOutputDeviceViewModel;
    /// <summary>
    /// Compares by DeviceId, so the main output counts as selected only when the currently chosen
    /// main output device is one of this mix's OutputDevices; false when no main output is chosen.
    /// </summary>
    public bool IsMainOutputDeviceSelected => _mainOutputDeviceViewModel.SelectedOutputDevice is not null && OutputDevices.Any(outputDevice => outputDevice.DeviceId == _mainOutputDeviceViewModel.SelectedOutputDevice.DeviceId);

    /// <summary>
    /// Derived from the master mute plus each output's present and muted flags; device and
    /// virtual-output property handlers raise it again when those flags change.
    /// </summary>
    public bool IsEffectivelyMuted => MixOutputState.IsEffectivelyMuted(VirtualMixOutputDevice.IsMuted, OutputSamples);
    public int OutputDeviceCount => OutputDevices.Count;
    public string OutputDevicesMutedOrPresentText => MixOutputWarningText.Get(MixOutputState.Classify(VirtualMixOutputDevice.IsMuted, OutputSamples), _localizationManager);

    /// <summary>
    /// One sample per output device, rebuilt on every read, feeding both the effective-mute check
    /// and the warning text.
    /// </summary>
    private IEnumerable<MixOutputSample> OutputSamples => OutputDevices.Select(outputDevice => new MixOutputSample(outputDevice.IsPresent, outputDevice.IsMuted));
    public ObservableCollection<MixingTableInputChannelViewModel> InputChannels { get; } = new();
    public ObservableCollection<GenericOutputDeviceViewModel> OutputDevices { get; } = new();
    /// <summary>
    /// Flat list bound by the output area: every OutputDevices entry in order, followed by
    /// WaveCastOutputRow when HasWaveCastOutput is true; rebuilt wholesale by
    /// RefreshOutputListItems.
    /// </summary>
    public ObservableCollection<object> OutputListItems { get; } = new();
    /// <summary>
    /// One element per input channel, kept in the same order as InputChannels by
    /// OnInputChannelsCollectionChanged.
    /// </summary>
    public ObservableCollection<MixingTableElementViewModel> Elements { get; } = new();
    /// <summary>
    /// The field is written directly from the level meter callback and announced later by
    /// OnLevelMeterNotification, so it can hold a value the UI has not been told about yet.
    /// </summary>
    [ObservableProperty] private AudioLevel _audioLevel;
    [ObservableProperty] private Guid _selectedIcon;
    [ObservableProperty] private bool _isMaximizerOn;
    [ObservableProperty] private float _maximizerValue;
    [ObservableProperty] private float _maximizerAttenuation;
    /// <summary>
    /// Setting this runs OnXlrProPropertiesViewModelChanged, which reloads the maximizer values for
    /// this mix, and also re-notifies ShowMaximizer.
    /// </summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(ShowMaximizer))] private ObvotoDevicePropertiesViewModel? _xlrProPropertiesViewModel;
    private readonly ILocalizationManager _localizationManager;
    private readonly IFeedbackLoopGuard _feedbackLoopGuard;
    private readonly WaveCastConnectionViewModel _waveCastConnection;
    private readonly RemoteMixerViewModel _remoteMixer;
    private readonly IWaveCastEngine _waveCastEngine;
    private readonly IRemoteMixerSyncService _remoteMixerSyncService;
    private readonly IWaveCastFeedbackLoopGuard _waveCastFeedbackLoopGuard;

    public readonly IAudioMixModel AudioMixModel;
    public readonly GenericOutputDeviceViewModel VirtualMixOutputDevice;

    public MixingTableOutputMixViewModel(
        IAudioMixModel audioMixModel,
        ObservableCollection<MixingTableInputChannelViewModel> inputChannels,
        IAudioMixer mixerService,
        IAudioDeviceManager audioDeviceManager,
        IDispatcherQueueWrapper dispatcherQueue,
        ILevelMeterUiFlush levelMeterUiFlush,
        ISettingsService settingsService,
        MainOutputDeviceViewModel mainOutputDeviceViewModel,
        ILogger<MixingTableOutputMixViewModel> logger,
        DeviceListViewModel deviceListViewModel,
        ILocalizationManager localizationManager,
        IFeedbackLoopGuard feedbackLoopGuard,
        WaveCastConnectionViewModel waveCastConnection,
        RemoteMixerViewModel remoteMixer,
        IWaveCastEngine waveCastEngine,
        IRemoteMixerSyncService remoteMixerSyncService,
        IWaveCastFeedbackLoopGuard waveCastFeedbackLoopGuard)
    {
        _logger = logger;
        _audioMixerService = mixerService;
        _audioDeviceManager = audioDeviceManager;
        _dispatcherQueue = dispatcherQueue;
        _levelMeterUiFlush = levelMeterUiFlush;
        // The registration collects Request calls and invokes OnLevelMeterNotification on the UI
        // flush; it is disposed in Dispose.
        _levelMeterNotification = levelMeterUiFlush.Register(OnLevelMeterNotification);
        _settingsService = settingsService;
        _mainOutputDeviceViewModel = mainOutputDeviceViewModel;
        _deviceListViewModel = deviceListViewModel;
        _localizationManager = localizationManager;
        _feedbackLoopGuard = feedbackLoopGuard;
        _waveCastConnection = waveCastConnection;
        _remoteMixer = remoteMixer;
        _waveCastEngine = waveCastEngine;
        _remoteMixerSyncService = remoteMixerSyncService;
        _waveCastFeedbackLoopGuard = waveCastFeedbackLoopGuard;
        // The row's remove button is bound to RemoveWaveCastOutputCommand, which clears
        // HasWaveCastOutput on this view model.
        WaveCastOutputRow = new WaveCastOutputRowViewModel(RemoveWaveCastOutputCommand, localizationManager);

        // The mix's virtual device has to exist in the device list before it can be looked up; if
        // the lookup still fails, construction aborts with an exception.
        _deviceListViewModel.EnsureOutputDevice(audioMixModel.Device);
        VirtualMixOutputDevice = _deviceListViewModel.GetOutputDevice(audioMixModel.Device.DeviceId)
            ?? throw new InvalidOperationException($"Virtual mix output device not found: {audioMixModel.Device.DeviceId}");
        VirtualMixOutputDevice.IsVirtualMixOutput = true;
        // AudioMixModel must be assigned before the filtered collections below, because their
        // predicates call ClassifyForThisMix, which reads Id from the model.
        AudioMixModel = audioMixModel;
        ((System.Collections.Specialized.INotifyCollectionChanged)AudioMixModel.OutputDevicesSink).CollectionChanged += UpdateOutputDevices;

        OutputDevicesToAddFromNoMix = _deviceListViewModel.GetFilteredPresentHardwareOutputDevices(
            device => ClassifyForThisMix(device) == OutputDeviceMixBucket.Available);
        OutputDevicesToAddFromNoMix.CollectionChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(ExistOutputDevicesToAddFromNoMix));
            OnPropertyChanged(nameof(ExistOutputDevicesToAdd));
        };

        OutputDevicesToAddFromOtherMix = _deviceListViewModel.GetFilteredPresentHardwareOutputDevices(
            device => ClassifyForThisMix(device) == OutputDeviceMixBucket.Transfer);
        OutputDevicesToAddFromOtherMix.CollectionChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(ExistOutputDevicesToAddFromOtherMix));
            OnPropertyChanged(nameof(ExistOutputDevicesToAdd));
        };

        // Any change to this mix's outputs can move devices between the Available and Transfer
        // buckets, so both candidate lists are re-filtered.
        OutputDevices.CollectionChanged += (_, _) =>
        {
            OutputDevicesToAddFromNoMix.Refresh();
            OutputDevicesToAddFromOtherMix.Refresh();
        };
        _audioMixerService.AudioMixChanged += AudioMixerService_AudioMixChanged;

        // Written to the backing field so OnNameChanged does not fire during construction;
        // EnsureName writes the name back to the model one second later on the dispatcher.
        _name = audioMixModel.Name;
        dispatcherQueue.EnqueueAsync(EnsureName);

        // Per-mix preference stored in a dictionary keyed by mix Id; a mix with no saved entry
        // shows sliders by default.
        _alwaysShowSliders = _settingsService.Get<IDictionary<string, bool>>(WaveLinkSettings.AlwaysShowSliders).TryGetValue(Id, out bool alwaysShowSliders) ? alwaysShowSliders : true;

        _hasWaveCastOutput = audioMixModel.HasWaveCastOutput;
        audioMixModel.WaveCastOutputChanged += OnWaveCastOutputChanged;

        // Set through the field so OnSelectedIconChanged does not write the loaded icon back into
        // settings.
        _selectedIcon = GetIcon();

        InputChannels = inputChannels;

        // Subscribed before the initial fill below, so every Add there also attaches device
        // handlers and refreshes the list items and counters. The -= before += in the loop keeps
        // exactly one handler per device even though all current devices are visited on each
        // change.
        OutputDevices.CollectionChanged += (_, e) =>
        {
            foreach (var outputDevice in e.OldItems?.OfType<GenericOutputDeviceViewModel>() ?? [])
            {
                outputDevice.PropertyChanged -= OnOutputDevicePropertyChanged;
            }
            foreach (var outputDevice in OutputDevices)
            {
                outputDevice.PropertyChanged -= OnOutputDevicePropertyChanged;
                outputDevice.PropertyChanged += OnOutputDevicePropertyChanged;
            }
            RefreshOutputListItems();
            OnPropertyChanged(nameof(OutputDeviceCount));
            OnPropertyChanged(nameof(OutputDevicesMutedOrPresentText));
            OnPropertyChanged(nameof(IsEffectivelyMuted));
        };
        // Outputs the model reports but the device list cannot resolve are skipped rather than
        // failing construction.
        foreach (var output in audioMixModel.OutputDevicesSink)
        {
            var outputDeviceViewModel = _deviceListViewModel.GetOutputDevice(output.DeviceId);
            if (outputDeviceViewModel is not null)
            {
                OutputDevices.Add(outputDeviceViewModel);
            }
        }
        // Unsubscribing first guarantees a single handler on the shared virtual device.
        VirtualMixOutputDevice.PropertyChanged -= OnVirtualMixOutputDevicePropertyChanged;
        VirtualMixOutputDevice.PropertyChanged += OnVirtualMixOutputDevicePropertyChanged;

        // Elements are built only after OutputDevices is filled, since each element receives this
        // view model.
        RebuildElements();

        InputChannels.CollectionChanged += OnInputChannelsCollectionChanged;
        mainOutputDeviceViewModel.SelectedOutputDeviceChanged += OnSelectedMainOutputDeviceChanged;
        audioMixModel.LevelMeterUpdated += OnLevelMeterUpdated;

        // Assigned through the property so the maximizer values for this mix are loaded right
        // away.
        XlrProPropertiesViewModel = FindXlrProPropertiesViewModel();
        _deviceListViewModel.ObvotoDevices.CollectionChanged += OnObvotoDevicesCollectionChanged;

        WaveCastOutputRow.PeerName = _waveCastConnection.ResolvedConnectedPeerName;
        _waveCastConnection.PropertyChanged += OnWaveCastConnectionPropertyChanged;
        // Existing remote channels are hooked here; channels added later are hooked by
        // OnRemoteMixerChannelsCollectionChanged.
        foreach (var channel in _remoteMixer.Channels)
        {
            channel.PropertyChanged += OnRemoteMixerChannelPropertyChanged;
        }
        _remoteMixer.Channels.CollectionChanged += OnRemoteMixerChannelsCollectionChanged;
        UpdateWaveCastRemoteChannelName();
        _waveCastEngine.LicenseStateChanged += OnWaveCastLicenseStateChanged;
        // Final rebuild so the WaveCast row is included when the model already had a WaveCast
        // output.
        RefreshOutputListItems();
    }

    /// <summary>
    /// Waits one second, then copies the current Name into the model, so a name loaded or changed
    /// during startup reaches the model after the initial setup has run.
    /// </summary>
    private async Task EnsureName()
    {
        await Task.Delay(TimeSpan.FromSeconds(1));
        AudioMixModel.Name = Name;
    }

    /// <summary>
    /// Detaches from the model, the shared device list, main output, remote mixer, license and
    /// level meter sources and disposes every element. Clearing XlrProPropertiesViewModel last
    /// resets the maximizer fields; because the property is already null when IsMaximizerOn and
    /// MaximizerValue change, those resets are not sent to the device.
    /// </summary>
    public void Dispose()
    {
        ((System.Collections.Specialized.INotifyCollectionChanged)AudioMixModel.OutputDevicesSink).CollectionChanged -= UpdateOutputDevices;
        InputChannels.CollectionChanged -= OnInputChannelsCollectionChanged;
        _mainOutputDeviceViewModel.SelectedOutputDeviceChanged -= OnSelectedMainOutputDeviceChanged;
        AudioMixModel.LevelMeterUpdated -= OnLevelMeterUpdated;
        _levelMeterNotification.Dispose();
        AudioMixModel.WaveCastOutputChanged -= OnWaveCastOutputChanged;
        foreach (var outputDevice in OutputDevices)
        {
            outputDevice.PropertyChanged -= OnOutputDevicePropertyChanged;
        }
        _audioMixerService.AudioMixChanged -= AudioMixerService_AudioMixChanged;
        VirtualMixOutputDevice.PropertyChanged -= OnVirtualMixOutputDevicePropertyChanged;
        _deviceListViewModel.ObvotoDevices.CollectionChanged -= OnObvotoDevicesCollectionChanged;
        _waveCastConnection.PropertyChanged -= OnWaveCastConnectionPropertyChanged;
        _remoteMixer.Channels.CollectionChanged -= OnRemoteMixerChannelsCollectionChanged;
        foreach (var channel in _remoteMixer.Channels)
        {
            channel.PropertyChanged -= OnRemoteMixerChannelPropertyChanged;
        }
        _waveCastEngine.LicenseStateChanged -= OnWaveCastLicenseStateChanged;
        foreach (var element in Elements)
        {
            element.Dispose();
        }
        XlrProPropertiesViewModel = null;
    }

    /// <summary>
    /// Keeps Elements index-aligned with InputChannels: adds insert at the reported start index,
    /// removes match elements by channel reference and dispose them, a move mirrors the same
    /// indexes, and Replace or Reset rebuild everything.
    /// </summary>
    private void OnInputChannelsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add when e.NewItems is not null:
                for (int i = 0; i < e.NewItems.Count; i++)
                {
                    var inputChannel = (MixingTableInputChannelViewModel)e.NewItems[i]!;
                    var element = new MixingTableElementViewModel(inputChannel, this, _audioMixerService, _dispatcherQueue, _levelMeterUiFlush, _deviceListViewModel, _feedbackLoopGuard);
                    // For a batch of two added at index 3, elements land at 3 and 4, the same
                    // positions the channels now hold.
                    Elements.Insert(e.NewStartingIndex + i, element);
                }
                break;
            case NotifyCollectionChangedAction.Remove when e.OldItems is not null:
                // Walks the removed items from last to first and looks each element up by channel,
                // so positions shifting during removal do not matter.
                for (int i = e.OldItems.Count - 1; i >= 0; i--)
                {
                    var channel = (MixingTableInputChannelViewModel)e.OldItems[i]!;
                    var element = Elements.FirstOrDefault(el => el.InputChannelViewModel == channel);
                    if (element is not null)
                    {
                        Elements.Remove(element);
                        element.Dispose();
                    }
                }
                break;
            case NotifyCollectionChangedAction.Move:
                // Only the single-item move that ObservableCollection raises is mirrored; the
                // indexes are taken as valid for Elements because both lists share the same order.
                Elements.Move(e.OldStartingIndex, e.NewStartingIndex);
                break;
            default:
                RebuildElements();
                break;
        }
    }

    /// <summary>
    /// New elements are attached before the old ones are disposed, so the old ones release their
    /// subscriptions only after they are out of the collection.
    /// </summary>
    private void RebuildElements()
    {
        var oldElements = Elements.ToArray();
        Elements.Clear();
        foreach (var inputChannel in InputChannels)
        {
            AddElementForChannel(inputChannel);
        }
        foreach (var element in oldElements)
        {
            element.Dispose();
        }
    }

    private void AddElementForChannel(MixingTableInputChannelViewModel channel)
    {
        var element = new MixingTableElementViewModel(channel, this, _audioMixerService, _dispatcherQueue, _levelMeterUiFlush, _deviceListViewModel, _feedbackLoopGuard);
        Elements.Add(element);
    }

    /// <summary>
    /// Mirrors the model's OutputDevicesSink into OutputDevices as device-list view models: adds
    /// skip unresolved and duplicate devices, removes match by DeviceId, moves leave the local
    /// order as it is, and Replace or Reset reload the whole list. IsMainOutputDeviceSelected is
    /// re-raised after any change.
    /// </summary>
    internal void UpdateOutputDevices(object? sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add when e.NewItems is not null:
                foreach (IOutputDevice outputDevice in e.NewItems)
                {
                    var outputDeviceViewModel = _deviceListViewModel.GetOutputDevice(outputDevice.DeviceId);
                    if (outputDeviceViewModel is not null && !OutputDevices.Contains(outputDeviceViewModel))
                    {
                        OutputDevices.Add(outputDeviceViewModel);
                    }
                }
                break;
            case NotifyCollectionChangedAction.Remove when e.OldItems is not null:
                foreach (IOutputDevice device in e.OldItems)
                {
                    var outputDevice = OutputDevices.FirstOrDefault(d => d.DeviceId == device.DeviceId);
                    if (outputDevice is not null)
                    {
                        OutputDevices.Remove(outputDevice);
                    }
                }
                break;
            case NotifyCollectionChangedAction.Move:
                break;
            default:
                OutputDevices.Clear();
                foreach (IOutputDevice output in AudioMixModel.OutputDevicesSink)
                {
                    var outputDeviceViewModel = _deviceListViewModel.GetOutputDevice(output.DeviceId);
                    if (outputDeviceViewModel is not null)
                    {
                        OutputDevices.Add(outputDeviceViewModel);
                    }
                }
                break;
        }
        OnPropertyChanged(nameof(IsMainOutputDeviceSelected));
    }

    /// <summary>
    /// Runs for each meter update from the model. The raw level is scaled by the master volume
    /// through the software-mixer curve, or forced to zero while the master is muted; e.g. left 0.8
    /// with a scaling result of 0.5 gives 0.4. Nothing is requested when both the scaled level and
    /// the maximizer attenuation are unchanged.
    /// </summary>
    private void OnLevelMeterUpdated(object? sender, AudioLevel e)
    {
        float scalingFactor = VirtualMixOutputDevice.IsMuted ? 0 :
            AudioMixUtility.ApplyVolumeScaling(VirtualMixOutputDevice.Volume, VolumeScalingCurve.SoftwareMixer);
        var level = new AudioLevel(e.Left * scalingFactor, e.Right * scalingFactor);

        float maximizerAttenuation = AudioMixModel.MaximizerAttenuationNormalized;
        bool attenuationChanged = maximizerAttenuation != _latestMaximizerAttenuation;
        if (level == _audioLevel && !attenuationChanged)
        {
            return;
        }
        _audioLevel = level;
        _latestMaximizerAttenuation = maximizerAttenuation;

        _levelMeterNotification.Request();
    }

    /// <summary>
    /// Runs on the UI flush: announces the level already stored in the field and publishes the
    /// cached attenuation through the observable property.
    /// </summary>
    private void OnLevelMeterNotification()
    {
        OnPropertyChanged(nameof(AudioLevel));
        MaximizerAttenuation = _latestMaximizerAttenuation;
    }

    /// <summary>
    /// Moves a device into this mix: the first mix whose sink holds an equal device gives it up,
    /// otherwise the device list is searched by EndpointId. If the device already belonged to this
    /// mix it is removed and then added again. With no match anywhere, only a warning is logged.
    /// </summary>
    [RelayCommand]
    private void AssignOutputDeviceToMix(IOAudioDeviceInformation audioDeviceInfo)
    {
        IOutputDevice? outputDevice = null;
        foreach (var mix in _audioMixerService.Mixes)
        {
            outputDevice = mix.OutputDevicesSink.FirstOrDefault(device => device.Equals(audioDeviceInfo));
            if (outputDevice is not null)
            {
                mix.RemoveOutputDevice(outputDevice);
                break;
            }
        }
        outputDevice ??= _deviceListViewModel.GetOutputDevice(audioDeviceInfo.EndpointId)?.OutputDevice;

        if (outputDevice is null)
        {
            _logger.LogWarning("Failed to get output device for {deviceName}", audioDeviceInfo.Name);
            return;
        }

        AudioMixModel.AddOutputDevice(outputDevice);
    }

    [RelayCommand]
    private void RemoveOutputDeviceFromMix(GenericOutputDeviceViewModel? outputDeviceViewModel)
    {
        // A null parameter from the command binding is ignored.
        if (outputDeviceViewModel is null) return;
        // Only the model is changed; OutputDevices follows through UpdateOutputDevices when the
        // sink raises its change event.
        AudioMixModel.RemoveOutputDevice(outputDeviceViewModel.OutputDevice);
    }

    [RelayCommand]
    private void RemoveWaveCastOutput() => HasWaveCastOutput = false;

    public void Rename(string name)
    {
        Name = name;
    }

    public void ChangeIcon(Guid iconId)
    {
        SelectedIcon = iconId;
    }

    /// <summary>
    /// Only candidates that are GenericOutputDeviceViewModel instances can be assigned; any other
    /// implementation is ignored.
    /// </summary>
    public void AssignOutputDevice(IOutputDeviceCandidate device)
    {
        if (device is GenericOutputDeviceViewModel genericOutputDeviceViewModel)
        {
            AssignOutputDeviceToMixCommand.Execute(genericOutputDeviceViewModel.IOAudioDeviceInfo);
        }
    }

    /// <summary>
    /// With no main output chosen this does nothing. Otherwise it adds the main output to this mix
    /// when absent, or removes it when present.
    /// </summary>
    public void ToggleIsSelectedForMainOutputDevice()
    {
        if (_mainOutputDeviceViewModel.SelectedOutputDevice is null)
        {
            return;
        }

        if (!IsMainOutputDeviceSelected)
        {
            SelectAsListeningMix();
            return;
        }

        var mainOuputDeviceViewModel = OutputDevices.FirstOrDefault(o => o.DeviceId == _mainOutputDeviceViewModel.SelectedOutputDevice.DeviceId);
        if (mainOuputDeviceViewModel is not null)
        {
            RemoveOutputDeviceFromMix(mainOuputDeviceViewModel);
            OnPropertyChanged(nameof(IsMainOutputDeviceSelected));
        }
    }

    /// <summary>
    /// Pulls the chosen main output device into this mix, taking it from whichever mix held it;
    /// does nothing if none is chosen or it is already here.
    /// </summary>
    public void SelectAsListeningMix()
    {
        if (_mainOutputDeviceViewModel.SelectedOutputDevice is null || IsMainOutputDeviceSelected)
        {
            return;
        }

        AssignOutputDeviceToMix(_mainOutputDeviceViewModel.SelectedOutputDevice.IOAudioDeviceInfo);
        OnPropertyChanged(nameof(IsMainOutputDeviceSelected));
    }

    /// <summary>
    /// A saved icon for this mix Id wins; otherwise the default icon for the Id is used.
    /// </summary>
    private Guid GetIcon()
    {
        if (_settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.MixIcons).TryGetValue(Id, out Guid savedIconId))
        {
            return savedIconId;
        }

        return IconIds.GetDefaultMixIconId(Id);
    }

    /// <summary>
    /// Generated hook for Name; Rename and UI edits both reach the model through here.
    /// </summary>
    partial void OnNameChanged(string value)
    {
        AudioMixModel.Name = value;
    }

    private void OnSelectedMainOutputDeviceChanged(object? source, GenericOutputDeviceViewModel eventArgs)
    {
        OnPropertyChanged(nameof(IsMainOutputDeviceSelected));
    }

    /// <summary>
    /// Read-modify-write of the shared dictionary; the Set call is what persists the change.
    /// </summary>
    partial void OnAlwaysShowSlidersChanged(bool oldValue, bool newValue)
    {
        var slidersDictionary = _settingsService.Get<IDictionary<string, bool>>(WaveLinkSettings.AlwaysShowSliders);
        slidersDictionary[Id] = newValue;
        _settingsService.Set<IDictionary<string, bool>>(WaveLinkSettings.AlwaysShowSliders, slidersDictionary);
    }

    /// <summary>
    /// The mix collection event is marshalled to the UI thread. Each refresh is wrapped separately
    /// so a failure in the first still lets the second run, and the exception is only logged.
    /// </summary>
    private void AudioMixerService_AudioMixChanged(object? sender, Obvoto.WaveLink.AppLogic.Events.IAudioMixCollectionChangedEventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            try { OutputDevicesToAddFromNoMix.Refresh(); }
            catch (Exception ex) { _logger.LogError(ex, "Failed to refresh OutputDevicesToAddFromNoMix: "); }
            try { OutputDevicesToAddFromOtherMix.Refresh(); }
            catch (Exception ex) { _logger.LogError(ex, "Failed to refresh OutputDevicesToAddFromOtherMix: "); }
        });
    }

    /// <summary>
    /// Finds which mix, if any, currently owns the device and classifies it relative to this mix's
    /// Id; the two candidate lists filter on the Available and Transfer results.
    /// </summary>
    private OutputDeviceMixBucket ClassifyForThisMix(GenericOutputDeviceViewModel device)
    {
        var assignedMixId = OutputDeviceMixPartition.FindAssignedMixId(_audioMixerService.Mixes, device.DeviceId);
        return OutputDeviceMixPartition.Classify(assignedMixId, Id);
    }

    /// <summary>
    /// Only presence and mute changes affect the warning text and effective-mute state, so other
    /// device properties are ignored.
    /// </summary>
    private void OnOutputDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(GenericOutputDeviceViewModel.IsPresent) or nameof(GenericOutputDeviceViewModel.IsMuted))
        {
            OnPropertyChanged(nameof(OutputDevicesMutedOrPresentText));
            OnPropertyChanged(nameof(IsEffectivelyMuted));
        }
    }

    private void OnVirtualMixOutputDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(GenericOutputDeviceViewModel.IsMuted))
        {
            OnPropertyChanged(nameof(OutputDevicesMutedOrPresentText));
            OnPropertyChanged(nameof(IsEffectivelyMuted));
        }
    }

    /// <summary>
    /// Mirrors a model-side change onto the UI thread. It writes the backing field through
    /// SetProperty rather than the HasWaveCastOutput setter, so the value is not pushed back into
    /// the model, while the same dependent refreshes still run.
    /// </summary>
    private void OnWaveCastOutputChanged(object? sender, EventArgs e)
    {
        _dispatcherQueue.TryEnqueue(() =>
        {
            if (_hasWaveCastOutput != AudioMixModel.HasWaveCastOutput)
            {
                SetProperty(ref _hasWaveCastOutput, AudioMixModel.HasWaveCastOutput, nameof(HasWaveCastOutput));
                OnPropertyChanged(nameof(CanAddWaveCastOutputNow));
                RefreshOutputListItems();
                UpdateWaveCastRemoteChannelName();
            }
        });
    }

    /// <summary>
    /// Cleared and refilled rather than diffed, so the WaveCast row always ends up after every
    /// output device.
    /// </summary>
    private void RefreshOutputListItems()
    {
        OutputListItems.Clear();
        foreach (var device in OutputDevices)
        {
            OutputListItems.Add(device);
        }
        if (HasWaveCastOutput)
        {
            OutputListItems.Add(WaveCastOutputRow);
        }
    }

    private void OnWaveCastConnectionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(WaveCastConnectionViewModel.ResolvedConnectedPeerName))
        {
            WaveCastOutputRow.PeerName = _waveCastConnection.ResolvedConnectedPeerName;
        }
        // Either a peer name change or a connection state change can alter
        // CanAddWaveCastOutputNow.
        if (e.PropertyName == nameof(WaveCastConnectionViewModel.ResolvedConnectedPeerName) ||
            e.PropertyName == nameof(WaveCastConnectionViewModel.IsConnected))
        {
            OnPropertyChanged(nameof(CanAddWaveCastOutputNow));
        }
    }

    private void OnWaveCastLicenseStateChanged(object? sender, WaveCastLicenseState state)
    {
        // The license event is marshalled to the UI thread before IsWaveCastLicensed is
        // re-announced.
        _dispatcherQueue.TryEnqueue(() => OnPropertyChanged(nameof(IsWaveCastLicensed)));
    }

    /// <summary>
    /// Unhooks removed channels, re-hooks all current ones with -= before += to avoid duplicate
    /// handlers, then recomputes the displayed channel name.
    /// </summary>
    private void OnRemoteMixerChannelsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (var channel in e.OldItems?.OfType<RemoteMixerChannelViewModel>() ?? [])
        {
            channel.PropertyChanged -= OnRemoteMixerChannelPropertyChanged;
        }
        foreach (var channel in _remoteMixer.Channels)
        {
            channel.PropertyChanged -= OnRemoteMixerChannelPropertyChanged;
            channel.PropertyChanged += OnRemoteMixerChannelPropertyChanged;
        }
        UpdateWaveCastRemoteChannelName();
    }

    private void OnRemoteMixerChannelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only properties used to match or label the target channel trigger a recompute.
        if (e.PropertyName is nameof(RemoteMixerChannelViewModel.Name) or nameof(RemoteMixerChannelViewModel.WaveCastSourceComputerName) or nameof(RemoteMixerChannelViewModel.WaveCastSourceMixId))
        {
            UpdateWaveCastRemoteChannelName();
        }
    }

    /// <summary>
    /// Resolves which remote channel this mix is sent to. The stored destination is tried first by
    /// channel Id. If it is not found, a channel whose source computer and mix Id match this
    /// machine and this mix is searched; when one exists and a peer is connected, it becomes the
    /// stored destination. If none exists, the remote mixer lists channels, and the stored
    /// destination points at the connected peer, the destination is cleared.
    /// </summary>
    private void UpdateWaveCastRemoteChannelName()
    {
        if (!HasWaveCastOutput)
        {
            WaveCastOutputRow.RemoteChannelName = null;
            return;
        }

        var destination = AudioMixModel.WaveCastDestination;
        var channel = destination is not null
            ? _remoteMixer.Channels.FirstOrDefault(channel => channel.Id == destination.ChannelId)
            : null;
        if (channel is null)
        {
            var localComputerName = _waveCastEngine.GetLocalComputerName();
            channel = _remoteMixer.Channels.FirstOrDefault(channel => channel.WaveCastSourceComputerName == localComputerName && channel.WaveCastSourceMixId == AudioMixModel.AudioMixId.Id);
            if (channel is not null && _waveCastConnection.ConnectedPeerName is { } connectedPeerName)
            {
                AudioMixModel.SetWaveCastDestination(new WaveCastDestination(connectedPeerName, channel.Id));
            }
            else if (destination is not null && _remoteMixer.Channels.Count > 0
                && destination.ComputerName == _waveCastConnection.ConnectedPeerName)
            {
                AudioMixModel.SetWaveCastDestination(null);
            }
        }
        // Null when no channel was resolved.
        WaveCastOutputRow.RemoteChannelName = channel?.Name;
    }

    /// <summary>
    /// Lists only app channels of the remote mixer. Each entry is marked blocked when the feedback
    /// loop guard finds a path from this mix's stream key to that channel.
    /// </summary>
    public IReadOnlyList<WaveCastChannelPickerItem> GetWaveCastChannelPickerItems()
    {
        var source = new AppLogic.Datatypes.WaveCast.WaveCastStreamKey(_remoteMixer.LocalComputerName, Id);
        var items = new List<WaveCastChannelPickerItem>();
        items.AddRange(_remoteMixer.Channels
            .Where(channel => channel.IsAppChannel)
            .Select(channel => new WaveCastChannelPickerItem(
                channel.Id,
                channel.Name,
                channel.SelectedIcon,
                channel.InputChannels,
                channel.Presence)
            {
                IsBlocked = _waveCastFeedbackLoopGuard.FindBindingLoopPath(source, _remoteMixer.RemoteName, channel.Id) is not null
            }));
        return items.AsReadOnly();
    }

    public bool CanSendToNewWaveCastChannel => _remoteMixer.CanAddWaveCastChannel;

    /// <summary>
    /// A null target asks the remote mixer to create a new channel for this mix; a target Id first
    /// stores it as the destination when a peer is connected, then asks to attach this mix to that
    /// channel. The command is pushed in both cases, even without a connected peer.
    /// </summary>
    public void SendToWaveCastChannel(string? targetChannelId)
    {
        if (targetChannelId is not null)
        {
            var connectedPeerName = _waveCastConnection.ConnectedPeerName;
            if (connectedPeerName is not null)
            {
                AudioMixModel.SetWaveCastDestination(new WaveCastDestination(connectedPeerName, targetChannelId));
            }
        }
        var localComputerName = _waveCastEngine.GetLocalComputerName();
        var audioMixId = AudioMixModel.AudioMixId.Id;
        _remoteMixerSyncService.PushRemoteMixerCommand(targetChannelId is null
            ? RemoteMixerCommands.AddWaveCastChannel(localComputerName, audioMixId)
            : RemoteMixerCommands.AddWaveCastToChannel(targetChannelId, localComputerName, audioMixId));
    }

    /// <summary>
    /// Guid.Empty deletes the saved entry, so GetIcon falls back to the default icon next time; any
    /// other value is stored under this mix Id.
    /// </summary>
    partial void OnSelectedIconChanged(Guid value)
    {
        var mixIconsDictionary = _settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.MixIcons);
        if (value == Guid.Empty)
        {
            mixIconsDictionary.Remove(Id);
        }
        else
        {
            mixIconsDictionary[Id] = value;
        }
        _settingsService.Set<IDictionary<string, Guid>>(AppLogicSettings.MixIcons, mixIconsDictionary);
    }

    /// <summary>
    /// Any change to the device list re-runs the lookup, so the properties view model appears or
    /// disappears with the device.
    /// </summary>
    private void OnObvotoDevicesCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        XlrProPropertiesViewModel = FindXlrProPropertiesViewModel();
    }

    /// <summary>
    /// Forwarded only while a properties view model exists; the toolkit calls this hook only when
    /// the value actually changes.
    /// </summary>
    partial void OnIsMaximizerOnChanged(bool value)
    {
        XlrProPropertiesViewModel?.SetIsMaximizerOnForMix(Id, value);
    }

    partial void OnMaximizerValueChanged(float value)
    {
        XlrProPropertiesViewModel?.SetMaximizerValueForMix(Id, value);
    }

    /// <summary>
    /// Takes the first device reporting the XLR Pro type; null when there is none.
    /// </summary>
    private ObvotoDevicePropertiesViewModel? FindXlrProPropertiesViewModel()
    {
        return _deviceListViewModel.ObvotoDevices.FirstOrDefault(d => d.WaveDeviceType == WaveDeviceType.WaveXLRPro)?.ObvotoDevicePropertiesViewModel;
    }

    /// <summary>
    /// Loads this mix's maximizer state from the new properties view model, or resets on, value and
    /// attenuation to false and zero when it is removed. Because the property already holds the new
    /// value here, these assignments go back to the same view model through the change hooks above.
    /// </summary>
    partial void OnXlrProPropertiesViewModelChanged(ObvotoDevicePropertiesViewModel? oldValue, ObvotoDevicePropertiesViewModel? newValue)
    {
        IsMaximizerOn = newValue?.GetIsMaximizerOnForMix(Id) ?? false;
        MaximizerValue = newValue?.GetMaximizerValueForMix(Id) ?? 0f;
        MaximizerAttenuation = newValue is null ? 0f : AudioMixModel.MaximizerAttenuationNormalized;
    }
}
