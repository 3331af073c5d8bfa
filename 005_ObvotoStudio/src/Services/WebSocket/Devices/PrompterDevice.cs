/*
 * Publishes one prompter view model, virtual or Obvoto hardware, as a WebSocket device whose named
 * properties and actions are fixed in the constructor and looked up by id. Each property pairs a
 * getter over the view model with an optional setter, and most setters queue the change onto the
 * dispatcher. Change notifications from the view model and its script, overlay, voice sync, chat
 * appearance and chat connection children become PropertyChanged events that carry the property id
 * and a value read at that moment. Child objects that can be swapped out (the selected script
 * entry, range values, chat connections and broadcasts) are watched through ObservationContext
 * instances, which are torn down and rebuilt whenever the parent reports a replacement. Dispose
 * detaches everything, and afterwards writes and action calls throw ObjectDisposedException.
 */
using System.Collections.Frozen;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text.Json.Nodes;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Services.Devices;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Prompter.ViewModels;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.ScriptLibrary;
using Obvoto.Studio.Common.Services.Devices;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using DeviceAction = Obvoto.Studio.Common.Services.Devices.DeviceAction;
using DeviceControlCategory = Obvoto.Studio.Common.Services.Devices.DeviceControlCategory;
using DeviceStatus = Obvoto.Studio.Common.Services.Devices.DeviceStatus;

namespace Obvoto.Studio.Services.WebSocket.Devices;

internal sealed class PrompterDevice : IWebSocketDevice, IDeviceControlSurface, IDisposable
{
    /// <summary>
    /// Every property getter and setter, and every change handler, reads through this view model or
    /// its ScriptMode and ChatMode children.
    /// </summary>
    private readonly BasePrompterViewModel _viewModel;
    private readonly string _deviceClass;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILocalizationManager _localization;
    private readonly PrompterChatWebSocketAdapter _chatAdapter;
    /// <summary>
    /// Built once by CreateProperties and keyed by API property id. Which power and hardware
    /// entries exist depends on the view model type. Availability that can change at runtime is
    /// handled by IsOffered, not by editing this table.
    /// </summary>
    private readonly FrozenDictionary<string, IWebSocketProperty> _properties;
    /// <summary>
    /// Keyed by each action's ActionId; the set is fixed for the device's lifetime.
    /// </summary>
    private readonly FrozenDictionary<string, DeviceAction> _actions;
    /// <summary>
    /// Watches the script entry selected right now. Its Target is compared by reference, so
    /// selecting the same entry again does not resubscribe.
    /// </summary>
    private ObservationContext<ScriptEntryViewModel>? _selectedScriptEntryObservation;
    /// <summary>
    /// Holds subscriptions to the current RangeValue instances for scroll speed and, on hardware,
    /// brightness and contrast. All of them are rebuilt together when any one is replaced.
    /// </summary>
    private ObservationContext<BasePrompterViewModel>? _valueObservation;
    /// <summary>
    /// Holds subscriptions to the connected chats collection, each connection, each connection's
    /// Broadcasts collection and each broadcast. The whole tree is rebuilt on any collection
    /// change.
    /// </summary>
    private ObservationContext<BasePrompterViewModel>? _chatObservation;
    /// <summary>
    /// Set first in Dispose. SetPropertyAsync, InvokeActionAsync and both chat collection handlers
    /// check it.
    /// </summary>
    private bool _isDisposed;

    public PrompterDevice(
        BasePrompterViewModel viewModel,
        string deviceClass,
        IDispatcherQueueWrapper dispatcher,
        ILocalizationManager localization)
    {
        _viewModel = viewModel;
        _deviceClass = deviceClass;
        _dispatcher = dispatcher;
        _localization = localization;
        // This must come before CreateProperties, because the chat property binds delegates to
        // this adapter's methods, and a method group on a null field would throw while the
        // delegate is created.
        _chatAdapter = new(_viewModel.ChatMode.ChatSettingsViewModel.ConnectedChats, _dispatcher);
        // CreateProperties calls _localization directly and captures _dispatcher in its setters,
        // so both fields must be assigned first.
        _properties = CreateProperties();
        _actions = CreateActions();
        // Computed once from the device class; nothing here changes it later.
        Categories = DeviceCategories.For(deviceClass, localization);
        _viewModel.PropertyChanged += OnViewModelPropertyChanged;

        if (_viewModel.ScriptMode is { } scriptMode)
        {
            // ScriptMode changes cover playback, speed, countdown, position, progress and timing
            // properties.
            scriptMode.PropertyChanged += OnScriptModePropertyChanged;
            scriptMode.ScriptSelectionViewModel.PropertyChanged += OnScriptSelectionPropertyChanged;
            scriptMode.OverlaysViewModel.PropertyChanged += OnOverlaysPropertyChanged;
            scriptMode.VoiceSyncViewModel.PropertyChanged += OnVoiceSyncPropertyChanged;
            // The load command's IsRunning is watched separately because GetVoiceSyncStatusValue
            // reads it to report the loading state.
            scriptMode.VoiceSyncViewModel.LoadModelCommand.PropertyChanged += OnLoadModelCommandPropertyChanged;
            // Starts watching the entry that is already selected, so a rename before the next
            // selection change still raises scriptName.
            ObserveSelectedScriptEntry(scriptMode.ScriptSelectionViewModel.SelectedScriptEntry);
        }

        if (_viewModel.ChatMode is { } chatMode)
        {
            chatMode.ChatAppearanceViewModel.PropertyChanged += OnChatAppearanceChanged;
        }

        // Only a hardware view model reports power, brightness, contrast and setting-availability
        // changes through this handler.
        if (ObvotoViewModel is not null)
        {
            ObvotoViewModel.PropertyChanged += OnObvotoViewModelPropertyChanged;
        }

        // Subscribes to the initial range value instances; later replacements rebuild this through
        // the ScrollSpeed, Brightness and Contrast change cases.
        ObserveRangeValues();
        // Subscribes to the chat tree as it stands now; collection changes rebuild it afterwards.
        RewireChatConnections();
    }

