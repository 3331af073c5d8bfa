/*
 * Presents one audio input of the mixing table to the UI and keeps it in step with its
 * IAudioInputModel. The constructor builds InputChannels, a collection of rows: one row per app
 * session for software inputs, a single row for Wave, XLR Pro or external hardware, and extra
 * soundboard and presentation fake-app rows. Volume, mute and name are written through to the
 * model on change. Model and service events are mirrored back, most of them queued through the
 * dispatcher. Presence is recomputed from the rows whenever rows or their IsPresent values change.
 * The picker lists (Inputs, RoutedInputs) merge routed apps, WaveCast peer mixes, the soundboard
 * and fake apps. The add and remove commands hand each row type to its service, and Dispose undoes
 * every subscription the constructor made.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Datatypes.WaveCast;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;
using Obvoto.WaveLink.DataTypes.Exceptions.MixingTableExceptions;
using Obvoto.BaseClasses.WinUI.ProcessIcons;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.BaseClasses.WinUI.Services;
using Obvoto.WaveLink.ViewModels.AudioEffects;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.Ducking;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.Views.Resources.Icons;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Obvoto.BaseClasses.Core.WindowsShell;
using Microsoft.Extensions.Logging;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.FeedbackLoop;
using Obvoto.WaveLink.Helpers;
using Obvoto.WaveLink.ViewModels.SampleRecorder;

namespace Obvoto.WaveLink.ViewModels.MixingTable
{
    public sealed partial class MixingTableInputChannelViewModel : ObservableObject, IInputChannelSettingsViewModel,
                                                                   IMixingTableInputChannelViewModel, IAsyncInputAggregator, IDisposable
    {
        #region Members

        private readonly ILogger<MixingTableInputChannelViewModel> _logger;
        private readonly IDispatcherQueueWrapper _dispatcherQueue;
        /// <summary>
        /// Created in the constructor from the level-meter flush. OnLevelMeterUpdated calls Request
        /// on it instead of raising the AudioLevel notification itself; the callback given at
        /// registration raises that notification. Disposed in Dispose.
        /// </summary>
        private readonly ILevelMeterUiFlushRegistration _audioLevelNotification;

        private readonly IAudioAppRouting _audioAppRoutingService;
        private readonly ISettingsService _settingsService;
        private readonly IProcessIconCache _iconCache;
        private readonly IDeviceSupportService _deviceSupportService;
        private readonly ISuggestionProvider _suggestionProvider;
        private readonly IObvotoLinkService _obvotoLinkService;
        private readonly ISoundboardService _soundboardService;
        private readonly ILauncherWrapper _launcher;
        /// <summary>
        /// Remembers which device model currently has the enhancement handler attached. The
        /// unsubscribe then detaches from that same instance even after the hardware device or
        /// input model has switched to another device model.
        /// </summary>
        private IMMAudioDeviceModel _windowsAudioEnhancementDeviceModel;
        /// <summary>
        /// Set in Dispose and checked inside the queued resubscribe. A resubscribe that was queued
        /// before disposal then returns without attaching new handlers.
        /// </summary>
        private bool _isDisposed;
        private readonly IPresentationModeDisplay _presentationModeDisplay;
        /// <summary>
        /// The soundboard row currently in InputChannels, or null when the soundboard does not play
        /// into this channel. SyncSoundboardInputChannel keeps this field and the collection in
        /// step.
        /// </summary>
        private SoundboardInputDescription _soundboardInputChannel;
        private readonly IPresentationFakeAppCatalog _presentationFakeAppCatalog;
        private readonly IDuckingTableViewModelFactory _duckingTableViewModelFactory;
        private readonly IWaveCastEngine _waveCastEngine;
        private readonly IRemoteMixerSyncService _remoteMixerSyncService;
        private readonly IWaveCastAudioRouter _waveCastAudioRouter;
        private readonly IAudioMixer _audioMixer;
        private readonly ILocalizationManager _localizationManager;
        private readonly IWaveCastFeedbackLoopGuard _feedbackLoopGuard;
        private readonly IAudioEffectListViewModelFactory _audioEffectListViewModelFactory;

        #endregion

        #region IMixingTableInputChannelViewModel

        /// <summary>
        /// Rows shown for the channel. App, hardware and fake-app rows have
        /// OnInputDescriptionPropertyChanged attached, so presence follows their IsPresent changes.
        /// The soundboard row is added without that handler.
        /// </summary>
        public ObservableCollection<IAsyncInputDescription> InputChannels { get; }

        /// <summary>
        /// Raised when the inputs the pickers could offer may have changed. The routing service's
        /// application list and the feedback-loop guard both trigger it.
        /// </summary>
        public event EventHandler AvailableInputsChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Hardware models use the hardware device's friendly name; every other model goes through
        /// the ToFriendlyDeviceName extension.
        /// </summary>
        public string DeviceName => AudioInputModel is IHardwareAudioInputModel hardwareAudioInputModel
                                        ? hardwareAudioInputModel.HardwareDevice.FriendlyName
                                        : AudioInputModel.ToFriendlyDeviceName();

        /// <summary>
        /// The model of the device this channel is based on
        /// </summary>
        public readonly IAudioInputModel AudioInputModel;

        /// <summary>
        /// The generated AudioEffectListViewModel property also raises IsAnyEffectActive. Its
        /// change hook at the end of the class moves the OnEffectStatePropertyChanged subscription
        /// from the old list to the new one.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsAnyEffectActive))]
        public AudioEffectListViewModel _audioEffectListViewModel;

        /// <summary>
        /// Fallback WaveGo effect list owned by this channel, not cached
        /// globally. Disposed with the channel in <see cref="Dispose"/>.
        /// </summary>
        private AudioEffectListViewModel _ownedFallbackAudioEffectListViewModel;

        /// <summary>
        /// Attached to both the current effect list and the Obvoto device view model. Relays an
        /// IsAnyEffectActive change from either one as this channel's own change.
        /// </summary>
        private void OnEffectStatePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IsAnyEffectActive))
                OnPropertyChanged(nameof(IsAnyEffectActive));
        }

        /// <summary>
        /// Gets a value indicating whether any effect is active for this channel's device.
        /// Uses the Obvoto hardware's effect list when present, otherwise the channel effect list.
        /// </summary>
        public bool IsAnyEffectActive => ObvotoDeviceViewModel?.IsAnyEffectActive ?? AudioEffectListViewModel?.IsAnyEffectActive == true;

        /// <summary>
        /// Selects the effect list for Obvoto devices. Picks the hardware's effect list when
        /// available and otherwise falls back to a per-channel WaveGo effect list that is
        /// created once and disposed with the channel.
        /// </summary>
        private AudioEffectListViewModel ResolveObvotoAudioEffectListViewModel(ObvotoDeviceViewModel obvotoDeviceViewModel)
        {
            // Worked cases. With fallback A held and a device view model arriving, the field is
            // cleared, the device's list is returned and A is disposed. With no device view model,
            // each call creates a new fallback, and any earlier fallback is disposed because it is
            // a different reference. A list supplied by the device is never stored as the owned
            // fallback, so it is never disposed here.
            AudioEffectListViewModel previousFallback = _ownedFallbackAudioEffectListViewModel;
            AudioEffectListViewModel resolved;

            if (obvotoDeviceViewModel != null)
            {
                _ownedFallbackAudioEffectListViewModel = null;
                resolved = obvotoDeviceViewModel.AudioEffectListViewModel;
            }
            else
            {
                // The factory gets this channel's input model and null for its second argument.
                // The result belongs to the channel, so it is kept in the owned-fallback field to
                // be disposed later.
                resolved = _audioEffectListViewModelFactory.New(AudioInputModel, null);
                _ownedFallbackAudioEffectListViewModel = resolved;
            }

            // The reference check keeps the method from disposing the instance it is about to
            // return.
            if (previousFallback != null && !ReferenceEquals(previousFallback, resolved))
                previousFallback.Dispose();

            return resolved;
        }

        /// <summary>
        /// This value is compared against the icon settings key, the soundboard target, fake-app
        /// InputIds, WaveCast classification, held loop streams and device-setting updates.
        /// </summary>
        public string Id => AudioInputModel.InputId.Id;

        public readonly InputChannelType InputChannelType;

        public WaveDeviceType WaveDeviceType => AudioInputModel.WaveDeviceType;

        /// <summary>
        /// Covers both Wave hardware and XLR Pro models. Only these take the Obvoto effect-list
        /// path in the constructor.
        /// </summary>
        public bool IsObvotoDevice => AudioInputModel is IWaveHardwareAudioInputModel or IWaveXLRProAudioInputModel;

        public bool IsPresentObvotoDevice => IsObvotoDevice && Presence.AllInputsPresent;

        /// <summary>
        /// Trace: with no device view model, both comparisons are null against a value and
        /// therefore true. Every Obvoto device without a device view model therefore shows the
        /// recorder. Only the XLRPro2 and XLRPro2FW2 subtypes hide it.
        /// </summary>
        public bool ShowSampleRecorder => IsObvotoDevice &&
                                          ObvotoDeviceViewModel?.XLRProSubType != XLRProSubType.XLRPro2
                                          && ObvotoDeviceViewModel?.XLRProSubType != XLRProSubType.XLRPro2FW2;

        public SampleRecorderViewModel SampleRecorderViewModel => ObvotoDeviceViewModel?.SampleRecorderViewModel;

        /// <summary>
        /// Hardware channels use the device icon set, open the dialog on the effects tab and show
        /// the device name; software channels do none of these. For both types the effects button
        /// is always shown and no unavailability reason is given.
        /// </summary>
        bool IInputChannelSettingsViewModel.UsesDeviceIconSet => InputChannelType == InputChannelType.Hardware;
        bool IMixingTableInputChannelViewModel.OpensDialogOnEffectsTab => InputChannelType == InputChannelType.Hardware;
        bool IMixingTableInputChannelViewModel.ShowEffectsButton => true;
        ICommand IMixingTableInputChannelViewModel.OpenWindowsAudioSettingsCommand => OpenWindowsAudioSettingsCommand;

        string IInputChannelSettingsViewModel.EffectsUnavailableReason => null;

        bool IInputChannelSettingsViewModel.ShowDeviceName => InputChannelType == InputChannelType.Hardware;
        ICommand IInputChannelSettingsViewModel.AddInputChannelCommand => AddInputChannelCommand;
        ICommand IInputChannelSettingsViewModel.RemoveInputChannelCommand => RemoveInputChannelCommand;

        /// <summary>
        /// Rename and ChangeIcon go through the generated setters. Their change hooks then push the
        /// name to the model and persist the icon to settings.
        /// </summary>
        public void Rename(string name) => Name = name;

        public void ChangeIcon(Guid iconId) => SelectedIcon = iconId;

        public bool IsAppChannel => AudioInputModel is IVirtualAudioInputModel;

        public bool IsExternalDevice => AudioInputModel is IExternalHardwareAudioInputModel;

        public bool IsPresentExternalDevice => IsExternalDevice && Presence.AllInputsPresent;

        public bool IsAppChannelOrExternalDevice => IsAppChannel || IsExternalDevice;
        public bool IsAppChannelOrPresentExternalDevice => IsAppChannel || IsPresentExternalDevice;
        /// <summary>
        /// True when at least one session of a virtual input is bound to a WaveCast stream; any
        /// other model type gives false.
        /// </summary>
        public bool IsWaveCastChannel =>
            AudioInputModel is IVirtualAudioInputModel virtualInput &&
            virtualInput.AudioSessions.Any(session => session.WaveCastBinding != null);

        /// <summary>
        /// Takes the first session that has a WaveCast binding and asks the engine for the display
        /// name of that binding's source computer. Returns null for non-virtual inputs or when no
        /// session is bound. UpdateInputChannels and OnWaveCastPeerDisplayNameChanged raise its
        /// change.
        /// </summary>
        public string WaveCastSourceLabel
        {
            get
            {
                if (AudioInputModel is not IVirtualAudioInputModel virtualInput)
                    return null;

                WaveCastAppBinding binding = virtualInput.AudioSessions
                    .FirstOrDefault(session => session.WaveCastBinding != null)
                    ?.WaveCastBinding;

                return binding == null
                    ? null
                    : _waveCastEngine.GetPeerDisplayName(binding.SourceComputerName);
            }
        }

        /// <summary>
        /// Uses the same first-bound-session lookup as WaveCastSourceLabel, but returns the remote
        /// mix id straight from the binding without asking the engine.
        /// </summary>
        public string WaveCastSourceRemoteMixId
        {
            get
            {
                if (AudioInputModel is not IVirtualAudioInputModel virtualInput)
                    return null;

                return virtualInput.AudioSessions
                    .FirstOrDefault(session => session.WaveCastBinding != null)
                    ?.WaveCastBinding?.SourceRemoteMixId;
            }
        }

        /// <summary>
        /// Set while this channel is a WaveCast feedback-loop copy. Names the remote
        /// mix the suppression came from.
        /// </summary>
        public string WaveCastLoopHeldSourceLabel
        {
            // Matches the guard's looping inbound streams by ChannelId against this channel's Id,
            // not by session binding. It can therefore be non-null even when no session carries a
            // binding. The peer name is resolved from the held stream's source computer.
            get
            {
                if (AudioInputModel is not IVirtualAudioInputModel)
                    return null;

                WaveCastLoopingStream hold = _feedbackLoopGuard.GetLoopingInboundStreams()
                    .FirstOrDefault(stream => stream.ChannelId == Id);

                return hold == null
                    ? null
                    : _waveCastEngine.GetPeerDisplayName(hold.Source.ComputerName);
            }
        }

        /// <summary>
        /// Every app channel counts as present no matter what its rows report; device channels
        /// depend on Presence.
        /// </summary>
        public bool IsPresent => IsAppChannel || IsPresentObvotoDevice || IsPresentExternalDevice;

        public bool IsChannelInteractive => IsPresent;

        /// <summary>
        /// Presence is replaced, never changed in place. The generated setter raises each derived
        /// presence flag listed here.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsPresent), nameof(IsChannelInteractive),
                                  nameof(IsPresentObvotoDevice), nameof(IsPresentExternalDevice),
                                  nameof(IsAppChannelOrPresentExternalDevice))]
        private InputPresence _presence;

        /// <summary>
        /// The change hook writes the value through to the model, and DeviceName is raised along
        /// with it.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DeviceName))]
        private string _name;

        /// <summary>
        /// OnLevelMeterUpdated writes this backing field directly, so no notification fires per
        /// meter update. The notification comes from the flush registration callback instead.
        /// </summary>
        [ObservableProperty]
        private AudioLevel _audioLevel;

        [ObservableProperty]
        private float _inputChannelVolume;

        [ObservableProperty]
        private bool _isMuted;

        /// <summary>
        /// Fed from three sources. WaveGo reads its WDM device mute at construction and on
        /// MuteChanged. Other Wave and XLR Pro hardware reads the IsMuteOn device setting at
        /// construction. Later IsMuteOn updates arrive through OnObvotoDeviceSettingsChanged.
        /// </summary>
        [ObservableProperty]
        private bool _isObvotoDeviceHardwareInputMuted;

        [ObservableProperty]
        private bool _hasWindowsAudioEnhancements;

        /// <summary>
        /// Set only for WaveGo hardware that has a device model. It is kept so Dispose can detach
        /// the mute handler.
        /// </summary>
        private IMMAudioDeviceModel _waveGoWdmInputDeviceModel;

        /// <summary>
        /// Persisted per channel Id in the InputIcons setting by OnSelectedIconChanged.
        /// </summary>
        [ObservableProperty]
        private Guid _selectedIcon;

        /// <summary>
        /// Changing it re-resolves the effect list and moves the effect-state handler; both change
        /// hooks are at the end of the class.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ShowSampleRecorder), nameof(SampleRecorderViewModel), nameof(IsAnyEffectActive))]
        private ObvotoDeviceViewModel _obvotoDeviceViewModel;

        /// <summary>
        /// The output mixes collection passed in by the caller, shared by reference.
        /// </summary>
        public readonly ObservableCollection<MixingTableOutputMixViewModel> Mix;

        /// <summary>
        /// Records which InputChannels rows came from the presentation fake-app catalog.
        /// SyncFakeAppInputChannels diffs only these rows against the catalog and leaves the other
        /// rows alone.
        /// </summary>
        private readonly List<FakeAppInputDescription> _fakeAppInputChannels = new();

        public ICollection<IAsyncInputDescription> EmptyInputs { get; } = new List<IAsyncInputDescription>();

        public MixingTableInputChannelViewModel(ObservableCollection<MixingTableOutputMixViewModel> outputMixes,
                                                IAudioInputModel audioInputModel,
                                                AudioEffectListViewModel audioEffectListViewModel,
                                                IDispatcherQueueWrapper dispatcherQueue,
                                                ILevelMeterUiFlush levelMeterUiFlush,
                                                ObvotoDeviceViewModel obvotoDeviceViewModel,
                                                IAudioAppRouting audioAppRoutingService,
                                                ISettingsService settingsService,
                                                IProcessIconCache processIconCache,
                                                IDeviceSupportService deviceSupportService,
                                                ISuggestionProvider suggestionProvider,
                                                IObvotoLinkService obvotoLinkService,
                                                IDuckingTableViewModelFactory duckingTableViewModelFactory,
                                                IAudioEffectListViewModelFactory audioEffectListViewModelFactory,
                                                ISoundboardService soundboardService,
                                                ILauncherWrapper launcher,
                                                ILogger<MixingTableInputChannelViewModel> logger,
                                                IWaveCastEngine waveCastEngine,
                                                IRemoteMixerSyncService remoteMixerSyncService,
                                                IWaveCastAudioRouter waveCastAudioRouter,
                                                IAudioMixer audioMixer,
                                                ILocalizationManager localizationManager,
                                                IWaveCastFeedbackLoopGuard feedbackLoopGuard,
                                                IPresentationModeDisplay presentationModeDisplay = null,
                                                IPresentationFakeAppCatalog presentationFakeAppCatalog = null)
        {
            _logger = logger;
            _presentationModeDisplay = presentationModeDisplay;
            _presentationFakeAppCatalog = presentationFakeAppCatalog;
            _waveCastEngine = waveCastEngine;
            _remoteMixerSyncService = remoteMixerSyncService;
            _waveCastAudioRouter = waveCastAudioRouter;
            _audioMixer = audioMixer;
            _localizationManager = localizationManager;
            _feedbackLoopGuard = feedbackLoopGuard;
            _dispatcherQueue = dispatcherQueue;
            // The callback only raises AudioLevel. The registration is kept so Dispose can end it.
            _audioLevelNotification = levelMeterUiFlush.Register(() => OnPropertyChanged(nameof(AudioLevel)));

            // Assigned before AudioInputModel is set. For a non-null value the generated setter
            // runs the change hooks, which take the device's effect list and attach the
            // effect-state handler. Assigning null equals the default, so no hook runs.
            ObvotoDeviceViewModel = obvotoDeviceViewModel;

            _audioAppRoutingService = audioAppRoutingService;
            _settingsService = settingsService;
            _iconCache = processIconCache;
            _deviceSupportService = deviceSupportService;
            _suggestionProvider = suggestionProvider;
            _obvotoLinkService = obvotoLinkService;
            _audioEffectListViewModelFactory = audioEffectListViewModelFactory;
            _soundboardService = soundboardService;
            _launcher = launcher;
            AudioInputModel = audioInputModel;
            _name = AudioInputModel.Name;
            _duckingTableViewModelFactory = duckingTableViewModelFactory;
            // For Obvoto devices this resolves the effect list again, now with AudioInputModel
            // set, and replaces whatever the earlier assignment chose. Other devices use the list
            // passed in.
            AudioEffectListViewModel = IsObvotoDevice
                                           ? ResolveObvotoAudioEffectListViewModel(obvotoDeviceViewModel)
                                           : audioEffectListViewModel;
            // Only the Wave software input type becomes a software channel; every other device
            // type, external hardware included, is treated as hardware.
            InputChannelType = audioInputModel.AudioDeviceType == AudioDeviceType.WaveSoftwareInputDevice ?
                                   InputChannelType.Software :
                                   InputChannelType.Hardware;

            // A blank name falls back to the device model's name, or to an empty string when there
            // is no device model. The field is then read from the model again, so the two agree.
            if (string.IsNullOrWhiteSpace(audioInputModel.Name))
                audioInputModel.Name = audioInputModel.AudioDeviceModel?.Name ?? string.Empty;
            _name = audioInputModel.Name;

            // Input Icon
            if (_settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons).TryGetValue(Id,
                                                                                                          out Guid icon))
            {
                // Icons are kept in a dictionary keyed by channel Id; a stored icon wins over the
                // default. Writing the field instead of the property keeps OnSelectedIconChanged
                // from writing the setting back during construction.
                _selectedIcon = icon;
            }
            else
            {
                _selectedIcon = IconIds.DefaultInputId; // default icon
            }

            // The device type and the model's runtime type must agree. For example, a Wave
            // hardware type paired with an external hardware model matches no arm and throws
            // InputChannelCreationFailedException. Software channels get one row per current
            // session, grouped by the suggestion provider's priority.
            InputChannels = audioInputModel.AudioDeviceType switch
            {
                AudioDeviceType.WaveSoftwareInputDevice when audioInputModel is IVirtualAudioInputModel virtualInput => new ObservableCollection<IAsyncInputDescription>(
                    virtualInput
                    .AudioSessions
                    .Select(app => CreateAppInputDescription(app, GetAppIconSource(app), _suggestionProvider.GetPriority(app).GetGroupType()))
                    .ToList()),
                AudioDeviceType.WaveHardwareInputDevice when audioInputModel is IWaveHardwareAudioInputModel hardwareInput =>
                    CreateHardwareInputDescriptions(hardwareInput, deviceSupportService, dispatcherQueue),
                AudioDeviceType.WaveHardwareInputDevice when audioInputModel is IWaveXLRProAudioInputModel xlrProInput =>
                    CreateXLRProInputDescriptions(xlrProInput, deviceSupportService, dispatcherQueue),
                AudioDeviceType.HardwareInputDevice when audioInputModel is IExternalHardwareAudioInputModel external =>
                    CreateExternalHardwareInputDescriptions(external, dispatcherQueue),

                _ => throw new InputChannelCreationFailedException($"Input channel was neither and (Wave)HardwareInputDevice nor an WaveSoftwareInputDevice of type IVirtualAudioInputModel")
            };

            Mix = outputMixes;

            // Fields, not properties, so the hooks that write back to the model do not run during
            // construction.
            _inputChannelVolume = audioInputModel.Volume;
            _isMuted = audioInputModel.IsMuted;

            // Attached before the soundboard and fake-app rows are added. Fake-app rows get their
            // handler in SyncFakeAppInputChannels, and the soundboard row gets none.
            foreach (IAsyncInputDescription inputDescription in InputChannels)
                inputDescription.PropertyChanged += OnInputDescriptionPropertyChanged;

            // Soundboard and fake-app rows are added before GetPresence runs below, so the initial
            // counts include them.
            SyncSoundboardInputChannel();
            _soundboardService.PlaybackTargetChanged += OnSoundboardPlaybackTargetChanged;
            SyncFakeAppInputChannels();
            if (_presentationFakeAppCatalog != null)
                _presentationFakeAppCatalog.Changed += OnPresentationFakeAppsChanged;

            _presence = GetPresence();

            // Session add and remove events keep the app rows in step with the model; Dispose
            // removes this handler.
            if (audioInputModel is IVirtualAudioInputModel virtualAudioInputModel)
            {
                ((System.Collections.Specialized.INotifyCollectionChanged)virtualAudioInputModel.AudioSessions).CollectionChanged += UpdateInputChannels;
            }

            // Each subscription made from here to the end of the constructor is undone in Dispose.
            _deviceSupportService.WaveDeviceSettingsUpdated += OnObvotoDeviceSettingsChanged;
            AudioInputModel.Updated += AudioInputModelUpdated;

            AudioInputModel.PropertyChanged += AudioInputModel_PropertyChanged;
            AudioInputModel.LevelMeterUpdated += OnLevelMeterUpdated;
            SubscribeToWindowsAudioEnhancementChanges();

            ((System.Collections.Specialized.INotifyCollectionChanged)_audioAppRoutingService.Applications).CollectionChanged += OnAvailableApplicationsChanged;
            _waveCastEngine.PeerDisplayNameChanged += OnWaveCastPeerDisplayNameChanged;
            _feedbackLoopGuard.Changed += OnFeedbackLoopGuardChanged;

            // Queued on the dispatcher and not awaited, so construction finishes without waiting
            // for it.
            _ = dispatcherQueue.EnqueueAsync(EnsureName);
        }

        /// <summary>
        /// After a one-second delay, writes the view model's current name back into the model, so
        /// the model ends up holding the name this channel shows at that moment.
        /// </summary>
        private async Task EnsureName()
        {
            await Task.Delay(TimeSpan.FromSeconds(1));
            AudioInputModel.Name = Name;
        }

        #endregion

        #region Private and Protected Methods

        /// <summary>
        /// The row change and the presence recompute are queued together on the dispatcher, because
        /// both touch InputChannels and bound properties.
        /// </summary>
        private void OnSoundboardPlaybackTargetChanged(object sender, EventArgs e)
        {
            _dispatcherQueue.TryEnqueue(() =>
            {
                SyncSoundboardInputChannel();
                Presence = GetPresence();
            });
        }

        /// <summary>
        /// Diffs rows against the catalog. For example, with rows for fake apps A and B and the
        /// catalog now showing B and C for this Id, A's row is removed, B's is kept and a row for C
        /// is added. Hardware channels and a missing catalog both produce an empty wanted list,
        /// which removes every fake row.
        /// </summary>
        private void SyncFakeAppInputChannels()
        {
            // Fake apps are software-only.
            List<PresentationFakeApp> wanted = InputChannelType is InputChannelType.Software
                                               && _presentationFakeAppCatalog != null
                ? _presentationFakeAppCatalog.VisibleFakeApps.Where(fakeApp => fakeApp.InputId == Id).ToList()
                : new List<PresentationFakeApp>();

            // Remove rows whose underlying fake app is gone.
            foreach (FakeAppInputDescription row in _fakeAppInputChannels.ToList())
            {
                if (wanted.Contains(row.FakeApp))
                    continue;

                // The handler is detached before removal, so the removed row no longer triggers a
                // presence recompute.
                row.PropertyChanged -= OnInputDescriptionPropertyChanged;
                InputChannels.Remove(row);
                _fakeAppInputChannels.Remove(row);
            }

            // Add newly-arrived fake apps.
            foreach (PresentationFakeApp fakeApp in wanted)
            {
                if (_fakeAppInputChannels.Any(row => row.FakeApp == fakeApp))
                    continue;

                // New fake rows are always grouped as installed apps.
                var description = new FakeAppInputDescription(fakeApp,
                                                              InputGroupType.InstalledApps,
                                                              _presentationModeDisplay);
                description.PropertyChanged += OnInputDescriptionPropertyChanged;
                _fakeAppInputChannels.Add(description);
                InputChannels.Add(description);
            }
        }

        /// <summary>
        /// Re-syncs fake rows first and only then recomputes presence, so the counts include the
        /// changed rows.
        /// </summary>
        private void OnPresentationFakeAppsChanged(object sender, EventArgs e)
        {
            SyncFakeAppInputChannels();
            Presence = GetPresence();
        }

        /// <summary>
        /// State trace: if the soundboard now targets this software channel and no row exists, one
        /// is added. If it targets elsewhere and a row exists, the row is removed. If the current
        /// state already matches, the method returns early. Removing the row also resets the icon
        /// when it was the soundboard icon, and that reset is persisted through
        /// OnSelectedIconChanged.
        /// </summary>
        private void SyncSoundboardInputChannel()
        {
            bool shouldExist = InputChannelType is InputChannelType.Software
                               && _soundboardService.GetCurrentOutputInputId() == Id;
            if (shouldExist == (_soundboardInputChannel != null))
                return;

            if (shouldExist)
            {
                _soundboardInputChannel = new SoundboardInputDescription(InputGroupType.WaveLinkFeatures);
                InputChannels.Add(_soundboardInputChannel);
                return;
            }

            InputChannels.Remove(_soundboardInputChannel);
            _soundboardInputChannel = null;
            if (SelectedIcon == AppLogicSettings.SoundboardInputIconId)
                SelectedIcon = IconIds.DefaultInputId;
        }

        /// <summary>
        /// Counts all rows and the present ones; for example, three rows with two present give
        /// InputPresence(3, 2). Soundboard and fake rows are counted as well.
        /// </summary>
        private InputPresence GetPresence()
        {
            return new InputPresence(InputChannels.Count, InputChannels.Count(channel => channel.IsPresent));
        }

        /// <summary>
        /// Sessions bound to WaveCast get a blank image; every other session gets the cached
        /// process icon for its app info.
        /// </summary>
        private IAsyncImageSource GetAppIconSource(AudioAppModel app)
        {
            if (app.WaveCastBinding != null)
            {
                // Remote sources do not resolve a local process icon, so a
                // blank placeholder is used instead.
                return new AsyncImageSource(Obvoto.BaseClasses.Core.Helper.URI.Blank);
            }

            return _iconCache.GetAsyncImageSource(app.AppInfo);
        }

        /// <summary>
        /// The single place where app rows are built. Every app row receives the dispatcher, the
        /// WaveCast engine and the presentation display.
        /// </summary>
        private AppInputDescription CreateAppInputDescription(AudioAppModel app, IAsyncImageSource icon, InputGroupType groupType)
        {
            return new AppInputDescription(app, icon, _dispatcherQueue, groupType, _waveCastEngine, _presentationModeDisplay);
        }

        /// <summary>
        /// Detaches every handler the constructor and later code attached. _isDisposed is set
        /// before the enhancement unsubscribe, so a resubscribe already queued on the dispatcher
        /// returns without subscribing again. Only the owned fallback effect list is disposed;
        /// lists that came from the caller or the device view model are not disposed here.
        /// </summary>
        public void Dispose()
        {
            if (AudioInputModel is IVirtualAudioInputModel virtualAudioInputModel)
            {
                ((System.Collections.Specialized.INotifyCollectionChanged)virtualAudioInputModel.AudioSessions).CollectionChanged -= UpdateInputChannels;
            }

            // Covers the rows present at disposal, fake rows included. After this, none of them
            // calls back into the channel.
            foreach (IAsyncInputDescription inputDescription in InputChannels)
                inputDescription.PropertyChanged -= OnInputDescriptionPropertyChanged;

            _soundboardService.PlaybackTargetChanged -= OnSoundboardPlaybackTargetChanged;
            if (_presentationFakeAppCatalog != null)
                _presentationFakeAppCatalog.Changed -= OnPresentationFakeAppsChanged;

            _isDisposed = true;
            UnsubscribeFromWindowsAudioEnhancementChanges();
            _deviceSupportService.WaveDeviceSettingsUpdated -= OnObvotoDeviceSettingsChanged;
            AudioInputModel.Updated -= AudioInputModelUpdated;

            AudioInputModel.PropertyChanged -= AudioInputModel_PropertyChanged;
            AudioInputModel.LevelMeterUpdated -= OnLevelMeterUpdated;
            _audioLevelNotification.Dispose();
            ((System.Collections.Specialized.INotifyCollectionChanged)_audioAppRoutingService.Applications).CollectionChanged -= OnAvailableApplicationsChanged;
            if (AudioEffectListViewModel != null)
            {
                AudioEffectListViewModel.PropertyChanged -= OnEffectStatePropertyChanged;
            }
            if (ObvotoDeviceViewModel != null)
            {
                ObvotoDeviceViewModel.PropertyChanged -= OnEffectStatePropertyChanged;
            }
            _ownedFallbackAudioEffectListViewModel?.Dispose();

            if (_waveGoWdmInputDeviceModel != null)
            {
                _waveGoWdmInputDeviceModel.MuteChanged -= OnWaveGoWdmInputMuteChanged;
            }

            _waveCastEngine.PeerDisplayNameChanged -= OnWaveCastPeerDisplayNameChanged;
            _feedbackLoopGuard.Changed -= OnFeedbackLoopGuardChanged;
        }

        #endregion

        #region Commands

        /// <summary>
        /// With no endpoint id the general sound page opens. Otherwise the id is escaped, so a
        /// space becomes %20, and is appended as the endpointId query of the sound-properties page.
        /// </summary>
        [RelayCommand]
        private Task OpenWindowsAudioSettingsAsync()
        {
            string endpointId = GetWindowsAudioEnhancementDeviceModel()?.EndpointId;
            string uri = string.IsNullOrEmpty(endpointId)
                             ? "ms-settings:sound"
                             : $"ms-settings:sound-properties?endpointId={Uri.EscapeDataString(endpointId)}";
            return _launcher.LaunchInBrowserAsync(new Uri(uri));
        }

        /// <summary>
        /// Hardware models also watch their hardware device, so a device-model swap triggers a
        /// resubscribe. The enhancement flag is read right away and then kept current through the
        /// device model's event.
        /// </summary>
        private void SubscribeToWindowsAudioEnhancementChanges()
        {
            if (AudioInputModel is IHardwareAudioInputModel hardwareAudioInputModel)
            {
                hardwareAudioInputModel.HardwareDevice.PropertyChanged += OnHardwareDevicePropertyChanged;
            }

            IMMAudioDeviceModel windowsAudioEnhancementDeviceModel = GetWindowsAudioEnhancementDeviceModel();
            HasWindowsAudioEnhancements = windowsAudioEnhancementDeviceModel?.HasWindowsAudioEnhancements ?? false;
            _windowsAudioEnhancementDeviceModel = windowsAudioEnhancementDeviceModel;

            if (windowsAudioEnhancementDeviceModel != null)
            {
                windowsAudioEnhancementDeviceModel.WindowsAudioEnhancementsChanged += OnWindowsAudioEnhancementsChanged;
            }
        }

        /// <summary>
        /// Clears the remembered model after detaching, so a repeated call detaches nothing a
        /// second time.
        /// </summary>
        private void UnsubscribeFromWindowsAudioEnhancementChanges()
        {
            if (AudioInputModel is IHardwareAudioInputModel hardwareAudioInputModel)
            {
                hardwareAudioInputModel.HardwareDevice.PropertyChanged -= OnHardwareDevicePropertyChanged;
            }

            if (_windowsAudioEnhancementDeviceModel != null)
            {
                _windowsAudioEnhancementDeviceModel.WindowsAudioEnhancementsChanged -= OnWindowsAudioEnhancementsChanged;
            }

            _windowsAudioEnhancementDeviceModel = null;
        }

        /// <summary>
        /// Runs on the dispatcher and unsubscribes before subscribing. A handler is therefore never
        /// attached twice to the same model, even when the model has not changed.
        /// </summary>
        private void ResubscribeToWindowsAudioEnhancementChanges()
        {
            _dispatcherQueue.TryEnqueue(() =>
            {
                if (_isDisposed)
                {
                    return;
                }

                UnsubscribeFromWindowsAudioEnhancementChanges();
                SubscribeToWindowsAudioEnhancementChanges();
            });
        }

        /// <summary>
        /// Hardware inputs take the model from their hardware device; every other input takes it
        /// from the input model itself. This matches the sources watched for swaps: HardwareDevice
        /// for hardware, AudioInputModel otherwise.
        /// </summary>
        private IMMAudioDeviceModel GetWindowsAudioEnhancementDeviceModel()
        {
            return AudioInputModel is IHardwareAudioInputModel hardwareAudioInputModel
                       ? hardwareAudioInputModel.HardwareDevice.AudioDeviceModel
                       : AudioInputModel.AudioDeviceModel;
        }

        /// <summary>
        /// Only a change of the device's AudioDeviceModel matters here; every other property change
        /// is ignored.
        /// </summary>
        private void OnHardwareDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IIOAudioDevice.AudioDeviceModel))
            {
                ResubscribeToWindowsAudioEnhancementChanges();
            }
        }

        /// <summary>
        /// Reads the flag from the sender instead of the remembered field, then applies it on the
        /// dispatcher.
        /// </summary>
        private void OnWindowsAudioEnhancementsChanged(object sender, EventArgs e)
        {
            if (sender is IMMAudioDeviceModel audioDeviceModel)
            {
                _dispatcherQueue.TryEnqueue(() => HasWindowsAudioEnhancements = audioDeviceModel.HasWindowsAudioEnhancements);
            }
        }

        /// <summary>
        /// Acts only when the renamed computer is the source of this channel's first bound session.
        /// For example, a rename of computer B is ignored by a channel bound to A. Both labels are
        /// raised again because both resolve names through the engine.
        /// </summary>
        private void OnWaveCastPeerDisplayNameChanged(object sender, (string ComputerName, string DisplayName) e)
        {
            if (AudioInputModel is not IVirtualAudioInputModel virtualInput)
                return;

            WaveCastAppBinding binding = virtualInput.AudioSessions
                .FirstOrDefault(session => session.WaveCastBinding != null)
                ?.WaveCastBinding;
            if (binding == null || binding.SourceComputerName != e.ComputerName)
                return;

            _dispatcherQueue.TryEnqueue(() =>
            {
                OnPropertyChanged(nameof(WaveCastSourceLabel));
                OnPropertyChanged(nameof(WaveCastLoopHeldSourceLabel));
            });
        }

        private void OnFeedbackLoopGuardChanged(object sender, EventArgs e)
        {
            // A held inbound stream can be this channel's only session. Without
            // this the channel would linger after a loop hold begins.
            AvailableInputsChanged?.Invoke(this, EventArgs.Empty);
            // The held-source label depends on the guard's list of looping streams, so it is
            // raised again here as well.
            OnPropertyChanged(nameof(WaveCastLoopHeldSourceLabel));
        }

        /// <summary>
        /// AudioDeviceModel changes trigger a resubscribe only for non-hardware models; hardware
        /// models learn of swaps from their hardware device. Other properties are mirrored onto the
        /// dispatcher. Because generated setters skip equal values, the write-through hooks do not
        /// send the same value back and forth indefinitely.
        /// </summary>
        private void AudioInputModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IAudioInputModel.AudioDeviceModel) &&
                AudioInputModel is not IHardwareAudioInputModel)
            {
                ResubscribeToWindowsAudioEnhancementChanges();
                return;
            }

            if (e.PropertyName == nameof(IAudioInputModel.Volume))
            {
                _dispatcherQueue.TryEnqueue(() => InputChannelVolume = AudioInputModel.Volume);
            }
            else if (e.PropertyName == nameof(IAudioInputModel.IsMuted))
            {
                _dispatcherQueue.TryEnqueue(() => IsMuted = AudioInputModel.IsMuted);
            }
            else if (e.PropertyName == nameof(AudioInputModel.Name))
            {
                // DeviceName is raised explicitly because the Name setter does nothing for an
                // unchanged name, and then the DeviceName notification tied to Name would not
                // fire.
                _dispatcherQueue.TryEnqueue(() =>
                                            {
                                                Name = AudioInputModel.Name;
                                                OnPropertyChanged(nameof(DeviceName));
                                            });
            }
        }
        
        private void AudioInputModelUpdated(object sender, EventArgs e)
        {
            _dispatcherQueue.TryEnqueue(() => Name = AudioInputModel.Name);
        }

        /// <summary>
        /// Only Add and Remove change the rows. Other actions, such as Reset, leave the rows alone
        /// but still recompute presence and raise the WaveCast labels. A removed session is matched
        /// by AppInfo, and only the first matching row is removed.
        /// </summary>
        private void UpdateInputChannels(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (AudioAppModel newApp in e.NewItems?.OfType<AudioAppModel>() ?? [])
                {
                    InputGroupType groupType = _suggestionProvider.GetPriority(newApp).GetGroupType();
                    AppInputDescription newAppDescription = CreateAppInputDescription(newApp, GetAppIconSource(newApp), groupType);
                    newAppDescription.PropertyChanged += OnInputDescriptionPropertyChanged;
                    InputChannels.Add(newAppDescription);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (AudioAppModel oldItem in e.OldItems?.OfType<AudioAppModel>() ?? [])
                {
                    AppInputDescription oldAppDescription =
                        InputChannels
                           .OfType<AppInputDescription>()
                           .FirstOrDefault(input => input.AudioApp.AppInfo.Matches(oldItem.AppInfo));
                    if (oldAppDescription != null)
                    {
                        oldAppDescription.PropertyChanged -= OnInputDescriptionPropertyChanged;
                        InputChannels.Remove(oldAppDescription);
                    }
                }
            }

            Presence = GetPresence();
            OnPropertyChanged(nameof(WaveCastSourceLabel));
            OnPropertyChanged(nameof(WaveCastSourceRemoteMixId));
            OnPropertyChanged(nameof(WaveCastLoopHeldSourceLabel));
        }

        /// <summary>
        /// Presence is rebuilt only when a row's IsPresent changes; other row property changes are
        /// ignored.
        /// </summary>
        private void OnInputDescriptionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IAsyncInputDescription.IsPresent))
            {
                Presence = GetPresence();
            }
        }

        /// <summary>
        /// Filters on this channel's Id and the IsMuteOn parameter. The value is unboxed as bool,
        /// so the update is expected to carry a bool.
        /// </summary>
        private void OnObvotoDeviceSettingsChanged(object sender, WaveDeviceSettingUpdate deviceSettingUpdate)
        {
            if (deviceSettingUpdate.inputId == Id && Equals(deviceSettingUpdate.parameter, DeviceSettingParameters.Input.IsMuteOn))
            {
                _dispatcherQueue.TryEnqueue(() => IsObvotoDeviceHardwareInputMuted = (bool)deviceSettingUpdate.value);
            }
        }

        /// <summary>
        /// Keeps the WaveGo hardware mute in step with its WDM device, applied on the dispatcher.
        /// </summary>
        private void OnWaveGoWdmInputMuteChanged(object sender, bool muted)
        {
            _dispatcherQueue.TryEnqueue(() => IsObvotoDeviceHardwareInputMuted = muted);
        }

        private void OnAvailableApplicationsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            AvailableInputsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds a new list on each read, with the soundboard entry first and the software entries
        /// after it. For example, one soundboard entry and four software entries give a list of
        /// five, with the soundboard at index 0.
        /// </summary>
        public ICollection<IAsyncInputDescription> Inputs
        {
            get
            {
                ICollection<IAsyncInputDescription> soundboard = GetSoundboardInput();
                ICollection<IAsyncInputDescription> software = GetAllSoftwareInputs();
                var inputs = new List<IAsyncInputDescription>(soundboard.Count + software.Count);
                foreach (IAsyncInputDescription input in soundboard)
                    inputs.Add(input);
                foreach (IAsyncInputDescription input in software)
                    inputs.Add(input);
                return inputs;
            }
        }

        /// <summary>
        /// Existing input channels that can be staged into this target. Software
        /// routes can move between channels; hardware channels are never movable.
        /// </summary>
        public ICollection<IAsyncInputDescription> RoutedInputs => GetAllAssignedSoftwareInputs();

        /// <summary>
        /// Returns nothing for hardware channels and for the channel the soundboard already plays
        /// into, where it already shows as a row. Otherwise the entry is grouped as a transfer when
        /// the soundboard has a target elsewhere, or as a Wave Link feature when it has none.
        /// </summary>
        private ICollection<IAsyncInputDescription> GetSoundboardInput()
        {
            if (InputChannelType is not InputChannelType.Software
                || _soundboardService.GetCurrentOutputInputId() == Id)
            {
                return [];
            }

            return
            [
                new SoundboardInputDescription(_soundboardService.HasOutputTarget
                                                   ? InputGroupType.TransferFromOtherChannel
                                                   : InputGroupType.WaveLinkFeatures)
            ];
        }

        /// <summary>
        /// Apps are sorted by suggestion priority, highest first, then by display name. For
        /// example, two equal-priority apps named Beta and Alpha come out as Alpha, Beta. Available
        /// WaveCast mixes and addable fake apps are appended after the sorted apps, without
        /// sorting.
        /// </summary>
        public ICollection<IAsyncInputDescription> GetAllSoftwareInputs()
        {
            var audioInputs = _audioAppRoutingService.Applications
                                                     .Select(app => (app, priority: _suggestionProvider.GetPriority(app)))
                                                     .OrderByDescending(x => x.priority)
                                                     .ThenBy(x => x.app.AppInfo.DisplayName)
                                                     .Select(x => CreateAppInputDescription(x.app, _iconCache.GetAsyncImageSource(x.app.AppInfo), x.priority.GetGroupType()))
                                                     .ToList<IAsyncInputDescription>();

            audioInputs.AddRange(GetAllWaveCastInputs());
            audioInputs.AddRange(GetAddableFakeApps());
            return audioInputs;
        }

        /// <summary>
        /// Fake apps from the presentation catalog that are not yet routed to
        /// any input.
        /// </summary>
        internal IEnumerable<IAsyncInputDescription> GetAddableFakeApps()
        {
            // Hardware channels and a missing catalog offer no fake apps.
            if (InputChannelType is not InputChannelType.Software || _presentationFakeAppCatalog == null)
                return [];

            return FakeAppInputDescription.CreateAddable(_presentationFakeAppCatalog, Id, _presentationModeDisplay);
        }

        /// <summary>
        /// Both WaveCast pickers read the same catalog and differ only in bucket. Available mixes
        /// go to the add list, and mixes routed to another channel go to the routed list.
        /// </summary>
        private ICollection<IAsyncInputDescription> GetAllWaveCastInputs()
        {
            var items = new List<IAsyncInputDescription>();
            items.AddRange(BuildWaveCastPeerMixCatalog()
                .Where(mix => WaveCastPeerMixPartition.Classify(mix, Id) == WaveCastPeerMixBucket.Available)
                .Select(CreateWaveCastInputDescription));
            return items;
        }

        private ICollection<IAsyncInputDescription> GetAllRoutedWaveCastInputs()
        {
            var items = new List<IAsyncInputDescription>();
            items.AddRange(BuildWaveCastPeerMixCatalog()
                .Where(mix => WaveCastPeerMixPartition.Classify(mix, Id) == WaveCastPeerMixBucket.RoutedElsewhere)
                .Select(CreateWaveCastInputDescription));
            return items;
        }

        /// <summary>
        /// The WaveCast peer mixes the pickers read; the routed-vs-available
        /// buckets are decided by <see cref="WaveCastPeerMixPartition.Classify"/>.
        /// </summary>
        private List<RemoteWaveCastPeerMixDto> BuildWaveCastPeerMixCatalog() =>
            MixerSnapshotBuilder.BuildWaveCastPeerMixes(_audioMixer, _waveCastEngine, _remoteMixerSyncService.LatestRemoteSnapshot);

        /// <summary>
        /// isLoopHeld is true when the guard finds a loop path for this mix's stream key into this
        /// channel on the local computer. Rows carry that flag into the description.
        /// </summary>
        private IAsyncInputDescription CreateWaveCastInputDescription(RemoteWaveCastPeerMixDto mix)
        {
            return new WaveCastInputDescription(
                sourceComputerName: mix.SourceComputerName,
                sourceMixId: mix.SourceMixId,
                mixName: mix.MixName,
                peerDisplayName: mix.PeerDisplayName,
                mixIconId: mix.MixIconId,
                isRouted: mix.IsRouted,
                localizationManager: _localizationManager,
                isLoopHeld: _feedbackLoopGuard.FindBindingLoopPath(
                               new WaveCastStreamKey(mix.SourceComputerName, mix.SourceMixId),
                               _waveCastEngine.GetLocalComputerName(),
                               Id) != null);
        }

        /// <summary>
        /// Apps routed to any input, minus those already rows of this channel (matched by AppInfo),
        /// sorted the same way as GetAllSoftwareInputs. WaveCast mixes routed to other channels
        /// follow them.
        /// </summary>
        public ICollection<IAsyncInputDescription> GetAllAssignedSoftwareInputs()
        {
            var audioInputs = _audioAppRoutingService.GetAllRoutedApplications()
                                                     .Where(app => !InputChannels
                                                                      .OfType<AppInputDescription>()
                                                                      .Any(other => other.AudioApp.AppInfo.Matches(app.AppInfo)))
                                                     .Select(app => (app, priority: _suggestionProvider.GetPriority(app)))
                                                     .OrderByDescending(x => x.priority)
                                                     .ThenBy(x => x.app.AppInfo.DisplayName)
                                                     .Select(x => CreateAppInputDescription(x.app, _iconCache.GetAsyncImageSource(x.app.AppInfo), x.priority.GetGroupType()))
                                                     .ToList<IAsyncInputDescription>();

            audioInputs.AddRange(GetAllRoutedWaveCastInputs());
            return audioInputs;
        }

        /// <summary>
        /// Wave hardware gets a single row with a colour-variant image selector. WaveGo takes its
        /// mute state from the WDM device model and follows its MuteChanged event. Other Wave
        /// hardware reads IsMuteOn from device settings and gets later updates from
        /// OnObvotoDeviceSettingsChanged. The mute field is written directly because this runs
        /// inside the constructor.
        /// </summary>
        private ObservableCollection<IAsyncInputDescription> CreateHardwareInputDescriptions(
            IWaveHardwareAudioInputModel hardwareInput,
            IDeviceSupportService deviceSupportService,
            IDispatcherQueueWrapper dispatcherQueue)
        {
            ObservableCollection<IAsyncInputDescription> inputs = new ObservableCollection<IAsyncInputDescription>();

            HardwareColorVariant colorVariant = deviceSupportService.GetHardwareColorVariant(hardwareInput.InputId.Id);

            inputs.Add(new AudioInputDescription(hardwareInput,
                                                 dispatcherQueue,
                                                 new DeviceImageSelector(colorVariant, HardwareType.Default)));

            if (hardwareInput.WaveDeviceType == WaveDeviceType.WaveGo)
            {
                // Without a device model, the mute flag keeps its default and no handler is
                // attached; Dispose's null check then skips the unsubscribe.
                _waveGoWdmInputDeviceModel = hardwareInput.HardwareDevice.AudioDeviceModel;
                if (_waveGoWdmInputDeviceModel != null)
                {
                    _isObvotoDeviceHardwareInputMuted = _waveGoWdmInputDeviceModel.Mute;
                    _waveGoWdmInputDeviceModel.MuteChanged += OnWaveGoWdmInputMuteChanged;
                }
            }
            else
            {
                _isObvotoDeviceHardwareInputMuted = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(hardwareInput.InputId, DeviceSettingParameters.Input.IsMuteOn);
            }

            return inputs;
        }

        /// <summary>
        /// XLR Pro gets a single row without an image selector; its mute state comes from the
        /// IsMuteOn device setting.
        /// </summary>
        private ObservableCollection<IAsyncInputDescription> CreateXLRProInputDescriptions(
            IWaveXLRProAudioInputModel xlrProInput,
            IDeviceSupportService deviceSupportService,
            IDispatcherQueueWrapper dispatcherQueue)
        {
            ObservableCollection<IAsyncInputDescription> inputs = new ObservableCollection<IAsyncInputDescription>();

            inputs.Add(new AudioInputDescription(xlrProInput, dispatcherQueue));

            _isObvotoDeviceHardwareInputMuted = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(xlrProInput.InputId, DeviceSettingParameters.Input.IsMuteOn);

            return inputs;
        }

        /// <summary>
        /// External hardware gets a single row and no hardware mute tracking.
        /// </summary>
        private ObservableCollection<IAsyncInputDescription> CreateExternalHardwareInputDescriptions(IExternalHardwareAudioInputModel externalHardwareInput, IDispatcherQueueWrapper dispatcherQueue)
        {
            ObservableCollection<IAsyncInputDescription> inputs = new ObservableCollection<IAsyncInputDescription>();

            inputs.Add(new AudioInputDescription(externalHardwareInput, dispatcherQueue));

            return inputs;
        }

        [RelayCommand]
        public async Task OpenNoAppsFound()
        {
            await _obvotoLinkService.LaunchAsync("ewlhelp_no_apps_found");
        }

        /// <summary>
        /// Passes the force flag straight to the routing service.
        /// </summary>
        public async Task RefreshInstalledApplicationsAsync(bool force = false)
        {
            await _audioAppRoutingService.RefreshInstalledApplicationsAsync(force);
        }

        /// <summary>
        /// Only an explicit IsAddBlocked of true disables the command; null arguments or a null
        /// description leave it enabled.
        /// </summary>
        private static bool CanAddInputChannel(AddInputArguments addInputArguments)
        {
            return addInputArguments?.InputDescription?.IsAddBlocked != true;
        }

        /// <summary>
        /// Checks run in order: WaveCast, soundboard, fake app, then plain app. Hardware channels
        /// return before any of them. A WaveCast mix that is already routed is moved, and an
        /// unrouted one is attached. Both need a virtual target model; otherwise the WaveCast
        /// description falls through to the later checks.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanAddInputChannel))]
        private void AddInputChannel(AddInputArguments addInputArguments)
        {
            if (InputChannelType is not InputChannelType.Software)
            {
                return;
            }

            if (addInputArguments.InputDescription is IWaveCastInputDescription waveCastInput &&
                AudioInputModel is IVirtualAudioInputModel target)
            {
                // Mirrors CanAddInputChannel, so a blocked mix is ignored even when the command is
                // executed directly.
                if (waveCastInput.IsAddBlocked)
                    return;

                if (waveCastInput.IsRouted)
                    _waveCastAudioRouter.MoveToChannel(
                        waveCastInput.SourceComputerName,
                        waveCastInput.SourceMixId,
                        waveCastInput.MixName,
                        target);
                else
                    _waveCastAudioRouter.AttachToChannel(
                        waveCastInput.SourceComputerName,
                        waveCastInput.SourceMixId,
                        waveCastInput.MixName,
                        target);

                return;
            }

            if (addInputArguments.InputDescription is ISoundboardInputDescription)
            {
                _soundboardService.SetOutputTarget(Id);
                return;
            }

            if (addInputArguments.InputDescription is IFakeAppInputDescription fakeAppDescription)
            {
                _presentationFakeAppCatalog?.MoveToChannel(fakeAppDescription.FakeAppId, Id);
                return;
            }

            // An explicit AppInfo wins; otherwise it comes from an app row. With neither, nothing
            // is routed.
            var appInfo = addInputArguments.AppInfo
                          ?? (addInputArguments.InputDescription as IAppInputDescription)?.AudioApp.AppInfo;
            if (appInfo != null)
            {
                _audioAppRoutingService.AddAppToInput(appInfo, AudioInputModel);
            }
        }

        /// <summary>
        /// Soundboard and fake-app removal are checked before the software-only guard, so they work
        /// from any channel type, unlike adding. A session bound to WaveCast is removed by dropping
        /// its manual receive stream instead of unrouting an app.
        /// </summary>
        [RelayCommand]
        private void RemoveInputChannel(IAsyncInputDescription inputChannel)
        {
            if (inputChannel is ISoundboardInputDescription)
            {
                _soundboardService.SetOutputTarget(null);
                return;
            }

            if (inputChannel is IFakeAppInputDescription fakeAppDescription)
            {
                _presentationFakeAppCatalog?.MoveToChannel(fakeAppDescription.FakeAppId, null);
                return;
            }

            if (InputChannelType is not InputChannelType.Software)
            {
                return;
            }

            if (inputChannel is IAppInputDescription { AudioApp.WaveCastBinding: { } waveCastBinding })
            {
                _waveCastAudioRouter.RemoveManualReceiveStream(waveCastBinding.SourceComputerName, waveCastBinding.SourceRemoteMixId);
                return;
            }

            if (inputChannel is IAppInputDescription { AudioApp: { } audioApp })
            {
                _audioAppRoutingService.RemoveAppFromInput(audioApp.AppInfo, AudioInputModel);
            }
        }
        #endregion

        /// <summary>
        /// The raw level is scaled by the channel volume, using the software-mixer curve for
        /// software outputs and the WDM curve otherwise. For example, if the curve gives 0.5 for
        /// the current volume, a raw level of 0.8 becomes 0.4. A result equal to the stored level
        /// skips the flush request.
        /// </summary>
        private void OnLevelMeterUpdated(object sender, AudioLevel e)
        {
            float left, right;
            if (WaveDeviceType == WaveDeviceType.SoftwareOutput)
            {
                left = AudioMixUtility.ApplyVolumeScaling(InputChannelVolume, VolumeScalingCurve.SoftwareMixer) * e.Left;
                right = AudioMixUtility.ApplyVolumeScaling(InputChannelVolume, VolumeScalingCurve.SoftwareMixer) * e.Right;
            }
            else
            {
                left = AudioMixUtility.ApplyVolumeScaling(InputChannelVolume, VolumeScalingCurve.WDM) * e.Left;
                right = AudioMixUtility.ApplyVolumeScaling(InputChannelVolume, VolumeScalingCurve.WDM) * e.Right;
            }

            var next = new AudioLevel(left, right);
            if (next.Equals(_audioLevel))
                return;

            _audioLevel = next;
            _audioLevelNotification.Request();
        }

        private void OnDeviceNameChanged(object sender, EventArgs e)
        {
            _dispatcherQueue.TryEnqueue(() => OnPropertyChanged(nameof(DeviceName)));
        }

        /// <summary>
        /// The factory receives this channel and builds its ducking table from it.
        /// </summary>
        public DuckingTableViewModel BuildDuckingTable()
        {
            return _duckingTableViewModelFactory.Create(this);
        }

        /// <summary>
        /// Moves the effect-state handler so that only the current list's IsAnyEffectActive changes
        /// are relayed.
        /// </summary>
        partial void OnAudioEffectListViewModelChanged(AudioEffectListViewModel oldValue, AudioEffectListViewModel newValue)
        {
            if (oldValue != null)
                oldValue.PropertyChanged -= OnEffectStatePropertyChanged;

            if (newValue != null)
                newValue.PropertyChanged += OnEffectStatePropertyChanged;
        }

        /// <summary>
        /// Write-through hooks: each change of these properties is pushed to the model, whose
        /// PropertyChanged then queues the same value back. The setters' equal-value check ends
        /// that round trip.
        /// </summary>
        partial void OnNameChanged(string value) => AudioInputModel.Name = value;

        partial void OnInputChannelVolumeChanged(float value) => AudioInputModel.Volume = value;

        partial void OnIsMutedChanged(bool value) => AudioInputModel.IsMuted = value;

        /// <summary>
        /// Reads the whole icon dictionary, updates this Id's entry and saves the dictionary back
        /// through Set.
        /// </summary>
        partial void OnSelectedIconChanged(Guid value)
        {
            IDictionary<string, Guid> inputIcons = _settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);
            inputIcons[Id] = value;
            _settingsService.Set<IDictionary<string, Guid>>(AppLogicSettings.InputIcons, inputIcons);
        }

        /// <summary>
        /// Re-resolves the effect list each time the device view model changes; a null value
        /// creates a channel-owned fallback list.
        /// </summary>
        partial void OnObvotoDeviceViewModelChanged(ObvotoDeviceViewModel value)
        {
            AudioEffectListViewModel = ResolveObvotoAudioEffectListViewModel(value);
        }

        /// <summary>
        /// Moves the effect-state handler to the new device view model, so its IsAnyEffectActive
        /// changes are relayed from then on.
        /// </summary>
        partial void OnObvotoDeviceViewModelChanged(ObvotoDeviceViewModel oldValue, ObvotoDeviceViewModel newValue)
        {
            if (oldValue != null)
                oldValue.PropertyChanged -= OnEffectStatePropertyChanged;

            if (newValue != null)
                newValue.PropertyChanged += OnEffectStatePropertyChanged;
        }
    }
}
