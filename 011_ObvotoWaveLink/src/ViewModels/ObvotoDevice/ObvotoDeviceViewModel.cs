/*
 * Presents one hardware audio input as a device view model. At construction it copies the input's
 * identity into init-only properties. It then keeps IsPresent and Name in step with the input
 * model by re-reading them on the dispatcher, and writes local Name changes back to the model.
 * Child view models and helpers are built on first read and cached. The ones that need an input
 * model look for a mixer input with the same ID and fall back to the hardware input. Changes in
 * the device properties child are relayed as change notifications for AudioOutputModel and
 * IsAnyEffectActive. Onboarding state is read from and written to settings keyed by serial number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.Firmware;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.DataTypes.Extensions;
using Obvoto.WaveLink.ViewModels.AudioEffects;
using Obvoto.WaveLink.ViewModels.Navigation;
using Obvoto.WaveLink.ViewModels.SampleRecorder;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public sealed partial class ObvotoDeviceViewModel : DeviceViewModel, IDisposable, INavigationDevice
{
    private readonly IObvotoDevicePropertiesViewModelFactory _obvotoDevicePropertiesViewModelFactory;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IAudioMixer _audioMixerService;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IAudioEffectListViewModelFactory _audioEffectListViewModelFactory;
    private readonly ISampleRecorderViewModelFactory _sampleRecorderViewModelFactory;
    private readonly IObvotoDeviceFirmwareUpdateOperationFactory _obvotoDeviceFirmwareUpdateOperationFactory;
    private readonly ISettingsService _settingsService;
    private readonly IApplicationConfiguration _applicationConfiguration;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly ITaskWrapper _taskWrapper;

    /// <summary>
    /// Set once from the input at construction, then refreshed on the dispatcher whenever the input
    /// reports IsPresent or IsHardwareDevicePresent changing.
    /// </summary>
    [ObservableProperty]
    private bool _isPresent;

    /// <summary>
    /// Caches for the lazily built children; each stays null until its property is first read, so
    /// Dispose only acts on those that were created.
    /// </summary>
    private ObvotoDevicePropertiesViewModel? _obvotoDevicePropertiesViewModel;
    private ObvotoDevicePropertiesVisibilityViewModel? _obvotoDevicePropertiesVisibilityViewModel;
    private AudioEffectListViewModel? _audioEffectListViewModel;
    private ObvotoDeviceQuickAddToMixHelper? _obvotoDeviceQuickAddToMixHelper;
    private ObvotoDeviceDspEffectSettingsHelper? _obvotoDeviceDspEffectSettingsHelper;
    private ShouldShowSelfMonitoringLatencyWarningHelper? _shouldShowSelfMonitoringLatencyWarningHelper;
    private SampleRecorderViewModel? _sampleRecorderViewModel;

    /// <summary>
    /// The generated setter calls OnIsOnboardedChanged on every change, so each change is persisted
    /// per serial number.
    /// </summary>
    [ObservableProperty]
    private bool _isOnboarded;

    /// <summary>
    /// Raised only by the two relay commands; the view model leaves starting the wizards to whoever
    /// subscribes.
    /// </summary>
    public event EventHandler? RequestedStartOnboardingWizard;
    public event EventHandler? RequestedStartAutoGainWizard;

    public ObvotoDeviceViewModel(IObvotoHardwareAudioInputModel hardwareAudioInputModel,
        IObvotoDevicePropertiesViewModelFactory obvotoDevicePropertiesViewModelFactory,
        IAudioDeviceManager audioDeviceManager,
        IAudioMixer audioMixerService,
        IAudioPluginHostService audioPluginHostService,
        IAudioEffectListViewModelFactory audioEffectListViewModelFactory,
        ISampleRecorderViewModelFactory sampleRecorderViewModelFactory,
        IObvotoDeviceFirmwareUpdateOperationFactory obvotoDeviceFirmwareUpdateOperationFactory,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ITaskWrapper taskWrapper,
        ILocalizationManager localizationManager,
        ISettingsService settingsService,
        IApplicationConfiguration applicationConfiguration,
        NotificationCenterViewModel notificationCenterViewModel,
        DriverUpdateViewModel driverUpdateViewModel)
        : base(dispatcherQueueWrapper, taskWrapper, localizationManager, notificationCenterViewModel, driverUpdateViewModel)
    {
        ObvotoDevicePageUiStateViewModel = new ObvotoDevicePageUiStateViewModel();

        AudioInputModel = hardwareAudioInputModel;
        // ID keys the mixer-input lookup in GetObvotoDeviceInputModel and the sample recorder
        // factory.
        ID = hardwareAudioInputModel.InputId.Id;
        Name = hardwareAudioInputModel.Name;
        WaveDeviceType = hardwareAudioInputModel.WaveDeviceType;
        // None marks a device that is not an XLR Pro; every IsXLRPro-based choice of WebSocket ids
        // below depends on this value.
        XLRProSubType = WaveDeviceDefinitions.GetXLRProSubTypeFromInputId(hardwareAudioInputModel.InputId);

        _obvotoDevicePropertiesViewModelFactory = obvotoDevicePropertiesViewModelFactory;
        _audioDeviceManager = audioDeviceManager;
        _audioMixerService = audioMixerService;
        _audioPluginHostService = audioPluginHostService;
        _audioEffectListViewModelFactory = audioEffectListViewModelFactory;
        _sampleRecorderViewModelFactory = sampleRecorderViewModelFactory;
        _obvotoDeviceFirmwareUpdateOperationFactory = obvotoDeviceFirmwareUpdateOperationFactory;
        _applicationConfiguration = applicationConfiguration;
        _settingsService = settingsService;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _taskWrapper = taskWrapper;

        // Falls back to an empty string when no serial can be derived, so the settings calls keyed
        // on SerialNumber always get a non-null key.
        SerialNumber = WaveDeviceDefinitions.GetSerialNumberFromInputId(ID) ?? string.Empty;

        // Presentation fakes count as onboarded without a settings lookup. Because the generated
        // setter fires OnIsOnboardedChanged when the value moves off its default false, assigning
        // true here also writes true to settings for that serial number.
        bool isPresentationDevice = hardwareAudioInputModel is IPresentationFakeDeviceInput;
        IsOnboarded = isPresentationDevice || settingsService.GetIsObvotoDeviceOnboarded(SerialNumber);

        IsPresent = AudioInputModel.IsInputSourcePresent();

        // Listening to its own notifications lets a Name assignment flow on to
        // AudioInputModel.Name in OnPropertyChanged.
        PropertyChanged += OnPropertyChanged;
        // Unhooked again in Dispose.
        AudioInputModel.PropertyChanged += OnInputPropertyChanged;

        if (!isPresentationDevice)
        {
            // Firmware setup is queued on the dispatcher and not awaited, so the constructor
            // returns before it runs; presentation fakes skip it.
            _ = _dispatcher.EnqueueAsync(InitializeFirmwareUpdateAsync);
        }
    }

    public string ID { get; init; }
    public WaveDeviceType WaveDeviceType { get; init; }
    public XLRProSubType XLRProSubType { get; init; }

    public bool IsXLRPro => XLRProSubType != XLRProSubType.None;
    public bool IsXLRProUSBAux => XLRProSubType == XLRProSubType.USBAux;
    public bool IsLegacyDevice => WaveDeviceType.IsLegacyDevice();
    public bool ShowGainAsPercentage => WaveDeviceType == WaveDeviceType.Container;
    /// <summary>
    /// For an XLR Pro the device is addressed by serial number and the input by the internal id
    /// derived from ID; for other devices both are ID.
    /// </summary>
    public string? WebSocketDeviceId => IsXLRPro ? SerialNumber : ID;
    public string? WebSocketInputSubId => IsXLRPro
        ? WaveDeviceDefinitions.GetInternalIdFromInputId(ID)
        : ID;
    /// <summary>
    /// Reading this forces creation of the device properties child when the device is not an XLR
    /// Pro.
    /// </summary>
    public string? WebSocketOutputDeviceId => IsXLRPro
        ? SerialNumber
        : ObvotoDevicePropertiesViewModel.ObvotoHardwareOutputDeviceModel?.EndpointId;

    public string? WebSocketOutputSubId => ObvotoDevicePropertiesViewModel.ObvotoHardwareOutputDeviceModel?.EndpointId;

    public IObvotoHardwareAudioInputModel AudioInputModel { get; }

    /// <summary>
    /// Re-notified from OnDevicePropertyChanged whenever the properties child changes
    /// ObvotoHardwareOutputDeviceModel.
    /// </summary>
    public IMMAudioDeviceModel? AudioOutputModel => ObvotoDevicePropertiesViewModel.ObvotoHardwareOutputDeviceModel;

    public IList<IMMAudioDeviceModel> AudioOutputModelsForXLRPro => ObvotoDevicePropertiesViewModel.ObvotoHardwareOutputDeviceModelsForXLRPro;

    /// <summary>
    /// If any effect is active, this will return true. The effect can be the Hardware effect, Voice focus or the dsp effects.
    /// </summary>
    public bool IsAnyEffectActive => GetIsAnyEffectActive();

    /// <summary>
    /// Built once through the factory on first read; the PropertyChanged subscription added in
    /// CreateDevicePropertiesViewModel is removed in Dispose.
    /// </summary>
    public ObvotoDevicePropertiesViewModel ObvotoDevicePropertiesViewModel =>
        _obvotoDevicePropertiesViewModel ??= CreateDevicePropertiesViewModel();

    private ObvotoDevicePropertiesViewModel CreateDevicePropertiesViewModel()
    {
        ObvotoDevicePropertiesViewModel devicePropertiesViewModel = _obvotoDevicePropertiesViewModelFactory.New(AudioInputModel);

        devicePropertiesViewModel.PropertyChanged += OnDevicePropertyChanged;

        return devicePropertiesViewModel;
    }

    /// <summary>
    /// Reading this also creates the device properties child, which it receives as a constructor
    /// argument.
    /// </summary>
    public ObvotoDevicePropertiesVisibilityViewModel ObvotoDevicePropertiesVisibilityViewModel
        => _obvotoDevicePropertiesVisibilityViewModel ??= new ObvotoDevicePropertiesVisibilityViewModel(ID,
            WaveDeviceType,
            XLRProSubType,
            _audioDeviceManager,
            ObvotoDevicePropertiesViewModel);

    /// <summary>
    /// Built once from whichever model the lookup returns at first read: the mixer input if one
    /// matches ID at that moment, otherwise the hardware input. A mixer input that appears later
    /// does not replace the cached list.
    /// </summary>
    public AudioEffectListViewModel? AudioEffectListViewModel
    {
        get
        {
            var model = GetObvotoDeviceInputModel();

            if (_audioEffectListViewModel is null && model is not null)
            {
                _audioEffectListViewModel = _audioEffectListViewModelFactory.New(model, this);
            }

            return _audioEffectListViewModel;
        }
    }

    /// <summary>
    /// The two callbacks raise change notifications for AudioEffectListViewModel and
    /// IsAnyEffectActive, so bindings re-read both when the helper signals.
    /// </summary>
    public ObvotoDeviceQuickAddToMixHelper ObvotoDeviceQuickAddToMixHelper =>
        _obvotoDeviceQuickAddToMixHelper ??= new ObvotoDeviceQuickAddToMixHelper(AudioInputModel,
            WaveDeviceType,
            _audioMixerService,
            () =>
            {
                OnPropertyChanged(nameof(AudioEffectListViewModel));
            },
            () =>
            {
                OnPropertyChanged(nameof(IsAnyEffectActive));
            },
            _dispatcher);

    /// <summary>
    /// Follows the same lookup-and-cache rule as AudioEffectListViewModel. It is not among the
    /// objects disposed in Dispose.
    /// </summary>
    public ObvotoDeviceDspEffectSettingsHelper? ObvotoDeviceDspEffectSettingsHelper
    {
        get
        {
            IAudioInputModel? model = GetObvotoDeviceInputModel();
            if (_obvotoDeviceDspEffectSettingsHelper is null && model is not null)
            {
                _obvotoDeviceDspEffectSettingsHelper = new ObvotoDeviceDspEffectSettingsHelper(model, _audioPluginHostService);
            }

            return _obvotoDeviceDspEffectSettingsHelper;
        }
    }

    /// <summary>
    /// Stays null until an effect list exists; reading it builds the effect list and the device
    /// properties child if needed.
    /// </summary>
    public ShouldShowSelfMonitoringLatencyWarningHelper? ShouldShowSelfMonitoringLatencyWarningHelper
    {
        get
        {
            if (_shouldShowSelfMonitoringLatencyWarningHelper is null && AudioEffectListViewModel is not null)
            {
                _shouldShowSelfMonitoringLatencyWarningHelper = new ShouldShowSelfMonitoringLatencyWarningHelper(ObvotoDevicePropertiesViewModel,
                    AudioEffectListViewModel,
                    _settingsService);
            }

            return _shouldShowSelfMonitoringLatencyWarningHelper;
        }
    }

    /// <summary>
    /// One recorder per device, created from ID on first read.
    /// </summary>
    public SampleRecorderViewModel SampleRecorderViewModel =>
        _sampleRecorderViewModel ??= _sampleRecorderViewModelFactory.New(ID);

    public ObvotoDevicePageUiStateViewModel ObvotoDevicePageUiStateViewModel { get; }

    /// <summary>
    /// The properties child is unhooked before it is disposed; the other children use
    /// null-conditional calls because only the ones that were read exist.
    /// </summary>
    public void Dispose()
    {
        if (_obvotoDevicePropertiesViewModel is not null)
        {
            _obvotoDevicePropertiesViewModel.PropertyChanged -= OnDevicePropertyChanged;
            _obvotoDevicePropertiesViewModel.Dispose();
        }

        _obvotoDevicePropertiesVisibilityViewModel?.Dispose();
        _obvotoDeviceQuickAddToMixHelper?.Dispose();
        _sampleRecorderViewModel?.Dispose();
        _audioEffectListViewModel?.Dispose();
        _shouldShowSelfMonitoringLatencyWarningHelper?.Dispose();
        AudioInputModel.PropertyChanged -= OnInputPropertyChanged;
    }

    /// <summary>
    /// Gives the same sub id that WebSocketOutputSubId yields, but for any output from
    /// AudioOutputModelsForXLRPro rather than the selected one.
    /// </summary>
    public static string? GetWebSocketOutputSubIdForXLRPro(IMMAudioDeviceModel outputDevice)
    {
        return outputDevice.EndpointId;
    }

    /// <summary>
    /// Passes the base class's FirmwareUpdates collection so the helper can fill it for this ID and
    /// Name.
    /// </summary>
    private async Task InitializeFirmwareUpdateAsync()
    {
        await FirmwareUpdateHelper.InitializeFirmwareUpdateAsync(ID,
            Name,
            FirmwareUpdates,
            _obvotoDeviceFirmwareUpdateOperationFactory,
            _applicationConfiguration,
            _taskWrapper);
    }

    private IAudioInputModel? GetObvotoDeviceInputModel()
    {
        // A mixer input with the same ID takes precedence; if the mixer has none, the hardware
        // input model is returned instead.
        IAudioInputModel? model = _audioMixerService.Inputs.FirstOrDefault(input => input.InputId.Id == ID);
        model ??= AudioInputModel;

        return model;
    }

    /// <summary>
    /// Maps child property names to this view model's derived properties; any other property name
    /// is ignored.
    /// </summary>
    private void OnDevicePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.ObvotoHardwareOutputDeviceModel))
        {
            OnPropertyChanged(nameof(AudioOutputModel));
        }
        else if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.IsVoiceFocusOn) ||
                 e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.IsAnyHardwareEffectActive))
        {
            OnPropertyChanged(nameof(IsAnyEffectActive));
        }
    }

    private bool GetIsAnyEffectActive()
    {
        // Voice focus and effect-list effects count only when the quick-add helper does not report
        // a legacy device outside the mix. For example, a legacy device not in the mix with voice
        // focus on and no hardware effect yields false. Reading this builds the quick-add helper
        // and possibly the effect list.
        bool isVoiceFocusOnHardwareEffectOn = ObvotoDevicePropertiesViewModel is not null
                                              && !ObvotoDeviceQuickAddToMixHelper.IsLegacyDeviceNotInMix
                                              && (ObvotoDevicePropertiesViewModel.IsVoiceFocusOn
                                                  || AudioEffectListViewModel?.IsAnyEffectActive == true);

        // Hardware effects count whether or not the device is in the mix.
        bool isDspEffectOn = ObvotoDevicePropertiesViewModel?.IsAnyHardwareEffectActive == true;

        return isVoiceFocusOnHardwareEffectOn || isDspEffectOn;
    }

    /// <summary>
    /// After the model's Name is set, the model reports the change through OnInputPropertyChanged,
    /// which assigns Name again on the dispatcher.
    /// </summary>
    private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(Name))
        {
            AudioInputModel.Name = Name;
        }
    }

    private void OnInputPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Updates are queued on the dispatcher rather than applied inline. TryEnqueue's result is
        // discarded, so an enqueue that fails drops that update.
        switch (e.PropertyName)
        {
            case nameof(AudioInputModel.IsPresent):
            case nameof(IObvotoHardwareAudioInputModel.IsHardwareDevicePresent):
                _ = _dispatcher.TryEnqueue(() => { IsPresent = AudioInputModel.IsInputSourcePresent(); });
                break;
            case nameof(AudioInputModel.Name):
                _ = _dispatcher.TryEnqueue(() => { Name = AudioInputModel.Name; });
                break;
        }
    }

    /// <summary>
    /// The toolkit generates a RequestStartOnboardingWizardCommand property that calls this method.
    /// </summary>
    [RelayCommand]
    private void RequestStartOnboardingWizard()
    {
        RequestedStartOnboardingWizard?.Invoke(this, EventArgs.Empty);
    }

    [RelayCommand]
    private void RequestStartAutoGainWizard()
    {
        RequestedStartAutoGainWizard?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Runs for every change, including the constructor's assignment, so settings always hold the
    /// latest value for this serial number.
    /// </summary>
    partial void OnIsOnboardedChanged(bool value)
    {
        _settingsService.SetIsObvotoDeviceOnboarded(SerialNumber, value);
    }

    /// <summary>
    /// Explicit implementation that exposes the base class Name to navigation code.
    /// </summary>
    string INavigationDevice.Name => Name;
}