    public string DeviceClass => _deviceClass;

    public string DeviceId => _viewModel.SerialNumber;

    public Uri? ImageUri => _viewModel.Image;

    /// <summary>
    /// A virtual prompter is always "PROMPTER". A hardware prompter is "PROMPTER_XL" only when its
    /// device information says PROMPTER_XL. Any other device type, or a view model that is neither
    /// virtual nor Obvoto, falls back to "PROMPTER".
    /// </summary>
    public string DeviceType => _viewModel switch
    {
        VirtualPrompterViewModel => "PROMPTER",
        _ => ObvotoViewModel?.DeviceModel.DeviceInformation.PrompterDeviceType switch
        {
            PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER => "PROMPTER",
            PROMPTER_DEVICE_TYPE.PROMPTER_DEVICE_TYPE_PROMPTER_XL => "PROMPTER_XL",
            _ => "PROMPTER"
        }
    };

    public string Name => _viewModel.Name;

    /// <summary>
    /// A virtual prompter still waiting for onboarding reports SetupRequired; every other device is
    /// Ready.
    /// </summary>
    public DeviceStatus Status => _viewModel is VirtualPrompterViewModel { IsOnboardingRequired: true }
        ? DeviceStatus.SetupRequired
        : DeviceStatus.Ready;

    /// <summary>
    /// Fixed at construction from the device class and localization.
    /// </summary>
    public IReadOnlyList<DeviceControlCategory> Categories { get; }

    /// <summary>
    /// A new instance on each access, so the label is looked up when the property is built.
    /// </summary>
    private PropertyShortcutNames PowerShortcutNames => new() { Toggle = _localization.Get("Prompter_Action_TogglePower") };

    /// <summary>
    /// Null for a virtual prompter or any other non-Obvoto view model, which is what makes the
    /// hardware-only branches below skip.
    /// </summary>
    private ObvotoPrompterViewModel? ObvotoViewModel => _viewModel as ObvotoPrompterViewModel;

    private ScriptModeViewModel ScriptMode => _viewModel.ScriptMode;

    private OverlaysViewModel Overlays => _viewModel.ScriptMode.OverlaysViewModel;

    /// <summary>
    /// Filters the table through IsOffered and stamps each descriptor with the category
    /// DeviceCategories assigns to that property id. The with expression changes a copy and leaves
    /// the property's own descriptor as it was.
    /// </summary>
    public IReadOnlyList<WebSocketPropertyDescriptor> GetSupportedProperties()
    {
        List<WebSocketPropertyDescriptor> descriptors = [];
        descriptors.AddRange(_properties.Values.Where(property => IsOffered(property.PropertyId)).Select(property =>
            property.GetDescriptor() with { CategoryId = DeviceCategories.OfProperty(DeviceClass, property.PropertyId) }
        ));

        return [.. descriptors];
    }

    /// <summary>
    /// Only isEnabled and contrast can be hidden, and only when the hardware view model reports the
    /// setting disabled. With no Obvoto view model the ?? true keeps them offered, and brightness
    /// is never gated. An id that is not in the table returns true here, so callers check for it
    /// separately.
    /// </summary>
    private bool IsOffered(string propertyId) => propertyId switch
    {
        "isEnabled" => ObvotoViewModel?.IsPowerSettingEnabled ?? true,
        "contrast" => ObvotoViewModel?.IsContrastSettingEnabled ?? true,
        _ => true
    };

