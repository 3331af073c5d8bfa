/*
 * Declares the shared contracts, string identifiers and enums that the studio's device, preview,
 * statistics, tracking and WebSocket layers pass between each other. The file holds no logic.
 * Native device events enter through INativeEventDispatcher, and prompter events reach
 * IPrompterEventHandler instances registered with IPrompterEventDispatcher. Device surfaces expose
 * categories, actions and JSON-valued properties that are named by the constant classes here.
 * Because those constants are `const`, their strings are copied into every assembly that
 * references them at compile time, so changing a value requires rebuilding the callers too.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvoto.Studio.Common.Services
{
    /// <summary>
    /// Receives raw events from the native device layer, with one entry point per device kind. Each
    /// entry point takes its own handle type, and capture events use the generic
    /// EGAVDS_DEVICE_HANDLE.
    /// </summary>
    public interface INativeEventDispatcher
    {
        void DispatchPrompterEvent(Obvoto.EGAVDeviceSupport.PROMPTER_DEVICE_HANDLE handle, Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_TYPE eventType, Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_DATA data);
        void DispatchCameraEvent(Obvoto.EGAVDeviceSupport.CAMERA_DEVICE_HANDLE handle, Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_TYPE eventType, Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_DATA data);
        /// <summary>
        /// Unlike the other three methods, this one carries a CAMERA_UVC_PROPERTY_ID instead of
        /// EGAVDS_EVENT_DATA, so a property change arrives as an id with no value attached.
        /// </summary>
        void DispatchCameraPropertyChanged(Obvoto.EGAVDeviceSupport.CAMERA_DEVICE_HANDLE handle, Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_TYPE eventType, Obvoto.EGAVDeviceSupport.CAMERA_UVC_PROPERTY_ID propertyId);
        void DispatchCaptureEvent(Obvoto.EGAVDeviceSupport.EGAVDS_DEVICE_HANDLE handle, Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_TYPE eventType, Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_DATA data);
    }

    /// <summary>
    /// The register and unregister calls take the same handler reference, so a caller has to keep
    /// the instance it registered in order to remove it later.
    /// </summary>
    public interface IPrompterEventDispatcher
    {
        void RegisterPrompterHandler(IPrompterEventHandler handler);
        void UnregisterPrompterHandler(IPrompterEventHandler handler);
    }

    public interface IPrompterEventHandler
    {
        /// <summary>
        /// Takes exactly the parameters of INativeEventDispatcher.DispatchPrompterEvent, so a
        /// dispatcher can hand each prompter event on to its handlers unchanged.
        /// </summary>
        void OnPrompterEvent(Obvoto.EGAVDeviceSupport.PROMPTER_DEVICE_HANDLE handle, Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_TYPE eventType, Obvoto.EGAVDeviceSupport.EGAVDS_EVENT_DATA data);
    }

    /// <summary>
    /// NotSupported is the first member and therefore the default value of an uninitialized field
    /// of this type.
    /// </summary>
    public enum UvcOptionListSupport
    {
        NotSupported,
        Supported,
    }
}

namespace Obvoto.Studio.Common.Services.Devices
{
    /// <summary>
    /// Ids passed as actionId to IDeviceControlSurface.InvokeActionAsync. The parameter is a plain
    /// string, so any other text compiles as well.
    /// </summary>
    public static class DeviceActionIds
    {
        public const string JumpToStart = "jumpToStart";
        public const string JumpByLines = "jumpByLines";
        public const string GlideByLines = "glideByLines";
        public const string JumpToNextParagraph = "jumpToNextParagraph";
        public const string JumpToPreviousParagraph = "jumpToPreviousParagraph";
        public const string TakeSnapshot = "takeSnapshot";
        public const string OpenStorageLocation = "openStorageLocation";
        public const string TriggerAutofocus = "triggerAutofocus";
    }

    /// <summary>
    /// Category keys are camelCase strings. "focus" and "antiFlicker" also appear in
    /// CameraPropertyIds, and "contentMode" also appears in PrompterPropertyIds, so a bare string
    /// does not show which table it came from.
    /// </summary>
    public static class DeviceCategoryIds
    {
        public const string Framing = "framing";
        public const string Exposure = "exposure";
        public const string Focus = "focus";
        public const string Color = "color";
        public const string Picture = "picture";
        public const string Detail = "detail";
        public const string AntiFlicker = "antiFlicker";
        public const string Format = "format";
        public const string Recording = "recording";
        public const string Preview = "preview";
        public const string Signal = "signal";
        public const string ContentMode = "contentMode";
        public const string Scripts = "scripts";
        public const string Scrolling = "scrolling";
        public const string Overlays = "overlays";
        public const string Channels = "channels";
        public const string DeviceInfo = "deviceInfo";
    }

    /// <summary>
    /// There are three device class strings here. Enumeration.DeviceCategory is a separate enum
    /// that also has Audio, so the two sets do not map one to one.
    /// </summary>
    public static class DeviceClasses
    {
        public const string Prompter = "prompter";
        public const string Capture = "capture";
        public const string Camera = "camera";
    }

    /// <summary>
    /// Ready is the first member and so the default value. Reordering the members would change the
    /// numbers behind any value that was stored or cast to int.
    /// </summary>
    public enum DeviceStatus
    {
        Ready,
        Initializing,
        PermissionRequired,
        SetupRequired,
        Error,
    }

    /// <summary>
    /// Describes one controllable device: its identity, its status, its grouped settings and its
    /// invokable actions. Listeners learn of changes through ActionsChanged and StatusChanged
    /// rather than by polling.
    /// </summary>
    public interface IDeviceControlSurface : System.IDisposable
    {
        /// <summary>
        /// This is typed as string, so nothing here limits it to the three values in DeviceClasses.
        /// </summary>
        string DeviceClass { get; }
        string DeviceId { get; }
        string DeviceType { get; }
        string Name { get; }
        System.Uri ImageUri { get; }
        DeviceStatus Status { get; }
        System.Collections.Generic.IReadOnlyList<DeviceControlCategory> Categories { get; }
        /// <summary>
        /// This is a method, unlike the Categories property, and ActionsChanged signals when a new
        /// call may give a different list.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<DeviceAction> GetActions();
        /// <summary>
        /// Parameters and results are untyped JSON, so each action id defines its own expected
        /// shape, and a mismatch only shows up when the action runs.
        /// </summary>
        System.Threading.Tasks.Task<System.Text.Json.Nodes.JsonNode> InvokeActionAsync(string actionId, System.Text.Json.Nodes.JsonObject parameters);
        event System.EventHandler ActionsChanged;
        event System.EventHandler StatusChanged;
    }

    /// <summary>
    /// Groups the surfaces of one device class. SurfacesChanged carries no data, and
    /// SurfacePermanentlyRemoved carries DeviceRemovedEventArgs, which keeps a permanent removal
    /// distinct from an ordinary change to the list.
    /// </summary>
    public interface IDeviceControlSurfaceProvider
    {
        string DeviceClass { get; }
        System.Collections.Generic.IReadOnlyList<IDeviceControlSurface> GetSurfaces();
        event System.EventHandler SurfacesChanged;
        event System.EventHandler<DeviceRemovedEventArgs> SurfacePermanentlyRemoved;
    }
    
    public interface IVirtualPrompterCreator
    {
        System.Threading.Tasks.Task CreateVirtualPrompterAsync();

        System.Threading.Tasks.Task ShowVirtualPrompterAsync();
    }
    
    /// <summary>
    /// One method records a serial number and returns nothing, and the other takes no input and
    /// returns a string. Any id that TryReclaimDisconnectedId gives back must therefore come from
    /// state the implementation keeps between the two calls.
    /// </summary>
    public interface IVirtualPrompterReconnectService
    {
        void OnVirtualPrompterDisconnected(string serialNumber);
        string TryReclaimDisconnectedId();
    }
}

namespace Obvoto.Studio.Common.Services.Devices.PreviewToPrompter
{
    /// <summary>
    /// Routes one camera's preview onto one prompter. Selected ids are the only settable ones.
    /// Effective and Active ids are read-only, and they expose what is chosen and what is running
    /// as separate values.
    /// </summary>
    public interface IPreviewToPrompterService : System.ComponentModel.INotifyPropertyChanged
    {
        System.Collections.ObjectModel.ReadOnlyObservableCollection<PreviewToPrompterEndpoint> Cameras { get; }
        System.Collections.ObjectModel.ReadOnlyObservableCollection<PreviewToPrompterEndpoint> Prompters { get; }
        
        string SelectedCameraId { get; set; }
        string SelectedPrompterId { get; set; }

        /// <summary>
        /// Read-only counterparts of the Selected ids. The setters exist only on the Selected pair,
        /// so callers change the effective target through those.
        /// </summary>
        string EffectiveCameraId { get; }
        string EffectivePrompterId { get; }
        bool IsActive { get; }

        /// <summary>
        /// Changes to this and the other properties can be raised through INotifyPropertyChanged,
        /// while StateChanged is a second event with no property name.
        /// </summary>
        bool IsBusy { get; }
        
        string ActiveCameraId { get; }
        bool IsActiveFor(string cameraId);
        
        string ActivePrompterId { get; }

        bool IsActiveOn(string prompterId);
        /// <summary>
        /// prompterId defaults to null, so a call with only a camera id is legal. The result is a
        /// single blocker, with None meaning nothing blocks.
        /// </summary>
        PreviewToPrompterBlocker GetBlocker(string cameraId, string prompterId = null);
        PreviewToPrompterBlocker GetBlockerOnPrompter(string prompterId);
        PreviewToPrompterBlocker GetBlockerForCamera(string cameraId);
        /// <summary>
        /// Returns bool, while ToggleAsync and StopAsync return a plain Task, so only the start
        /// variants report success to the caller.
        /// </summary>
        System.Threading.Tasks.Task<bool> StartAsync(string cameraId, string prompterId);
        
        System.Threading.Tasks.Task<bool> StartOnPrompterAsync(string prompterId);
        System.Threading.Tasks.Task StopAsync();
        System.Threading.Tasks.Task ToggleAsync(string cameraId, string prompterId = null);
        
        System.Threading.Tasks.Task ToggleOnPrompterAsync(string prompterId);
        
        System.Threading.Tasks.Task<bool> StartCameraAsync(string cameraId);
        
        System.Threading.Tasks.Task RetargetAsync();
        event System.EventHandler StateChanged;
    }

    /// <summary>
    /// A prompter display that can host the preview. AcquireSurface hands out a WinUI
    /// SwapChainPanel, and ReleaseSurface takes no argument, so acquire and release work as a pair
    /// on the one surface the object owns.
    /// </summary>
    public interface IPrompterPreviewSurface
    {
        string Id { get; }
        string Name { get; }
        
        bool IsAvailable { get; }
        
        Microsoft.UI.Xaml.Controls.SwapChainPanel AcquireSurface();
        void ReleaseSurface();
        
        void NotifySwapChainAttached();
        
        /// <summary>
        /// Width and height are unsigned, so negative sizes cannot be passed. Zero is still
        /// representable.
        /// </summary>
        void SetVideoSize(uint width, uint height);
        event System.EventHandler SurfaceInvalidated;
        event System.EventHandler AvailabilityChanged;
        event System.EventHandler SurfaceMetricsChanged;
    }

    public interface IPrompterPreviewSurfaceRegistry
    {
        System.Collections.Generic.IReadOnlyList<IPrompterPreviewSurface> Surfaces { get; }
        event System.EventHandler SurfacesChanged;
    }

    /// <summary>
    /// None is the first member and so the default value. A blocker that was never assigned
    /// therefore reads as "nothing blocks".
    /// </summary>
    public enum PreviewToPrompterBlocker
    {
        None,
        NoCamera,
        NoPrompter,
        CameraInUse,
        CameraUnavailable,
        NoPreview,
        PrompterUnavailable,
    }
}

namespace Obvoto.Studio.Common.Services.Entitlements
{
    /// <summary>
    /// Unlike the camelCase ids elsewhere, this feature id uses a dotted lowercase form.
    /// </summary>
    public static class FeatureIds
    {
        public const string VirtualPrompter = "prompter.virtual";
    }

    /// <summary>
    /// Marketplace-style sign-in only; does not expose entitlement state.
    /// </summary>
    public interface IMarketplaceSignIn
    {
        bool IsLoggedIn { get; }
        System.Threading.Tasks.Task SignInAsync();
        /// <summary>
        /// This is a separate entry point from SignInAsync and sits next to IsLoggedIn, so callers
        /// choose between a first sign-in and a repeat one.
        /// </summary>
        System.Threading.Tasks.Task SignInAgainAsync();
    }
}

namespace Obvoto.Studio.Common.Services.Enumeration
{
    /// <summary>
    /// Used as the optional filter in IDeviceRegistry.GetDevices and in IDeviceSource.Categories.
    /// Audio exists here but has no counterpart in DeviceClasses.
    /// </summary>
    public enum DeviceCategory
    {
        Capture,
        Audio,
        Prompter,
        Camera
    }

    /// <summary>
    /// Aggregates device information from all registered device sources.
    /// </summary>
    public interface IDeviceRegistry
    {
        /// <summary>Fires when any source discovers a new device.</summary>
        event EventHandler<DeviceDescriptor> DeviceAdded;

        /// <summary>Fires when any source reports a device going away.</summary>
        event EventHandler<DeviceDescriptor> DeviceRemoved;

        /// <summary>Fires when properties of an existing device change.</summary>
        event EventHandler<DeviceDescriptor> DeviceChanged;

        /// <summary>
        /// Fires when a source's status changes.
        /// </summary>
        event EventHandler<DeviceWatcherServiceStatus> StatusChanged;

        /// <summary>Aggregate status across all sources.</summary>
        DeviceWatcherServiceStatus Status { get; }

        /// <summary>
        /// Snapshot of all devices across all sources, optionally filtered
        /// by <paramref name="category"/>.
        /// </summary>
        IReadOnlyList<DeviceDescriptor> GetDevices(DeviceCategory? category = null);

        /// <summary>
        /// Starts all registered sources and begins watching for device changes.
        /// </summary>
        Task InitializeAsync();

        /// <summary>
        /// Stops all sources.
        /// </summary>
        Task ShutdownAsync();
    }

    /// <summary>
    /// Contract implemented by each device source.  Declares which categories
    /// the source handles and exposes the per-device discovery state.
    /// </summary>
    public interface IDeviceSource
    {
        /// <summary>
        /// The device categories this source can produce.
        /// </summary>
        DeviceCategory[] Categories { get; }

        /// <summary>
        /// Current lifecycle status.
        /// </summary>
        DeviceWatcherServiceStatus Status { get; }

        /// <summary>
        /// Snapshot of currently-known devices on this source.
        /// </summary>
        IReadOnlyList<DeviceDescriptor> Devices { get; }

        /// <summary>Raised when a new device arrives.</summary>
        event EventHandler<DeviceDescriptor> DeviceAdded;

        /// <summary>Raised when a device disappears from the system.</summary>
        event EventHandler<DeviceDescriptor> DeviceRemoved;

        /// <summary>
        /// Raised when an existing device's properties change.
        /// </summary>
        event EventHandler<DeviceDescriptor> DeviceChanged;

        /// <summary>
        /// Raised when the source's lifecycle status changes.
        /// </summary>
        event EventHandler<DeviceWatcherServiceStatus> StatusChanged;

        /// <summary>
        /// Begins device enumeration and starts watching for device
        /// arrival/removal.
        /// </summary>
        Task StartAsync();

        /// <summary>
        /// Stops the watcher.
        /// </summary>
        Task StopAsync();
    }
}

namespace Obvoto.Studio.Common.Services.Statistics
{
    /// <summary>
    /// A single method with no arguments and no result. Each call just counts one open.
    /// </summary>
    public interface IOpenYearlyActivity
    {
        void CountOpenActivity();
    }

    /// <summary>
    /// Returned by IYearlyStatisticsRecorder.StartPreviewStretch. Because it is IDisposable, the
    /// caller that receives it owns its disposal.
    /// </summary>
    public interface IPreviewStretch : System.IDisposable
    {
        /// <summary>
        /// The source is nullable, so a call can report the signal state without naming a
        /// CaptureSource.
        /// </summary>
        void SetSignal(bool hasSignal, System.Nullable<Obvoto.Studio.Common.Services.Statistics.CaptureSource> source);
    }

    public interface ISystemSuspendAware
    {
        void SystemSuspendChanged(bool isSuspended);
    }

    /// <summary>
    /// Extends ISystemSuspendAware, so every recorder also receives SystemSuspendChanged in
    /// addition to the app, device, preview, prompting and control notifications below.
    /// </summary>
    public interface IYearlyStatisticsRecorder : ISystemSuspendAware
    {
        void AppStarted(bool isAutostart);
        void MainWindowActivationChanged(bool isActive);
        void SessionLockChanged(bool isLocked);
        void DeviceConnected(StatisticsDevice device);
        /// <summary>
        /// Connect and firmware calls take a full StatisticsDevice, while disconnect takes only a
        /// DeviceModelKey, so a disconnect cannot rely on details that are passed only on connect.
        /// </summary>
        void DeviceDisconnected(DeviceModelKey device);
        void FirmwareUpdated(StatisticsDevice device);
        void StreamDeckConnectionChanged(bool isConnected);
        void RecordingEnded(RecordingStatistics recording);
        void ScreenshotTaken();

        IPreviewStretch StartPreviewStretch(StatisticsDevice device);
        
        void CameraSettingChanged(string settingId);
        void CameraPresetRecalled(string preset);
        void CameraPresetSaved();
        void CameraSettingsSavedToCamera();
        void PromptingRunEnded(PromptingRunStatistics run);
        /// <summary>
        /// The argument is a word count, so one call can advance by several words at once.
        /// </summary>
        void CurrentWordAdvanced(int words);
        void ScriptAdded(ScriptAddition addition);
        void ChatMessageShown();
        
        /// <summary>
        /// deviceClass and actionId are plain strings, so nothing here ties them to the constants
        /// in DeviceClasses or DeviceActionIds.
        /// </summary>
        void ControlActionTriggered(StatisticsControlSource source, string deviceClass, string actionId, bool isAdjustment);
        void Start();
        /// <summary>
        /// Save returns nothing, while SaveAndFlush takes a timeout and returns bool, so only the
        /// latter tells the caller whether it completed in time.
        /// </summary>
        void Save();
        
        bool SaveAndFlush(System.TimeSpan timeout);
    }

    public enum ScriptAddition
    {
        Created,
        Imported,
        Linked,
    }

    public enum StatisticsControlSource
    {
        StreamDeck,
        Shortcut,
    }

    public enum StatisticsDeviceKind
    {
        CaptureCard,
        Camera,
        ObvotoPrompter,
    }

    /// <summary>
    /// Internal, so it is visible only inside this assembly and stays out of the public statistics
    /// contract.
    /// </summary>
    internal enum YearFileState
    {
        New,
        Loaded,
        Replaced,
        ReadOnly,
        Unreadable,
    }
}

namespace Obvoto.Studio.Common.Services.Tracking
{
    public interface IUsageSummarySource
    {
        /// <summary>
        /// The event tracker is passed in on each call rather than held by the source, so the
        /// caller chooses which tracker receives the summary.
        /// </summary>
        void SendSummary(IEventTrackerService eventTracker);
    }

    public interface IUsageTotals
    {
        bool IsEmpty { get; }
    }
}

namespace Obvoto.Studio.Common.Services.WebSocket.Devices
{
    /// <summary>
    /// Camera property keys used as propertyId in the WebSocket device calls. Values travel as
    /// JsonNode, so no type here enforces a range or a unit.
    /// </summary>
    public static class CameraPropertyIds
    {
        public const string Brightness = "brightness";
        public const string Contrast = "contrast";
        public const string Saturation = "saturation";
        public const string Sharpness = "sharpness";
        public const string Iso = "iso";
        public const string WhiteBalance = "whiteBalance";
        public const string ShutterSpeed = "shutterSpeed";
        public const string Focus = "focus";
        public const string Zoom = "zoom";
        public const string Pan = "pan";
        public const string Tilt = "tilt";
        public const string AutoExposure = "autoExposure";
        public const string AutoWhiteBalance = "autoWhiteBalance";
        public const string AutoFocus = "autoFocus";
        public const string Vibrancy = "vibrancy";
        public const string Tint = "tint";
        public const string AutoExposureLock = "autoExposureLock";
        public const string ExposureMetering = "exposureMetering";
        public const string ExposureCompensation = "exposureCompensation";
        public const string AutoWhiteBalanceLock = "autoWhiteBalanceLock";
        public const string AutoFocusLock = "autoFocusLock";
        public const string FocusMetering = "focusMetering";
        public const string AntiFlicker = "antiFlicker";
        /// <summary>
        /// "antiFlicker" and "focus" in this class share their strings with DeviceCategoryIds, and
        /// "brightness" is shared with PrompterPropertyIds.
        /// </summary>
        public const string NoiseReduction = "noiseReduction";
        public const string FocusPreset = "focusPreset";
        public const string FramePreset = "framePreset";
        public const string HudMode = "hudMode";
        public const string DynamicRange = "dynamicRange";
        public const string LowLightMode = "lowLightMode";
        public const string LEDBrightness = "ledBrightness";
        public const string StatusLed = "statusLed";
    }

    /// <summary>
    /// The suffixes Sec, Bytes and Percentage name the unit inside the key itself, because the JSON
    /// value carries no unit.
    /// </summary>
    public static class CapturePropertyIds
    {
        public const string IsRecording = "isRecording";
        public const string IsRecordingAllowed = "isRecordingAllowed";
        public const string IsStreaming = "isStreaming";
        public const string RecordDurationSec = "recordDurationSec";
        public const string RecordingSizeBytes = "recordingSizeBytes";
        public const string UsedDiskPercentage = "usedDiskPercentage";
        public const string HasSignal = "hasSignal";
        public const string InputWidth = "inputWidth";
        public const string InputHeight = "inputHeight";
        public const string InputFramerate = "inputFramerate";
        public const string InputIsHdr = "inputIsHdr";
        /// <summary>
        /// InputResolution and InputFps sit next to InputWidth, InputHeight and InputFramerate, so
        /// related input facts are published under more than one key.
        /// </summary>
        public const string InputResolution = "inputResolution";
        public const string InputFps = "inputFps";
        public const string PreviewVolumePercentage = "previewVolumePercentage";
        public const string PreviewIsMuted = "previewIsMuted";
        public const string PreviewIsFullscreen = "previewIsFullscreen";
        /// <summary>
        /// The same string also appears in PrompterPropertyIds, so the key alone does not show
        /// whether a capture or a prompter device reported it.
        /// </summary>
        public const string PreviewIsOnPrompter = "previewIsOnPrompter";
        public const string PreviewAudioLevelLeftPercentage = "previewAudioLevelLeftPercentage";
        public const string PreviewAudioLevelRightPercentage = "previewAudioLevelRightPercentage";
    }
    
    /// <summary>
    /// Abstraction for devices that expose observable properties that can be read, written, or reset.
    /// Property values are transported as JSON through the WebSocket protocol.
    /// </summary>
    public interface IWebSocketDevice : Obvoto.Studio.Common.Services.Devices.IDeviceControlSurface, System.IDisposable
    {
        /// <summary>
        /// Gets the list of all supported properties and their descriptors.
        /// </summary>
        System.Collections.Generic.IReadOnlyList<WebSocketPropertyDescriptor> GetSupportedProperties();
        
        /// <summary>
        /// Reads the current value of a property by its identifier.
        /// </summary>
        System.Threading.Tasks.Task<System.Text.Json.Nodes.JsonNode> GetPropertyAsync(string propertyId);
        
        /// <summary>
        /// Sets the value of a property by its identifier.
        /// </summary>
        System.Threading.Tasks.Task SetPropertyAsync(string propertyId, System.Text.Json.Nodes.JsonNode value);
        
        /// <summary>
        /// Resets a property by its identifier to its factory default value.
        /// </summary>
        System.Threading.Tasks.Task ResetPropertyAsync(string propertyId);
        
        /// <summary>
        /// Resets all properties associated with a specific category to their default values.
        /// </summary>
        System.Threading.Tasks.Task ResetCategoryAsync(string categoryId);
        
        /// <summary>
        /// Event raised when a supported device property's value has changed (e.g. by device or user action in another UI).
        /// </summary>
        event EventHandler<WebSocketPropertyChangedEventArgs> PropertyChanged;

        /// <summary>
        /// Event raised when the device's list of supported properties has changed (e.g. via capability re-check).
        /// </summary>
        event EventHandler SupportedPropertiesChanged;
    }
    
    /// <summary>
    /// Represents a typed device property that can be accessed and manipulated via the WebSocket protocol.
    /// </summary>
    public interface IWebSocketProperty
    {
        /// <summary>
        /// ReadOnly is exposed next to SetValueAsync, so callers can check the flag before they
        /// write.
        /// </summary>
        string PropertyId { get; }
        bool ReadOnly { get; }
        
        WebSocketPropertyDescriptor GetDescriptor();
        /// <summary>
        /// GetValue is synchronous, unlike IWebSocketDevice.GetPropertyAsync, so a property object
        /// returns its value without awaiting.
        /// </summary>
        System.Text.Json.Nodes.JsonNode GetValue();
        System.Threading.Tasks.Task SetValueAsync(System.Text.Json.Nodes.JsonNode value);
    }
    
    /// <summary>
    /// Marker interface for typed device settings that can be connected to the WebSocket bridge.
    /// </summary>
    public interface IWebSocketSetting
    {
        string PropertyId { get; }
        string LocalizationKey { get; }
        /// <summary>
        /// Holds a property name as a string, which links the setting to a value member by name
        /// instead of by a typed reference.
        /// </summary>
        string ValuePropertyName { get; }
        
        /// <summary>
        /// Creates a corresponding WebSocket property instance configured with the provided localized name.
        /// </summary>
        IWebSocketProperty CreateWebSocketProperty(string localizedName);
    }

    /// <summary>
    /// Prompter property keys. "brightness", "contrast" and "previewIsOnPrompter" repeat strings
    /// from the camera or capture tables, and "contentMode" also names a category in
    /// DeviceCategoryIds.
    /// </summary>
    public static class PrompterPropertyIds
    {
        public const string IsEnabled = "isEnabled";
        public const string Brightness = "brightness";
        public const string Contrast = "contrast";
        public const string IsScriptPlaying = "isScriptPlaying";
        public const string ScrollSpeed = "scrollSpeed";
        public const string ScrollingMode = "scrollingMode";
        public const string OverlayType = "overlayType";
        public const string PreviewSource = "previewSource";
        public const string PreviewIsOnPrompter = "previewIsOnPrompter";
        public const string IsVirtualMode = "isVirtualMode";
        public const string ContentMode = "contentMode";
        public const string CountdownSec = "countdownSec";
        public const string ScriptName = "scriptName";
        public const string CurrentLine = "currentLine";
        public const string ScriptLength = "scriptLength";
        public const string ScriptProgress = "scriptProgress";
        public const string ScriptElapsedSec = "scriptElapsedSec";
        public const string ScriptRemainingSec = "scriptRemainingSec";
        public const string VoiceSyncStatus = "voiceSyncStatus";
        public const string Chat = "chat";
    }
}

namespace Obvoto.Studio.Common.Ui
{
    /// <summary>
    /// IsExpandable is read-only and IsExpanded is settable, and changes can be announced through
    /// the inherited PropertyChanged event.
    /// </summary>
    public interface IExpandable : System.ComponentModel.INotifyPropertyChanged
    {
        bool IsExpandable { get; }
        bool IsExpanded { get; set; }
    }
}

namespace Obvoto.Studio.Common.Ui.Controls
{
    /// <summary>
    /// Selects which list a preview-to-prompter picker shows. Prompters is the first member and the
    /// default value.
    /// </summary>
    public enum PreviewToPrompterPickerMode
    {
        Prompters,
        Cameras,
    }
}

namespace Obvoto.Studio.Common.ViewModels.AudioDevice
{
    /// <summary>
    /// None is the first member and so the default value, meaning no audio source is chosen.
    /// </summary>
    public enum AudioSourceKind
    {
        None,
        Device,
    }
}

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// Stacked is the first member and so the default layout value.
    /// </summary>
    public enum DeviceSettingLayoutMode
    {
        Stacked,
        Inline,
    }
}
