/*
 * Presents the settings and state of one hardware audio input as bindable properties, mostly
 * generated by CommunityToolkit's ObservableProperty attributes. The constructor takes the input
 * model and device type, then chooses XLR1 or XLR2 parameters from the input ID's XLR Pro subtype.
 * It also resolves the matching hardware output device models and works out which device
 * parameters are supported. It then subscribes to events from the device support service, the
 * plugin host and the input model itself. Those handlers push refresh work onto the dispatcher
 * queue through the wrapper. Level meter values are buffered in a field and copied to the bindable
 * property only when the UI flush registration fires.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.Helpers;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Windows.UI;
using static Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public partial class ObvotoDevicePropertiesViewModel : ObservableObject, IDisposable
{
    private readonly IDeviceSupportService _deviceSupportService;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IAudioMixer _audioMixerService;
    private readonly ISettingsService _settingsService;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    /// <summary>
    /// Returned by levelMeterUiFlush.Register in the constructor. Its callback copies
    /// _latestLevelmeterValue into LevelmeterValue, so binding updates happen at flush time rather
    /// than on every level update.
    /// </summary>
    private readonly ILevelMeterUiFlushRegistration _levelmeterNotification;
    /// <summary>
    /// Buffer read by the flush callback. Writing here alone does not raise PropertyChanged;
    /// LevelmeterValue changes only when the flush callback runs.
    /// </summary>
    private AudioLevel _latestLevelmeterValue;

    private readonly ILogger _logger;

    /// <summary>
    /// Taken from the WDM device model's settings when one exists, otherwise from settings created
    /// for the device type, so it is always assigned after construction.
    /// </summary>
    private readonly IReadOnlySet<DeviceSettingParameter> _supportedParameters;
    /// <summary>
    /// Not readonly because RearmDefaultPluginInitializationCallback disposes this helper and
    /// replaces it with a new instance.
    /// </summary>
    private DefaultPluginsInitializationHelper _defaultPluginsInitializationHelper;

    /// <summary>
    /// Initial value of _selectedLowcutXlrValue; the enum constant is assigned to an EnumViewModel
    /// field, so it goes through an implicit conversion.
    /// </summary>
    private const LowcutXlrValues _defaultLowcutXlrValue = Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues.Hz80;

    /// <summary>
    /// Set back to true in OnReloadInputDevicesRequested; volatile so that a write on one thread is
    /// seen by reads on another without caching.
    /// </summary>
    private volatile bool _firmwareVersionNeedsRefresh = true;

    /// <summary>
    /// Queries the device support service on every read, keyed by the input's InputId; nothing is
    /// cached in this property.
    /// </summary>
    public string FirmwareVersion =>
        _deviceSupportService
            .GetFirmwareVersionOfDevice(ObvotoDeviceInputModel.InputId.Id).ToString();

    private bool _isUpdatingFromDevice;
    private bool _isRevertingInlineBoostCompatibility;

    /// <summary>
    /// Tracks the last UI change timestamps per device setting parameter.
    /// Maps parameter -> list of (Timestamp, Value) pairs.
    /// </summary>
    private readonly Dictionary<DeviceSettingParameter, List<(long Timestamp, object Value)>>
        _lastUIChangeTimestamps = new();

    /// <summary>
    /// Chosen in the constructor from _xlrProSubType: the Mic2 subtype gets the XLR2 parameter, and
    /// every other subtype, including non-XLR Pro inputs, gets the XLR1 parameter.
    /// </summary>
    private readonly DeviceSettingParameter<bool> _micDetectionParameter;
    private readonly DeviceSettingParameter<int> _phantomMuteStateParameter;

    /// <summary>
    /// Cached subtype of the XLR Pro this view model represents, derived from the input ID. It determines which
    /// XLR channel (XLR1/XLR2) parameters this view model drives.
    /// </summary>
    private readonly XLRProSubType _xlrProSubType;

    /// <summary>
    /// Assigned only for Wave Go inputs that have a WDM device model; in every other case it stays
    /// null.
    /// </summary>
    private readonly IMMAudioDeviceModel _waveGoWdmInputDeviceModel;

    // ----------------------------
    // Mute switches
    [ObservableProperty] private bool _isInputMuted;

    private IMMAudioDeviceModel _obvotoHardwareOutputDeviceModel;

    public IMMAudioDeviceModel ObvotoHardwareOutputDeviceModel
    {
        get => _obvotoHardwareOutputDeviceModel;
        private set
        {
            // Returning early on the same instance avoids detaching and re-attaching the handler
            // and avoids a redundant PropertyChanged.
            if (_obvotoHardwareOutputDeviceModel == value) return;

            // MuteChanged is wired only for legacy device types. The old model's handler is
            // removed before the swap, so a replaced model no longer calls into this instance.
            if (_obvotoHardwareOutputDeviceModel != null && WaveDeviceType.IsLegacyDevice())
                _obvotoHardwareOutputDeviceModel.MuteChanged -= OnObvotoHardwareOutputDeviceMuteChanged;

            _obvotoHardwareOutputDeviceModel = value;

            if (_obvotoHardwareOutputDeviceModel != null && WaveDeviceType.IsLegacyDevice())
                _obvotoHardwareOutputDeviceModel.MuteChanged += OnObvotoHardwareOutputDeviceMuteChanged;

            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Set once in the constructor. A presentation fake input supplies its own list, a WaveXLRPro
    /// gets every hardware output device of the same device type, and any other device gets an
    /// empty list.
    /// </summary>
    public IList<IMMAudioDeviceModel> ObvotoHardwareOutputDeviceModelsForXLRPro { get; init; }

    public void RefreshHardwareOutputDeviceModel()
    {
        var newModel =
            _audioDeviceManager.GetWaveHardwareOutputDeviceWithInputId(ObvotoDeviceInputModel.InputId.Id);
        // A null model and a model whose IsPresent is false both become null. The setter then
        // detaches the mute handler from the previous model and notifies bindings.
        ObvotoHardwareOutputDeviceModel = newModel is { IsPresent: true } ? newModel : null;
    }

    [ObservableProperty] private float _gain;

    [ObservableProperty] private AudioLevel _levelmeterValue;

    [ObservableProperty] private float _outputVolume;

    [ObservableProperty] private float _outputVolumeHeadphone1;

    [ObservableProperty] private float _outputVolumeHeadphone2;

    [ObservableProperty] private float _outputVolumeLineOut;

    [ObservableProperty] private bool _isOutputMuted;

    [ObservableProperty] private bool _isOutputHeadphone1Muted;

    [ObservableProperty] private bool _isOutputHeadphone2Muted;

    [ObservableProperty] private bool _isOutputLineOutMuted;

    [ObservableProperty] private float _outputVolumeUSBOut;

    [ObservableProperty] private bool _isOutputUSBOutMuted;

    [ObservableProperty] private bool _isOutputUSBOutGainLockOn;

    // Input Devices and Settings
    [ObservableProperty] private bool _isPhantomPowerOn;

    /// <summary>
    /// Setting this also raises PropertyChanged for IsPhantomPowerApplying and
    /// PhantomPowerStatusText, because both are derived from it.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsPhantomPowerApplying))]
    [NotifyPropertyChangedFor(nameof(PhantomPowerStatusText))]
    private XLRPhantomMuteState _phantomMuteState;

    [ObservableProperty] private bool _isXLR1DetectionOff;

    public event EventHandler StartedAutoGainWizard;
    public event EventHandler<int> AutoGainWizardProgress;
    public event EventHandler<AutoGainWizardCompletedEventArgs> AutoGainWizardCompleted;
    public event EventHandler InlineBoostCompatibilityEnableRequested;

    /// <summary>
    /// Starts as Hardware until something else assigns a different trigger source.
    /// </summary>
    private AutoGainWizardTriggerSource _autoGainWizardTriggerSource = AutoGainWizardTriggerSource.Hardware;

    [ObservableProperty] private bool _isLowImpedanceModeOn;

    [ObservableProperty] private bool _isLowImpedanceModeOnHeadphone1;
    [ObservableProperty] private bool _isLowImpedanceModeOnHeadphone2;

    [ObservableProperty] private EnumViewModel<SampleRate> _selectedSampleRate;
    public ObservableCollection<EnumViewModel<SampleRate>> SampleRates { get; } = EnumViewModel<SampleRate>
        .CreateCollection();

    /// <summary>
    /// The lowcut, XLR lowcut, expander, compressor, four-band equalizer and BetterMaker flags each
    /// notify IsAnyHardwareEffectActive, so that aggregate refreshes whenever any one of them
    /// changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
    private bool _isLowcutOn;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
    private bool _isLowcutXlrOn;

    [ObservableProperty]
    private EnumViewModel<LowcutXlrValues> _selectedLowcutXlrValue = _defaultLowcutXlrValue;

    public ObservableCollection<EnumViewModel<LowcutXlrValues>> LowcutXlrValues { get; } =
        EnumViewModel<LowcutXlrValues>.CreateCollection();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCondenserMicForRecommendedGainSelected))]
    private EnumViewModel<XlrMicType> _selectedXlrMicType;

    [ObservableProperty] private bool _isClipguardOn;

    [ObservableProperty] private bool _showClipguardIndicator;

    [ObservableProperty] private bool _isGainLockOn;

    public ObservableCollection<EnumViewModel<XlrMicType>> XlrMicTypes { get; } =
        EnumViewModel<XlrMicType>.CreateCollection();

    [ObservableProperty] private EnumViewModel<DialFunction> _selectedDialFunction;

    /// <summary>
    /// Unlike the other option lists built with CreateCollection, this one is ordered by descending
    /// enum value.
    /// </summary>
    public ObservableCollection<EnumViewModel<DialFunction>> DialFunctions { get; } =
        new(Enum.GetValues<DialFunction>()
            .OrderByDescending(df => df)
            .Select(df => new EnumViewModel<DialFunction>(df)));

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
    private bool _isExpanderOn;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
    private bool _isCompressorOn;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
    private bool _isFourBandEqualizerOn;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyHardwareEffectActive))]
    private bool _isBetterMakerOn;

    [ObservableProperty] private double _betterMakerValue;

    [ObservableProperty] private EnumViewModel<LedDirection> _selectedLedDirection;

    public System.Collections.ObjectModel.ObservableCollection<EnumViewModel<LedDirection>> LedDirections { get; } =
        EnumViewModel<LedDirection>.CreateCollection();

    public System.Collections.ObjectModel.ObservableCollection<EnumViewModel<LedDirection>> OledDirections { get; } =
        EnumViewModel<LedDirection>.CreateCollection();

    /// <summary>
    /// The OLED direction starts at Normal, while the LED direction selection has no initial value.
    /// </summary>
    [ObservableProperty] private EnumViewModel<LedDirection> _selectedOledDirection = new(LedDirection.Normal);

    private DeviceParameterSync _elmetecVoxaraLightingSync;

    private ObvotoDeviceLightingPropertiesViewModel _lightingPropertiesViewModel;
    
    // ----------------------------
    // Elmetec Voxara Mic Ring Settings
    
    [ObservableProperty] private double _voxaraLedBrightness;

    [ObservableProperty] private bool _voxaraMuteIndicatorEnabled;
    
    /// <summary>
    /// Opaque red is the default mute ring colour; the unmute default below is an opaque green.
    /// </summary>
    [ObservableProperty] private Color _voxaraMuteRingColor = Color.FromArgb(255, 255, 0, 0);
    
    [ObservableProperty] private Color _voxaraUnmuteRingColor = Color.FromArgb(255, 76, 175, 80);
    
    // ----------------------------
    // LED Settings

    [ObservableProperty] private double _ledBrightness;
    [ObservableProperty] private Color _generalColor;
    [ObservableProperty] private Color _muteColor;
    [ObservableProperty] private Color _gainReductionColor;

    [ObservableProperty] private Color _muteBackgroundColor;

    [ObservableProperty] private bool _isVoiceFocusOn;
    [ObservableProperty] private double _voiceFocusValue;

    /// <summary>
    /// Both microphone flags notify IsAnyMicrophoneConnected; the two headphone flags below do the
    /// same for IsAnyHeadphoneConnected.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyMicrophoneConnected))]
    private bool _isMicrophone1Connected;
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyMicrophoneConnected))]
    private bool _isMicrophone2Connected;
    [ObservableProperty] private bool _isLineInConnected;
    [ObservableProperty] private bool _isUSBInConnected;
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyHeadphoneConnected))]
    private bool _isHeadphone1Connected;
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAnyHeadphoneConnected))]
    private bool _isHeadphone2Connected;
    [ObservableProperty] private bool _isLineOutConnected;

    /// <summary>
    /// A plain field with no ObservableProperty attribute, so changing it raises no
    /// PropertyChanged.
    /// </summary>
    private float _directMonitorVolume;

    [ObservableProperty] private bool _isDirectMonitorVolumeLinear;

    [ObservableProperty] private bool _areVstEffectsIncludedInDirectMonitoring;

    // ----------------------------

    public ObvotoDevicePropertiesViewModel(
        IHardwareAudioInputModel obvotoDeviceInputModel,
        WaveDeviceType waveDeviceType,
        IDeviceSupportService deviceSupportService,
        IAudioDeviceManager audioDeviceManager,
        IAudioPluginHostService audioPluginHostService,
        IAudioMixer audioMixerService,
        ISettingsService settingsService,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ILevelMeterUiFlush levelMeterUiFlush,
        ILoggerFactory loggerFactory)
    {
        this.ObvotoDeviceInputModel = obvotoDeviceInputModel;
        // WaveDeviceType must be assigned before ObvotoHardwareOutputDeviceModel is set below.
        // Otherwise the setter's legacy check would see the enum's default value and could skip
        // attaching MuteChanged.
        this.WaveDeviceType = waveDeviceType;

        _deviceSupportService = deviceSupportService;
        _audioDeviceManager = audioDeviceManager;
        _logger = loggerFactory.CreateLogger<ObvotoDevicePropertiesViewModel>();
        _audioPluginHostService = audioPluginHostService;
        _audioMixerService = audioMixerService;
        _settingsService = settingsService;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        // The lambda captures this, so the flush source keeps this view model reachable while the
        // registration is alive.
        _levelmeterNotification = levelMeterUiFlush.Register(() => { LevelmeterValue = _latestLevelmeterValue; });
        // Derived from the InputId before the two parameter selections that depend on it.
        _xlrProSubType = WaveDeviceDefinitions.GetXLRProSubTypeFromInputId(obvotoDeviceInputModel.InputId);
        _micDetectionParameter = _xlrProSubType is XLRProSubType.Mic2
            ? DeviceSettingParameters.Connection.IsXLR2DetectionOff
            : DeviceSettingParameters.Connection.IsXLR1DetectionOff;
        _phantomMuteStateParameter = _xlrProSubType is XLRProSubType.Mic2
            ? DeviceSettingParameters.Input.XLR2PhantomMuteState
            : DeviceSettingParameters.Input.XLR1PhantomMuteState;

        ObvotoHardwareOutputDeviceModel =
            audioDeviceManager.GetWaveHardwareOutputDeviceWithInputId(obvotoDeviceInputModel
                .InputId.Id);
        // Collection expressions copy the sequences into new lists, so later changes in the source
        // enumerations are not reflected here.
        ObvotoHardwareOutputDeviceModelsForXLRPro =
            obvotoDeviceInputModel is
                IPresentationFakeXlrProInput presentationFakeXlrProInputDeviceViewModel
                ? [.. presentationFakeXlrProInputDeviceViewModel.HardwareOutputDeviceModels]
                : waveDeviceType == WaveDeviceType.WaveXLRPro
                    ? [
                        .. audioDeviceManager.GetAllAudioDevicesByType(AudioDeviceType.WaveHardwareOutputDevice)
                            .Where(device => device.WaveDeviceType == waveDeviceType)
                    ]
                    : [];

        // SupportedParameters come from the WDM model; without one, fall back to the device type's settings.
        var deviceModel = obvotoDeviceInputModel.HardwareDevice.AudioDeviceModel;
        // When the device model is null, the null-conditional yields null and the fallback creates
        // device settings for the device type.
        _supportedParameters = deviceModel?.DeviceSettings.SupportedParameters
                               ?? waveDeviceType.CreateDeviceSettings().SupportedParameters;

        if (waveDeviceType == WaveDeviceType.WaveGo)
        {
            if (deviceModel != null)
            {
                _waveGoWdmInputDeviceModel = deviceModel;
                // Writing the backing field instead of IsInputMuted sets the initial mute state
                // without raising PropertyChanged during construction.
                _isInputMuted = _waveGoWdmInputDeviceModel.Mute;
                _waveGoWdmInputDeviceModel.MuteChanged += OnObvotoHardwareInputDeviceMuteChanged;
            }
            else
            {
                // With no device model there is nothing to subscribe to, so IsInputMuted stays
                // false and only this warning is logged.
                _logger.LogWarning(
                    "Wave Go device '{InputId}' has no WDM AudioDeviceModel; input mute is unavailable " +
                    "(no hardware IsMuteOn setting exists).",
                    obvotoDeviceInputModel.InputId.Id);
            }
        }

        // Runs before UpdateSupportedPropertiesFromDevice, so legacy initialization happens before
        // the first refresh from the device.
        if (WaveDeviceType.IsLegacyDevice()) InitializeLegacyDevice();

        UpdateSupportedPropertiesFromDevice();

        // Both lookup tables are fetched once here, keyed by device type, and the input table also
        // by input ID.
        InputDecibelLookupTable = deviceSupportService.GetMicGainDBLookupTable(this.WaveDeviceType,
            obvotoDeviceInputModel.InputId);
        OutputDecibelLookupTable = deviceSupportService.GetHeadphoneDBLookupTable(this.WaveDeviceType);
        
        _defaultPluginsInitializationHelper = new DefaultPluginsInitializationHelper(_audioPluginHostService);
        // The callback only posts UpdateDefaultPluginSettings onto the dispatcher queue, so that
        // update runs there rather than on whatever thread the helper invokes the callback from.
        Action callback = () =>
        {
            _dispatcherQueueWrapper.TryEnqueue(() => { this.UpdateDefaultPluginSettings(); });
        };
        _defaultPluginsInitializationHelper.AddInitializationCallback(callback);

        // These subscriptions attach this instance to longer-lived services and to the input
        // model, which keeps it reachable from them while attached.
        deviceSupportService.WaveDeviceSettingsUpdated += OnWaveDeviceSettingsUpdated;
        deviceSupportService.ReloadInputDevicesRequested += OnReloadInputDevicesRequested;

        obvotoDeviceInputModel.PropertyChanged += OnObvotoDeviceInputModelPropertyChanged;

        audioPluginHostService.PluginBypassStateChanged += OnPluginBypassStateChanged;
        audioPluginHostService.DefaultPluginParameterChanged += OnDefaultPluginParameterChanged;
        // Called last, after all fields and subscriptions are in place.
        StartListeningToLevelMeterUpdates();
    }

    private void OnObvotoDeviceInputModelPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only IsPresent changes are handled, and only when the input becomes present. Going
        // absent triggers no refresh.
        if (e.PropertyName != nameof(ObvotoDeviceInputModel.IsPresent)) return;
        if (!ObvotoDeviceInputModel.IsPresent) return;

        // Posted to the dispatcher so the property refresh runs there regardless of which thread
        // raised PropertyChanged.
        _dispatcherQueueWrapper.TryEnqueue(UpdateSupportedPropertiesFromDevice);
    }

    private void OnReloadInputDevicesRequested(object sender, EventArgs e)
    {
        // Reload requests are ignored until the plugin host reports that its initial plugin load
        // is complete. For example, an early request changes no flag and schedules nothing.
        if (!_audioPluginHostService.IsInitialPluginLoadComplete) return;
        
        // Re-arm the lazy FirmwareVersion fetch.
        _firmwareVersionNeedsRefresh = true;

        // The helper is re-armed before the refresh is queued, so a new initialization can trigger
        // UpdateDefaultPluginSettings again.
        RearmDefaultPluginInitializationCallback();

        _dispatcherQueueWrapper.TryEnqueue(() =>
        {
            this.UpdateSupportedPropertiesFromDevice();
            // Resets the meter display to zero right after the properties are reloaded.
            this.LevelmeterValue = AudioLevel.Zero;
        });
    }

    /// <summary>
    /// Replaces the default plugin initialization helper with a fresh one and registers the callback again.
    /// </summary>
    private void RearmDefaultPluginInitializationCallback()
    {
        // The old helper is disposed before a new one is built over the same plugin host service.
        // The same enqueueing callback is then registered again, mirroring the constructor's
        // setup.
        _defaultPluginsInitializationHelper.Dispose();
        _defaultPluginsInitializationHelper = new DefaultPluginsInitializationHelper(_audioPluginHostService);
        Action callback = () =>
        {
            _dispatcherQueueWrapper.TryEnqueue(() => { this.UpdateDefaultPluginSettings(); });
        };
        _defaultPluginsInitializationHelper.AddInitializationCallback(callback);
    }

    /// <summary>
    /// Returns HardwareInputId, whereas the lookups in this class key on InputId.Id.
    /// </summary>
    public AudioInputId ObvotoDeviceID => ObvotoDeviceInputModel.HardwareInputId;
    
    public IHardwareAudioInputModel ObvotoDeviceInputModel { get; init; }

    public WaveDeviceType WaveDeviceType { get; init; }

    /// <summary>
    /// Exposes the extension method's result as a property that bindings can read; it is not
    /// observable, but WaveDeviceType is init-only and does not change.
    /// </summary>
    public bool IsLegacyDevice => WaveDeviceType.IsLegacyDevice();
}