    /// <summary>
    /// Each entry gets its API id, a localized display name and a getter. Writable entries also get
    /// a setter, which for most properties queues the view model change on the dispatcher, plus
    /// optional value info and shortcut labels. Value info is built by a lambda, so ranges and enum
    /// lists are read when asked for, not fixed here.
    /// </summary>
    private FrozenDictionary<string, IWebSocketProperty> CreateProperties()
    {
        Dictionary<string, IWebSocketProperty> properties = [];

        // A virtual prompter gets only isEnabled. A hardware prompter adds brightness and
        // contrast. Any other view model type gets none of the three.
        if (_viewModel is VirtualPrompterViewModel virtualPrompterViewModel)
        {
            properties["isEnabled"] = new WebSocketProperty<bool>(
                "isEnabled",
                _localization.Get("PrompterSettings_Power"),
                () => virtualPrompterViewModel.IsPoweredOn,
                value => _dispatcher.EnqueueAsync(() => virtualPrompterViewModel.IsPoweredOn = value),
                shortcutNames: PowerShortcutNames);
        }
        else if (ObvotoViewModel is { } obvotoViewModel)
        {
            properties["isEnabled"] = new WebSocketProperty<bool>(
                "isEnabled",
                _localization.Get("PrompterSettings_Power"),
                () => obvotoViewModel.IsPoweredOn,
                value => _dispatcher.EnqueueAsync(() => obvotoViewModel.IsPoweredOn = value),
                shortcutNames: PowerShortcutNames);
            // Minimum, Maximum and Step are read on each call, so a RangeValue the view model has
            // since replaced is described by its current bounds.
            properties["brightness"] = new WebSocketProperty<double>(
                "brightness",
                _localization.Get("PrompterSettings_Brightness"),
                () => obvotoViewModel.Brightness.Value,
                value => _dispatcher.EnqueueAsync(() => obvotoViewModel.Brightness.Value = value),
                getValueInfo: () => WebSocketValueInfo.Range(
                    obvotoViewModel.Brightness.Minimum,
                    obvotoViewModel.Brightness.Maximum,
                    obvotoViewModel.Brightness.Step,
                    unit: "%"));
            properties["contrast"] = new WebSocketProperty<double>(
                "contrast",
                _localization.Get("PrompterSettings_Contrast"),
                () => obvotoViewModel.Contrast.Value,
                value => _dispatcher.EnqueueAsync(() => obvotoViewModel.Contrast.Value = value),
                getValueInfo: () => WebSocketValueInfo.Range(
                    obvotoViewModel.Contrast.Minimum,
                    obvotoViewModel.Contrast.Maximum,
                    obvotoViewModel.Contrast.Step,
                    unit: "%"));
        }

        // The setter goes through ToggleScrollingAsync so that a request matching the current
        // state does nothing. IsPlaybackLocked is passed as an extra getter, and its changes raise
        // SupportedPropertiesChanged instead of a value event.
        properties["isScriptPlaying"] = new WebSocketProperty<bool>(
            "isScriptPlaying",
            _localization.Get("Device_Property_IsScriptPlaying"),
            () => ScriptMode.IsScrolling,
            value => _dispatcher.EnqueueAsync(async () => await ToggleScrollingAsync(value)),
            () => ScriptMode.IsPlaybackLocked,
            shortcutNames: new() { Toggle = _localization.Get("Prompter_Action_PlayPause") });
        properties["scrollSpeed"] = new WebSocketProperty<double>(
            "scrollSpeed",
            _localization.Get("Device_Property_ScrollSpeed"),
            () => ScriptMode.ScrollSpeed.Value,
            value => _dispatcher.EnqueueAsync(() => ScriptMode.ScrollSpeed.Value = value),
            getValueInfo: () => WebSocketValueInfo.Range(
                ScriptMode.ScrollSpeed.Minimum,
                ScriptMode.ScrollSpeed.Maximum,
                ScriptMode.ScrollSpeed.Step));
        // SetScrollingMode casts the incoming integer straight to ScrollingMode, so the numbers
        // offered here only mean what they say if they equal the enum's own values for those two
        // modes.
        properties["scrollingMode"] = new WebSocketProperty<int>(
            "scrollingMode",
            _localization.Get("ScrollMode_Setting_Title"),
            () => GetScrollingModeValue(),
            value => _dispatcher.EnqueueAsync(() => SetScrollingMode(value)),
            getValueInfo: () => WebSocketValueInfo.EnumValues(
                new WebSocketEnumValue(0, _localization.Get("ScrollingMode_Constant")),
                new WebSocketEnumValue(1, _localization.Get("ScrollingMode_VoiceSync"))));
        // Read and write both target the chat overlay while the content mode is Chat, and the
        // script overlays otherwise. That is why a content mode change also raises overlayType.
        properties["overlayType"] = new WebSocketProperty<int>(
            "overlayType",
            _localization.Get("Device_Property_OverlayType"),
            () => GetOverlayState(),
            value => _dispatcher.EnqueueAsync(() => SetOverlayType(value)),
            getValueInfo: () => WebSocketValueInfo.EnumValues(
                new WebSocketEnumValue(0, _localization.Get("Device_PropertyValue_OverlayType_None")),
                new WebSocketEnumValue(1, _localization.Get("Device_PropertyValue_OverlayType_ScriptAndChat"))),
            shortcutNames: new() { Next = _localization.Get("Prompter_Action_ToggleOverlay") });
        // Derived from the runtime type, which never changes for this device, so no handler raises
        // it.
        properties["isVirtualMode"] = new WebSocketProperty<bool>(
            "isVirtualMode",
            _localization.Get("Device_Property_IsVirtualMode"),
            () => _viewModel is VirtualPrompterViewModel);
        // API numbers come from ContentModeToApiValue (0 Display, 1 Chat, 2 Script) rather than
        // from the enum, and the offered list comes from the view model's ContentModes when asked
        // for. The Set shortcut labels are keyed by those same API numbers.
        properties["contentMode"] = new WebSocketProperty<int>(
            "contentMode",
            _localization.Get("Device_Property_ContentMode"),
            () => ContentModeToApiValue(_viewModel.ContentMode),
            value => _dispatcher.EnqueueAsync(() => SetContentMode(value)),
            getValueInfo: () => WebSocketValueInfo.EnumValues([.. _viewModel.ContentModes.Select(mode => new WebSocketEnumValue(ContentModeToApiValue(mode.Value), GetContentModeName(mode.Value)))]),
            shortcutNames: new()
            {
                Next = _localization.Get("Prompter_Action_ChangeContentMode"),
                Set = new Dictionary<int, string>
                {
                    [ContentModeToApiValue(PrompterContentMode.Display)] = _localization.Get("Prompter_Action_SetContentModeDisplay"),
                    [ContentModeToApiValue(PrompterContentMode.Chat)] = _localization.Get("Prompter_Action_SetContentModeChat"),
                    [ContentModeToApiValue(PrompterContentMode.Script)] = _localization.Get("Prompter_Action_SetContentModeScript")
                }
            });
        // Reports an empty string when no script is selected.
        properties["scriptName"] = new WebSocketProperty<string>(
            "scriptName",
            _localization.Get("Device_Property_ScriptName"),
            () => ScriptMode.ScriptSelectionViewModel.SelectedScriptEntry?.FriendlyName ?? string.Empty);
        properties["countdownSec"] = new WebSocketProperty<int>(
            "countdownSec",
            _localization.Get("ScrollMode_Setting_Countdown_Title"),
            () => ScriptMode.CountdownSeconds);
        // The advertised upper bound is the line count only when it is positive. For example, 120
        // lines gives Range(0, 120, null), and an empty or unknown script gives no upper bound.
        // Unlike the others, this setter is passed directly and is not queued on the dispatcher.
        properties["currentLine"] = new WebSocketProperty<int>(
            "currentLine",
            _localization.Get("Device_Property_CurrentLine"),
            () => ScriptMode.CurrentLine,
            SetCurrentLineAsync,
            getValueInfo: () => WebSocketValueInfo.Range(0, ScriptMode.ScriptLineCount > 0 ? ScriptMode.ScriptLineCount : null, null));
        properties["scriptLength"] = new WebSocketProperty<int>(
            "scriptLength",
            _localization.Get("Device_Property_ScriptLength"),
            () => ScriptMode.ScriptLength);
        // GetPropertyAsync refreshes progress on the dispatcher before this getter runs, and the
        // change handler reads it directly.
        properties["scriptProgress"] = new WebSocketProperty<int>(
            "scriptProgress",
            _localization.Get("Device_Property_ScriptProgress"),
            () => ScriptMode.ScriptProgressPercent,
            getValueInfo: () => WebSocketValueInfo.Range(0, 100, 1, "%"));
        properties["scriptElapsedSec"] = new WebSocketProperty<int>(
            "scriptElapsedSec",
            _localization.Get("Device_Property_ScriptElapsed"),
            () => ScriptMode.ScriptElapsedSeconds);
        properties["scriptRemainingSec"] = new WebSocketProperty<int>(
            "scriptRemainingSec",
            _localization.Get("Device_Property_ScriptRemaining"),
            () => ScriptMode.ScriptRemainingSeconds);
        // The numbers come from GetVoiceSyncStatusValue and must stay in step with the labels
        // listed here.
        properties["voiceSyncStatus"] = new WebSocketProperty<int>(
            "voiceSyncStatus",
            _localization.Get("Device_Property_VoiceSyncStatus"),
            GetVoiceSyncStatusValue,
            getValueInfo: () => WebSocketValueInfo.EnumValues(
                new WebSocketEnumValue(0, _localization.Get("Device_PropertyValue_VoiceSyncStatus_PermissionRequired")),
                new WebSocketEnumValue(1, _localization.Get("Device_PropertyValue_VoiceSyncStatus_SetupRequired")),
                new WebSocketEnumValue(2, _localization.Get("Device_PropertyValue_VoiceSyncStatus_Ready")),
                new WebSocketEnumValue(3, _localization.Get("Device_PropertyValue_VoiceSyncStatus_Error")),
                new WebSocketEnumValue(4, _localization.Get("Device_PropertyValue_VoiceSyncStatus_NotLoaded")),
                new WebSocketEnumValue(5, _localization.Get("Device_PropertyValue_VoiceSyncStatus_Loading"))));
        // An object-valued property. Reads produce an adapter snapshot of the connected chats, and
        // writes are applied by the adapter as a patch.
        properties["chat"] = new WebSocketObjectProperty(
            "chat",
            _localization.Get("Device_Property_Chat"),
            _chatAdapter.GetSnapshot,
            _chatAdapter.SetPatchAsync);

        // Frozen here, so later code only looks entries up and never adds any.
        return properties.ToFrozenDictionary();
    }

    /// <summary>
    /// Copies the frozen values into a new list, so callers get their own list of the fixed action
    /// set.
    /// </summary>
    public IReadOnlyList<DeviceAction> GetActions() => [.. _actions.Values.AsSpan()];

    private FrozenDictionary<string, DeviceAction> CreateActions() =>
        PrompterDeviceActionCatalog.GetDeviceActions(_viewModel, _localization).ToFrozenDictionary(action => action.ActionId);

    /// <summary>
    /// An unknown id and a currently hidden one throw the same NotSupportedException, so a disabled
    /// contrast looks exactly like a property that does not exist. No disposal check is made here,
    /// unlike in SetPropertyAsync.
    /// </summary>
    public async Task<JsonNode?> GetPropertyAsync(string propertyId)
    {
        if (!_properties.TryGetValue(propertyId, out IWebSocketProperty? property) || !IsOffered(propertyId))
        {
            throw new NotSupportedException($"Property '{propertyId}' is not supported on this prompter device.");
        }

        // Progress is recomputed on the dispatcher first so the returned percent is current. Every
        // other getter reads the view model on the calling thread.
        if (propertyId == "scriptProgress")
        {
            await _dispatcher.EnqueueAsync(ScriptMode.RefreshScriptProgressAsync);
        }

        return property.GetValue();
    }

    public async Task SetPropertyAsync(string propertyId, JsonNode? value)
    {
        // Disposal is checked before the lookup, so a disposed device reports disposal even for
        // ids it never supported.
        ObjectDisposedException.ThrowIf(_isDisposed, this);
        if (!_properties.TryGetValue(propertyId, out IWebSocketProperty? property) || !IsOffered(propertyId))
        {
            throw new NotSupportedException($"Property '{propertyId}' is not supported on this prompter device.");
        }

        // Converting the JSON value and running the setter (usually queued on the dispatcher) are
        // left to the property itself.
        await property.SetValueAsync(value);
    }

    /// <summary>
    /// No property here has a default, so both reset calls always throw.
    /// </summary>
    public Task ResetPropertyAsync(string propertyId) => throw new NotSupportedException($"Property '{propertyId}' has no default on this prompter device.");

    public Task ResetCategoryAsync(string categoryId) => throw new NotSupportedException($"Category '{categoryId}' has no defaults on this prompter device.");

    public async Task<JsonNode?> InvokeActionAsync(string actionId, JsonObject parameters)
    {
        ObjectDisposedException.ThrowIf(_isDisposed, this);
        // Actions do not go through IsOffered; every action in the table is always invocable.
        if (!_actions.TryGetValue(actionId, out DeviceAction? action))
        {
            throw new NotSupportedException($"Action '{actionId}' is not supported on this prompter device.");
        }

        // The action runs on the dispatcher, and its JSON result, or its exception, comes back
        // through the awaited task.
        return await _dispatcher.EnqueueAsync(() => action.InvokeAsync(parameters));
    }

    /// <summary>
    /// Events raised through the one-argument RaisePropertyChanged arrive on a thread-pool thread,
    /// not on the dispatcher.
    /// </summary>
    public event EventHandler<WebSocketPropertyChangedEventArgs>? PropertyChanged;

    public event EventHandler? SupportedPropertiesChanged;

    public event EventHandler? ActionsChanged;

    public event EventHandler? StatusChanged;

    /// <summary>
    /// Safe to call more than once. The flag is set before anything is detached, so chat collection
    /// handlers that fire during teardown return without rebuilding subscriptions.
    /// </summary>
    public void Dispose()
    {
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;
        _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
        _viewModel.ScriptMode.PropertyChanged -= OnScriptModePropertyChanged;
        _viewModel.ScriptMode.ScriptSelectionViewModel.PropertyChanged -= OnScriptSelectionPropertyChanged;
        _viewModel.ScriptMode.OverlaysViewModel.PropertyChanged -= OnOverlaysPropertyChanged;
        _viewModel.ScriptMode.VoiceSyncViewModel.PropertyChanged -= OnVoiceSyncPropertyChanged;
        _viewModel.ScriptMode.VoiceSyncViewModel.LoadModelCommand.PropertyChanged -= OnLoadModelCommandPropertyChanged;
        _viewModel.ChatMode.ChatAppearanceViewModel.PropertyChanged -= OnChatAppearanceChanged;
        // Passing null disposes the selected entry's observation and leaves none in place.
        ObserveSelectedScriptEntry(null);

        if (ObvotoViewModel is not null)
        {
            ObvotoViewModel.PropertyChanged -= OnObvotoViewModelPropertyChanged;
        }

        _selectedScriptEntryObservation?.Dispose();
        _selectedScriptEntryObservation = null;
        _valueObservation?.Dispose();
        _valueObservation = null;
        _chatObservation?.Dispose();
        _chatObservation = null;
    }

    /// <summary>
    /// Start and stop take different paths. Stopping reuses the toggle command, so the early return
    /// stops a stop request from restarting a script that is already stopped. For example, false
    /// while scrolling runs the toggle once, and false while stopped does nothing.
    /// </summary>
    private async Task ToggleScrollingAsync(bool shouldScroll)
    {
        if (shouldScroll == ScriptMode.IsScrolling)
        {
            return;
        }

        if (shouldScroll)
        {
            // Starting goes through the shared action catalog helper, so a WebSocket write starts
            // playback the same way the corresponding action does.
            await PrompterDeviceActionCatalog.StartPlaybackAsync(ScriptMode);
        }
        else
        {
            await ScriptMode.ToggleScrollCommand.ExecuteAsync(null);
        }
    }

    private void SetScrollingMode(int mode)
    {
        ScrollingMode targetMode = (ScrollingMode)mode;
        // Only modes the view model currently offers are accepted. A value that casts to a defined
        // enum member still throws if that mode is missing from ScrollingModes.
        EnumViewModel<ScrollingMode>? selectedMode = ScriptMode.ScrollingModes.FirstOrDefault(m => EnumViewModel<ScrollingMode>.ValueComparer(m, targetMode));
        if (selectedMode is null)
        {
            throw new ArgumentOutOfRangeException(nameof(mode), mode, "The requested scrolling mode is not supported.");
        }

        ScriptMode.SelectedScrollingMode = selectedMode;
    }

    /// <summary>
    /// With nothing selected, this reports Constant instead of failing.
    /// </summary>
    private int GetScrollingModeValue() => (int?)ScriptMode.SelectedScrollingMode?.Value ?? (int)ScrollingMode.Constant;

    /// <summary>
    /// Returns 1 when the overlay flag that belongs to the current content mode is on, and 0
    /// otherwise.
    /// </summary>
    private int GetOverlayState() => (_viewModel.ContentMode == PrompterContentMode.Chat ? _viewModel.ChatMode.ChatAppearanceViewModel.ShowOverlay : Overlays.IsEnabled) ? 1 : 0;

    /// <summary>
    /// Only 0 and 1 are accepted, and the content mode picks which flag is written, the same way
    /// GetOverlayState picks which one to read.
    /// </summary>
    private void SetOverlayType(int overlayType)
    {
        bool enabled;
        switch (overlayType)
        {
            case 0:
                enabled = false;
                break;
            case 1:
                enabled = true;
                break;
            default:
                throw new ArgumentOutOfRangeException(nameof(overlayType), overlayType, "The requested overlay type is not supported.");
        }

        if (_viewModel.ContentMode == PrompterContentMode.Chat)
        {
            _viewModel.ChatMode.ChatAppearanceViewModel.ShowOverlay = enabled;
        }
        else
        {
            Overlays.IsEnabled = enabled;
        }
    }

    private void SetContentMode(int mode)
    {
        // The range check matters because ApiValueToContentMode would otherwise turn an
        // out-of-range value such as 7 into Display without any error.
        if (mode < 0 || mode > 2)
        {
            throw new ArgumentOutOfRangeException(nameof(mode), mode, "The requested content mode is not supported.");
        }

        _viewModel.ContentMode = ApiValueToContentMode(mode);
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // A content mode change also changes which flag overlayType reads, so both properties
            // are re-sent.
            case nameof(BasePrompterViewModel.ContentMode):
                RaisePropertyChanged("contentMode");
                RaisePropertyChanged("overlayType");
                break;
            // The guard limits this case to a virtual prompter. A hardware prompter's power
            // changes are reported in OnObvotoViewModelPropertyChanged, which also listens on this
            // same object.
            case nameof(VirtualPrompterViewModel.IsPoweredOn) when _viewModel is VirtualPrompterViewModel:
                RaisePropertyChanged("isEnabled");
                break;
            case nameof(VirtualPrompterViewModel.IsOnboardingRequired) when _viewModel is VirtualPrompterViewModel:
                // Onboarding state is the only thing Status depends on, so this is the only place
                // StatusChanged is raised.
                StatusChanged?.Invoke(this, EventArgs.Empty);
                break;
        }
    }

    private void OnScriptModePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(ScriptModeViewModel.IsScrolling):
                RaisePropertyChanged("isScriptPlaying");
                break;
            // The lock is passed to the isScriptPlaying property, so its change is announced as a
            // change in supported properties, not in a value.
            case nameof(ScriptModeViewModel.IsPlaybackLocked):
                SupportedPropertiesChanged?.Invoke(this, EventArgs.Empty);
                break;
            case nameof(ScriptModeViewModel.SelectedScrollingMode):
                RaisePropertyChanged("scrollingMode");
                break;
            case nameof(ScriptModeViewModel.ScrollSpeed):
                // The ScrollSpeed instance itself was replaced, so the new one is subscribed
                // before the value event. Otherwise later slider moves would go unreported.
                ObserveRangeValues();
                RaisePropertyChanged("scrollSpeed");
                break;
            case nameof(ScriptModeViewModel.CountdownSeconds):
                RaisePropertyChanged("countdownSec");
                break;
            case nameof(ScriptModeViewModel.CurrentLine):
                RaisePropertyChanged("currentLine");
                break;
            case nameof(ScriptModeViewModel.ScriptLength):
                RaisePropertyChanged("scriptLength");
                break;
            case nameof(ScriptModeViewModel.ScriptProgressPercent):
                // Passes the value read directly instead of going through GetPropertyAsync, which
                // would first queue RefreshScriptProgressAsync on the dispatcher.
                RaisePropertyChanged("scriptProgress", _properties["scriptProgress"].GetValue());
                break;
            case nameof(ScriptModeViewModel.ScriptElapsedSeconds):
                RaisePropertyChanged("scriptElapsedSec");
                break;
            case nameof(ScriptModeViewModel.ScriptRemainingSeconds):
                RaisePropertyChanged("scriptRemainingSec");
                break;
        }
    }

    private void OnScriptSelectionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(ScriptSelectionViewModel.SelectedScriptEntry))
        {
            return;
        }

        // Moves the rename subscription to the new entry before announcing the name, so every
        // later FriendlyName change is tied to the current selection.
        ObserveSelectedScriptEntry(ScriptMode.ScriptSelectionViewModel.SelectedScriptEntry);
        RaisePropertyChanged("scriptName");
    }

    /// <summary>
    /// For example, selecting A and then B disposes A's subscription, so renaming A later no longer
    /// raises scriptName. Selecting B again is a no-op, and null only clears.
    /// </summary>
    private void ObserveSelectedScriptEntry(ScriptEntryViewModel? scriptEntry)
    {
        if (ReferenceEquals(_selectedScriptEntryObservation?.Target, scriptEntry))
        {
            return;
        }

        _selectedScriptEntryObservation?.Dispose();
        _selectedScriptEntryObservation = null;
        if (scriptEntry is null)
        {
            return;
        }

        _selectedScriptEntryObservation = new ObservationContext<ScriptEntryViewModel>(scriptEntry)
            .Add(OnScriptEntryPropertyChanged,
                 handler => scriptEntry.PropertyChanged += handler,
                 handler => scriptEntry.PropertyChanged -= handler);
        _selectedScriptEntryObservation.SubscribeAll();
    }

    private void OnScriptEntryPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The entry's display name is the only thing scriptName reads from it.
        if (e.PropertyName == nameof(ScriptEntryViewModel.FriendlyName))
        {
            RaisePropertyChanged("scriptName");
        }
    }

    private void OnOverlaysPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Script overlays feed overlayType only outside Chat mode, but the event is raised
        // whichever mode is active and carries the freshly read value.
        if (e.PropertyName == nameof(OverlaysViewModel.IsEnabled))
        {
            RaisePropertyChanged("overlayType");
        }
    }

    private void OnChatAppearanceChanged(object? sender, PropertyChangedEventArgs e)
    {
        // The chat overlay flag is the other source GetOverlayState chooses from.
        if (e.PropertyName == nameof(ChatAppearanceViewModel.ShowOverlay))
        {
            RaisePropertyChanged("overlayType");
        }
    }

    private void OnObvotoViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            // For a hardware prompter, power changes are reported here; OnViewModelPropertyChanged
            // skips them.
            case nameof(ObvotoPrompterViewModel.IsPoweredOn):
                RaisePropertyChanged("isEnabled");
                break;
            case nameof(ObvotoPrompterViewModel.Brightness):
                // Brightness and Contrast announce a new RangeValue instance, so observation is
                // rebuilt before the value is raised.
                ObserveRangeValues();
                RaisePropertyChanged("brightness");
                break;
            case nameof(ObvotoPrompterViewModel.Contrast):
                ObserveRangeValues();
                RaisePropertyChanged("contrast");
                break;
            // These flags change what IsOffered returns, so clients are told to fetch the property
            // list again.
            case nameof(ObvotoPrompterViewModel.IsPowerSettingEnabled):
            case nameof(ObvotoPrompterViewModel.IsContrastSettingEnabled):
                SupportedPropertiesChanged?.Invoke(this, EventArgs.Empty);
                break;
        }
    }

    private void ObserveRangeValues()
    {
        // A replaced range value is observed instead of the old one.
        _valueObservation?.Dispose();
        // Each instance is captured in a local, so the remove lambda detaches from the same object
        // it was attached to, even after the view model has swapped in a new one.
        var scrollSpeed = ScriptMode.ScrollSpeed;
        ObservationContext<BasePrompterViewModel> observation = new ObservationContext<BasePrompterViewModel>(_viewModel)
            .Add(OnScrollSpeedPropertyChanged,
                 handler => scrollSpeed.PropertyChanged += handler,
                 handler => scrollSpeed.PropertyChanged -= handler);

        // Brightness and contrast exist only on hardware; a virtual prompter watches scroll speed
        // alone.
        if (ObvotoViewModel is { } obvotoViewModel)
        {
            var brightness = obvotoViewModel.Brightness;
            var contrast = obvotoViewModel.Contrast;
            observation.Add(OnBrightnessPropertyChanged,
                            handler => brightness.PropertyChanged += handler,
                            handler => brightness.PropertyChanged -= handler);
            observation.Add(OnContrastPropertyChanged,
                            handler => contrast.PropertyChanged += handler,
                            handler => contrast.PropertyChanged -= handler);
        }

        observation.SubscribeAll();
        _valueObservation = observation;
    }

    private void OnScrollSpeedPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only Value changes are announced; changes to Minimum, Maximum or Step raise no event.
        if (e.PropertyName == nameof(RangeValue<double>.Value))
        {
            RaisePropertyChanged("scrollSpeed");
        }
    }

    private void OnBrightnessPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(RangeValue<double>.Value))
        {
            RaisePropertyChanged("brightness");
        }
    }

    private void OnContrastPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(RangeValue<double>.Value))
        {
            RaisePropertyChanged("contrast");
        }
    }

    private void OnVoiceSyncPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Two of the three inputs to GetVoiceSyncStatusValue come from here. The third, the load
        // command's IsRunning, is watched by OnLoadModelCommandPropertyChanged.
        if (e.PropertyName is nameof(VoiceSyncViewModel.SetupState) or nameof(VoiceSyncViewModel.IsModelLoaded))
        {
            RaisePropertyChanged("voiceSyncStatus");
        }
    }

    private void OnLoadModelCommandPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAsyncRelayCommand.IsRunning))
        {
            RaisePropertyChanged("voiceSyncStatus");
        }
    }

    private void OnConnectedChatsChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // The collection can still raise after Dispose, and rebuilding then would put back
        // subscriptions that nothing would release.
        if (_isDisposed)
        {
            return;
        }

        // Connections may have been added or removed, so the whole chat observation is rebuilt to
        // cover exactly the current set.
        RewireChatConnections();
        RaisePropertyChanged("chat");
    }

    /// <summary>
    /// The previous observation is disposed first, so handlers are not attached twice to
    /// connections that survive the rebuild. The rebuild walks every connection and every
    /// broadcast, so its cost grows with the whole tree on each collection change.
    /// </summary>
    private void RewireChatConnections()
    {
        _chatObservation?.Dispose();
        // The collection is captured in a local, so the remove lambda detaches from the same
        // collection instance it was attached to.
        ObservableCollection<ChatConnectionViewModel> connections = _viewModel.ChatMode.ChatSettingsViewModel.ConnectedChats;
        ObservationContext<BasePrompterViewModel> observation = new ObservationContext<BasePrompterViewModel>(_viewModel)
            .Add(OnConnectedChatsChanged,
                 handler => connections.CollectionChanged += handler,
                 handler => connections.CollectionChanged -= handler);

        foreach (ChatConnectionViewModel connection in connections)
        {
            observation.Add(OnChatConnectionPropertyChanged,
                            handler => connection.PropertyChanged += handler,
                            handler => connection.PropertyChanged -= handler);
            observation.Add(OnChatBroadcastsChanged,
                            handler => connection.Broadcasts.CollectionChanged += handler,
                            handler => connection.Broadcasts.CollectionChanged -= handler);

            // Each broadcast variable is scoped to its own iteration, so every handler pair refers
            // to its own broadcast.
            foreach (ChatBroadcastViewModel broadcast in connection.Broadcasts)
            {
                observation.Add(OnChatBroadcastPropertyChanged,
                                handler => broadcast.PropertyChanged += handler,
                                handler => broadcast.PropertyChanged -= handler);
            }
        }

        observation.SubscribeAll();
        _chatObservation = observation;
    }

    private void OnChatConnectionPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Connection properties other than these four do not raise a chat event.
        if (e.PropertyName is nameof(ChatConnectionViewModel.DisplayName)
            or nameof(ChatConnectionViewModel.IsLive)
            or nameof(ChatConnectionViewModel.ViewerCount)
            or nameof(ChatConnectionViewModel.IsEnabled))
        {
            RaisePropertyChanged("chat");
        }
    }

    private void OnChatBroadcastsChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (_isDisposed)
        {
            return;
        }

        // A new broadcast has no subscription yet, so the tree is rebuilt before the chat snapshot
        // is re-sent.
        RewireChatConnections();
        RaisePropertyChanged("chat");
    }

    private void OnChatBroadcastPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Broadcast properties other than these three do not raise a chat event.
        if (e.PropertyName is nameof(ChatBroadcastViewModel.Title)
            or nameof(ChatBroadcastViewModel.ViewerCount)
            or nameof(ChatBroadcastViewModel.IsEnabled))
        {
            RaisePropertyChanged("chat");
        }
    }

    /// <summary>
    /// 0 means reset to the start. A positive value must not exceed the loaded line count, and an
    /// unknown count (null) rejects every positive value. The move is made as a relative jump from
    /// the current line.
    /// </summary>
    private async Task SetCurrentLineAsync(int value)
    {
        if (value < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(value), value, "currentLine must be greater than or equal to 0.");
        }

        if (value == 0)
        {
            await _viewModel.ResetScriptPositionAsync();
            return;
        }

        int? lineCount = await _viewModel.GetScriptLineCountAsync();
        if (lineCount is not int knownLineCount || value > knownLineCount)
        {
            throw new ArgumentOutOfRangeException(nameof(value), value, "currentLine must identify a line in the loaded script.");
        }

        int currentLine = ScriptMode.CurrentLine == 0 ? 1 : ScriptMode.CurrentLine;
        await _viewModel.JumpByLinesAsync(value - currentLine);
    }

    /// <summary>
    /// An enum value outside these three reports 2, which matches the Script label
    /// GetContentModeName gives it.
    /// </summary>
    private static int ContentModeToApiValue(PrompterContentMode mode) => mode switch
    {
        PrompterContentMode.Display => 0,
        PrompterContentMode.Chat => 1,
        PrompterContentMode.Script => 2,
        _ => 2
    };

    /// <summary>
    /// Any mode other than Display or Chat gets the Script label, in step with
    /// ContentModeToApiValue's fallback.
    /// </summary>
    private string GetContentModeName(PrompterContentMode mode) => _localization.Get(mode switch
    {
        PrompterContentMode.Display => "PrompterContentMode_Display",
        PrompterContentMode.Chat => "PrompterContentMode_Chat",
        _ => "PrompterContentMode_Script"
    });

    /// <summary>
    /// The fallback to Display cannot be reached from SetContentMode, which rejects values outside
    /// 0 to 2 first.
    /// </summary>
    private static PrompterContentMode ApiValueToContentMode(int value) => value switch
    {
        0 => PrompterContentMode.Display,
        1 => PrompterContentMode.Chat,
        2 => PrompterContentMode.Script,
        _ => PrompterContentMode.Display
    };

    private int GetVoiceSyncStatusValue()
    {
        // The numbers returned here are the ones advertised in the voiceSyncStatus enum list.
        VoiceSyncViewModel voiceSync = ScriptMode.VoiceSyncViewModel;
        // Order matters within Installed: a loaded model reports 2 even while the load command is
        // still marked running. Only an unloaded model reports 5 while loading, and 4 once idle.
        // States not listed fall back to 1.
        return voiceSync.SetupState switch
        {
            VoiceSyncSetupState.Permission => 0,
            VoiceSyncSetupState.Setup => 1,
            VoiceSyncSetupState.Installed when voiceSync.IsModelLoaded => 2,
            VoiceSyncSetupState.Installed when voiceSync.LoadModelCommand.IsRunning => 5,
            VoiceSyncSetupState.Installed => 4,
            VoiceSyncSetupState.Error => 3,
            _ => 1
        };
    }

    /// <summary>
    /// Reads the value through GetPropertyAsync and raises the event from a thread-pool
    /// continuation, without waiting. A read that fails, for example a property IsOffered currently
    /// hides, raises nothing.
    /// </summary>
    private void RaisePropertyChanged(string propertyId) =>
        GetPropertyAsync(propertyId).ContinueWith(
            t =>
            {
                if (!t.IsFaulted)
                {
                    PropertyChanged?.Invoke(this, new WebSocketPropertyChangedEventArgs { PropertyId = propertyId, Value = t.Result });
                }
            },
            TaskScheduler.Default);

    /// <summary>
    /// Raises at once on the caller's thread with the value given, and reads nothing.
    /// </summary>
    private void RaisePropertyChanged(string propertyId, JsonNode? value) =>
        PropertyChanged?.Invoke(this, new WebSocketPropertyChangedEventArgs { PropertyId = propertyId, Value = value });
}
