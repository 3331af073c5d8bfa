/*
 * Declares the contracts, enumerations and constant tables that the app's logic layer is built
 * against, with no method bodies of its own. Models for mixes, input and output devices and a HID
 * device are read through properties and changed through explicit methods. Several of those
 * methods return bool or a nullable value that callers have to check. Services for app routing,
 * ducking, plugin hosting, channel boost and configuration take these model interfaces as
 * arguments, so a mix or input object is the key that ties them together. Many of the services
 * publish parameterless change events, after which a listener has to query the service again.
 * Restart support appears as teardown and re-initialize calls on the bootstrapper, app routing,
 * plugin host and configuration contracts.
 */
namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix {
    /// <summary>
    /// Contract for a mix. It combines identity, the output devices the mix holds, level metering
    /// and maximizer settings, and conversion to and from persisted settings. It is IDisposable, so
    /// whoever owns an instance is responsible for disposing it. INotifyUpdated is a further change
    /// channel beside the events declared here.
    /// </summary>
    public interface IAudioMixModel : System.IDisposable, INotifyUpdated {
        Obvoto.WaveLink.AppLogic.Datatypes.AudioMixId AudioMixId { get; }
        Obvoto.WaveLink.AppLogic.Datatypes.Interfaces.IAudioDeviceInfo AudioDeviceInfo { get; }
        Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice Device { get; }
        string Name { get; set; }
        /// <summary>
        /// ReadOnlyObservableCollection raises CollectionChanged when the wrapped collection
        /// changes, but callers cannot modify it through this view. Within this interface the only
        /// mutators are AddOutputDevice and RemoveOutputDevice.
        /// </summary>
        System.Collections.ObjectModel.ReadOnlyObservableCollection<Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice> OutputDevicesSink { get; }
        Obvoto.WaveLink.AppLogic.Datatypes.AudioLevel AudioLevel { get; }
        /// <summary>
        /// Exposed only as a getter. Unlike bypass and amount, which have Set/Get method pairs
        /// below, the interface offers no way to change it.
        /// </summary>
        float MaximizerAttenuationNormalized { get; }
        /// <summary>
        /// Delivers each AudioLevel as event data, whereas the AudioLevel property has to be
        /// polled.
        /// </summary>
        event System.EventHandler<Obvoto.WaveLink.AppLogic.Datatypes.AudioLevel> LevelMeterUpdated;
        /// <summary>
        /// Read-only here; SetHasWaveCastOutput is the only setter the interface offers.
        /// WaveCastOutputChanged is a plain EventHandler carrying no data, so a listener must read
        /// HasWaveCastOutput or WaveCastDestination itself.
        /// </summary>
        bool HasWaveCastOutput { get; }
        event System.EventHandler WaveCastOutputChanged;
        void SetHasWaveCastOutput(bool value);
        Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.WaveCastDestination WaveCastDestination { get; }
        void SetWaveCastDestination(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.WaveCastDestination destination);
        void ReloadOutputDevice(Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice device);
        /// <summary>
        /// Add and Remove report their outcome as bool, so a caller has to check the result rather
        /// than assume OutputDevicesSink changed. ReloadOutputDevice, by contrast, returns nothing.
        /// </summary>
        bool AddOutputDevice(Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice device);
        bool RemoveOutputDevice(Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice device);
        void ResetXlrProOutputRoutings();
        void SetMaximizerBypassed(bool bypassed);
        bool GetMaximizerBypassed();
        void SetMaximizerAmount(int amount);
        int GetMaximizerAmount();
        (string Id, Obvoto.WaveLink.AppLogic.Settings.MixSettings Mix) ToConfiguration();
        /// <summary>
        /// Takes IOAudioDeviceSetting entries, the same type that
        /// IOutputDevice.ToOutputDeviceSetting returns.
        /// </summary>
        void LoadOutputDevices(System.Collections.Generic.IList<Obvoto.WaveLink.AppLogic.Settings.IOAudioDeviceSetting> outputDevices);
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix {
    /// <summary>
    /// Builds a mix model from a string id, a display name and the IAudioPipelines instance it is
    /// handed.
    /// </summary>
    public interface IAudioMixModelFactory {
        Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.IAudioMixModel Create(string id, string name, Obvoto.WaveLink.AppLogic.Services.AudioPipelines.IAudioPipelines audioPipelines);
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Configuration.Definitions {
    /// <summary>
    /// Capacity limits held as const fields. A const value is copied into each calling assembly at
    /// compile time, so changing one requires rebuilding those callers. MaxSoftwareInputs is the
    /// only public member; the other four are visible only inside this assembly.
    /// </summary>
    public static class AudioMixerDefinitions {
        internal const int MaxOutputMixes = 5;
        internal const int MaxHardwareInputs = 4;
        public const int MaxSoftwareInputs = 8;
        internal const int MaxSoftwareInputsAndOutputs = 17;
        internal const int MaxSoftwareInputsAndOutputsHardwareMixing = 13;
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings {
    /// <summary>
    /// Members take implicit values 0, 1 and 2 in declaration order. Inserting or reordering
    /// members changes which member any stored or cast number maps to.
    /// </summary>
    public enum ChannelEffectBacking {
        DeviceParameter,
        VoiceFocusPlugin,
        ChannelBoost,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings {
    /// <summary>
    /// Implicit values 0 to 3; default(ChannelEffectValueKind) is Bool.
    /// </summary>
    public enum ChannelEffectValueKind {
        Bool,
        Int,
        Float,
        NormalizedPercent,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.DeviceSettings {
    /// <summary>
    /// default(DeviceSettingType) is Device, value 0.
    /// </summary>
    public enum DeviceSettingType {
        Device,
        DSP,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Hid {
    /// <summary>
    /// Contract for a HID device covering mic, headphone and balance volume, mic mode and mute,
    /// display orientation, LED colors and version queries. Every getter except
    /// GetSerialNumberAsync returns a nullable result, so null must be handled before use. Every
    /// Set method returns Task&lt;bool&gt;. The change events push the new value as event data.
    /// </summary>
    public interface IVoxaraDeviceModel : System.IDisposable {
        string DeviceId { get; }
        string Name { get; }
        string ContainerId { get; }
        string SerialNumber { get; }
        /// <summary>
        /// OpenAsync reports its outcome as bool and IsOpen exposes the current state; Close is
        /// synchronous and returns nothing.
        /// </summary>
        bool IsOpen { get; }
        event System.EventHandler<byte> MicVolumeChanged;
        event System.EventHandler<byte> HeadphoneVolumeChanged;
        event System.EventHandler<byte> BalanceModeVolumeChanged;
        event System.EventHandler<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraMicMode> MicModeChanged;
        event System.EventHandler<bool> MicMuteChanged;
        /// <summary>
        /// ColorModeChanged delivers a raw byte, while GetColorModeAsync returns VoxaraColorMode.
        /// Because that enum is byte-backed, a handler can cast the byte; a number with no named
        /// member stays an unnamed enum value after the cast. MultiColorEffectChanged likewise
        /// delivers a byte for VoxaraMultiColorEffect.
        /// </summary>
        event System.EventHandler<byte> ColorModeChanged;
        event System.EventHandler<byte> MultiColorEffectChanged;
        event System.EventHandler<byte> SingleColorModeChanged;
        event System.EventHandler<bool> DisplayDirectionChanged;
        event System.EventHandler<bool> MuralsStateChanged;
        System.Threading.Tasks.Task<bool> OpenAsync();
        void Close();
        System.Threading.Tasks.Task<byte?> GetMicVolumeAsync();
        System.Threading.Tasks.Task<bool> SetMicVolumeAsync(byte volume);
        System.Threading.Tasks.Task<byte?> GetHeadphoneVolumeAsync();
        System.Threading.Tasks.Task<bool> SetHeadphoneVolumeAsync(byte volume);
        System.Threading.Tasks.Task<byte?> GetBalanceModeVolumeAsync();
        System.Threading.Tasks.Task<bool> SetBalanceModeVolumeAsync(byte volume);
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraMicMode?> GetMicModeAsync();
        System.Threading.Tasks.Task<bool> SetMicModeAsync(Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraMicMode mode);
        System.Threading.Tasks.Task<bool?> GetMicMuteAsync();
        System.Threading.Tasks.Task<bool> SetMicMuteAsync(bool muted);
        System.Threading.Tasks.Task<bool?> GetDisplayOrientationAsync();
        System.Threading.Tasks.Task<bool> SetDisplayOrientationAsync(bool normal);
        /// <summary>
        /// Murals state has a getter and the MuralsStateChanged event, but no setter in this
        /// interface.
        /// </summary>
        System.Threading.Tasks.Task<bool?> GetMuralsStateAsync();
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraColorMode?> GetColorModeAsync();
        System.Threading.Tasks.Task<bool> SetColorModeAsync(Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraColorMode mode);
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraExtraColorData?> GetExtraColorDataAsync();
        System.Threading.Tasks.Task<bool> SetExtraColorDataAsync(Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraExtraColorData data);
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraMultiColorEffect?> GetMultiColorEffectAsync();
        System.Threading.Tasks.Task<bool> SetMultiColorEffectAsync(Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraMultiColorEffect effect);
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraTwoColorSettings?> GetWaterColorAsync();
        System.Threading.Tasks.Task<bool> SetWaterColorAsync(Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraTwoColorSettings settings);
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraTwoColorSettings?> GetShiftColorAsync();
        System.Threading.Tasks.Task<bool> SetShiftColorAsync(Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraTwoColorSettings settings);
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraTwoColorSettings?> GetColorPulseAsync();
        System.Threading.Tasks.Task<bool> SetColorPulseAsync(Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraTwoColorSettings settings);
        System.Threading.Tasks.Task<byte?> GetSingleColorModeNumberAsync();
        System.Threading.Tasks.Task<bool> SetSingleColorModeNumberAsync(byte modeNumber);
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraSingleColorSettings?> GetSingleColorSettingsAsync();
        System.Threading.Tasks.Task<bool> SetSingleColorSettingsAsync(Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraSingleColorSettings settings);
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraDemoColorSettings?> GetDemoLedLampColorsAsync();
        System.Threading.Tasks.Task<bool> SetDemoLedLampColorsAsync(Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraDemoColorSettings settings);
        System.Threading.Tasks.Task<byte?> GetLedBrightnessAsync();
        System.Threading.Tasks.Task<bool> SetLedBrightnessAsync(byte brightness);
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraTopRgbColorSettings?> GetTopRgbColorAsync();
        System.Threading.Tasks.Task<bool> SetTopRgbColorAsync(Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraTopRgbColorSettings settings);
        System.Threading.Tasks.Task<byte?> GetColorIdAsync();
        System.Threading.Tasks.Task<bool> SetColorIdAsync(byte colorId);
        /// <summary>
        /// Hardware, software and MCU firmware versions each come back as a nullable VoxaraVersion.
        /// The serial number comes back as a plain string.
        /// </summary>
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraVersion?> GetHardwareVersionAsync();
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraVersion?> GetSoftwareVersionAsync();
        System.Threading.Tasks.Task<Obvoto.WaveLink.AppLogic.Models.Hid.VoxaraVersion?> GetMcuFirmwareVersionAsync();
        System.Threading.Tasks.Task<string> GetSerialNumberAsync();
        System.Threading.Tasks.Task<bool> RestoreFactoryDefaultsAsync();
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Hid {
    /// <summary>
    /// Byte-backed, with explicit values that skip 2. Enum.IsDefined returns false for a byte 2
    /// cast to this type, and a switch over the named members will not match it.
    /// </summary>
    public enum VoxaraColorMode : byte {
        MultiColor = 0,
        SingleColor = 1,
        InputClip = 3,
        Demo = 4,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Hid {
    /// <summary>
    /// Byte-backed, with implicit values Mic 0, HP 1 and Balance 2.
    /// </summary>
    public enum VoxaraMicMode : byte {
        Mic,
        HP,
        Balance,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Hid {
    /// <summary>
    /// Byte-backed, with implicit values 0 to 4 in declaration order.
    /// </summary>
    public enum VoxaraMultiColorEffect : byte {
        Rainbow,
        Horizon,
        ShiftColor,
        ColorPulse,
        WaterColor,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.IODevices {
    /// <summary>
    /// Internal enum with implicit values Endpoint 0 through Name 5, so numeric comparisons between
    /// tiers follow declaration order.
    /// </summary>
    internal enum AudioEndpointMatchTier {
        Endpoint,
        StableId,
        WaveLinkDeviceId,
        InstancePath,
        ContainerId,
        Name,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.IODevices {
    /// <summary>
    /// Shared base of IInputDevice and IOutputDevice. It exposes the underlying
    /// IMMAudioDeviceModel, several separate identifier strings, and settable name, volume, mute,
    /// enabled and IgnoreWDMChanges state. By extending INotifyPropertyChanged, the contract
    /// reports changes through PropertyChanged.
    /// </summary>
    public interface IIOAudioDevice : System.ComponentModel.INotifyPropertyChanged {
        Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel AudioDeviceModel { get; }
        /// <summary>
        /// IsPresent is read-only, whereas IsEnabled can be set by callers.
        /// </summary>
        bool IsPresent { get; }
        string DeviceId { get; }
        string Name { get; set; }
        string FriendlyName { get; }
        string DeviceSerialKey { get; }
        string EndpointContainerId { get; }
        string EndpointInstancePath { get; }
        string EndpointStableId { get; }
        float Volume { get; set; }
        bool IsMuted { get; set; }
        bool IgnoreWDMChanges { get; set; }
        bool IsEnabled { get; set; }
        string WaveLinkDeviceId { get; }
        Obvoto.WaveLink.AppLogic.Models.AudioDeviceType DeviceType { get; }
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.IODevices {
    /// <summary>
    /// Contract for looking up and creating input and output device objects. Get takes an id
    /// string, while GetOrCreate takes an IOAudioDeviceInformation. Changes are reported per device
    /// with a DeviceAction.
    /// </summary>
    public interface IIODeviceManager : System.IDisposable {
        /// <summary>
        /// The tuple element names Device and Action are compile-time labels on a ValueTuple, so a
        /// handler can deconstruct the event argument as (device, action).
        /// </summary>
        event System.EventHandler<(Obvoto.WaveLink.AppLogic.Models.IODevices.IInputDevice Device, Obvoto.WaveLink.AppLogic.Datatypes.Enums.DeviceAction Action)> InputDeviceChanged;
        event System.EventHandler<(Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice Device, Obvoto.WaveLink.AppLogic.Datatypes.Enums.DeviceAction Action)> OutputDeviceChanged;
        void InitializeWithMMDevices();
        void RefreshFromAudioDeviceManager();
        Obvoto.WaveLink.AppLogic.Models.IODevices.IInputDevice GetInputDevice(string deviceId);
        Obvoto.WaveLink.AppLogic.Models.IODevices.IInputDevice GetOrCreateInputDevice(Obvoto.WaveLink.AppLogic.Models.IODevices.IOAudioDeviceInformation deviceInfo);
        Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice GetOutputDevice(string deviceId);
        Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice GetOrCreateOutputDevice(Obvoto.WaveLink.AppLogic.Models.IODevices.IOAudioDeviceInformation deviceInfo);
        System.Collections.Generic.IEnumerable<Obvoto.WaveLink.AppLogic.Models.IODevices.IInputDevice> GetAllInputDevices();
        System.Collections.Generic.IEnumerable<Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice> GetAllOutputDevices();
        /// <summary>
        /// Adding a presentation output takes the device object, but removal takes only an id
        /// string.
        /// </summary>
        void AddPresentationFakeOutput(Obvoto.WaveLink.AppLogic.Models.IODevices.IOutputDevice outputDevice);
        void RemovePresentationFakeOutput(string deviceId);
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.IODevices {
    /// <summary>
    /// IEquatable&lt;string&gt; makes device.Equals(someString) use the device's own rule. The
    /// reverse, someString.Equals(device), goes through string.Equals(object), which is false for
    /// any non-string, so this equality is one-sided.
    /// </summary>
    public interface IInputDevice : Obvoto.WaveLink.AppLogic.Models.IODevices.IIOAudioDevice, System.ComponentModel.INotifyPropertyChanged, System.IEquatable<string> {
        Obvoto.WaveLink.AppLogic.Datatypes.Interfaces.IAudioDeviceInfo AudioDeviceInfo { get; }
        Obvoto.WaveLink.AppLogic.Settings.IOAudioDeviceSetting ToIOAudioDeviceSetting();
        bool BindsTo(Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel audioDeviceModel, Obvoto.WaveLink.AppLogic.Datatypes.Enums.DeviceAction action);
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.IODevices {
    /// <summary>
    /// Besides string equality, output devices implement
    /// IEquatable&lt;IOAudioDeviceInformation&gt;, the same type GetOrCreateOutputDevice accepts.
    /// IInputDevice does not declare this second comparison.
    /// </summary>
    public interface IOutputDevice : Obvoto.WaveLink.AppLogic.Models.IODevices.IIOAudioDevice, System.ComponentModel.INotifyPropertyChanged, System.IEquatable<string>, System.IEquatable<Obvoto.WaveLink.AppLogic.Models.IODevices.IOAudioDeviceInformation> {
        Obvoto.WaveLink.AppLogic.Datatypes.Interfaces.IAudioDeviceInfo AudioDeviceInfo { get; }
        /// <summary>
        /// Returns the same IOAudioDeviceSetting type as IInputDevice.ToIOAudioDeviceSetting, under
        /// a different method name.
        /// </summary>
        Obvoto.WaveLink.AppLogic.Settings.IOAudioDeviceSetting ToOutputDeviceSetting();
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard {
    /// <summary>
    /// Implicit values 0 to 2; default(AudioPeaksOutcome) is Decoded.
    /// </summary>
    public enum AudioPeaksOutcome {
        Decoded,
        TooLong,
        Unreadable,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard {
    /// <summary>
    /// After None and Inside, the eight edge and corner handles run clockwise from TopLeft, taking
    /// values 2 to 9.
    /// </summary>
    public enum CropHandle {
        None,
        Inside,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        BottomLeft,
        Left,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard {
    /// <summary>
    /// Nine groups with implicit values 0 to 8.
    /// </summary>
    public enum EmojiGroup {
        SmileysAndEmotion,
        PeopleAndBody,
        AnimalsAndNature,
        FoodAndDrink,
        TravelAndPlaces,
        Activities,
        Objects,
        Symbols,
        Flags,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard {
    /// <summary>
    /// Implicit values 0 to 4; default(HotkeyWarningKind) is Reserved.
    /// </summary>
    public enum HotkeyWarningKind {
        Reserved,
        SystemShortcut,
        MissingModifier,
        Duplicate,
        AppShortcut,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard {
    /// <summary>
    /// None is value 0, so default(SoundImportRejection) and an unset field both read as None.
    /// </summary>
    public enum SoundImportRejection {
        None,
        NotAudio,
        TooLarge,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard {
    /// <summary>
    /// Eight colors with implicit values 0 to 7.
    /// </summary>
    public enum SoundPadColorId {
        Red,
        Orange,
        Amber,
        Emerald,
        Cyan,
        Blue,
        Violet,
        Fuchsia,
    }
}

namespace Obvoto.WaveLink.AppLogic.Models.Soundboard {
    /// <summary>
    /// default(SoundPadPlaybackMode) is PlayStop, value 0.
    /// </summary>
    public enum SoundPadPlaybackMode {
        PlayStop,
        Loop,
        Restart,
        Multi,
    }
}

namespace Obvoto.WaveLink.AppLogic.Services {
    /// <summary>
    /// InitializeAsync takes Windows App SDK activation arguments. RestartAsync takes two optional
    /// nullable IMMAudioDeviceModel arguments; omitting them passes null for both and
    /// CancellationToken.None for the token.
    /// </summary>
    public interface IAppLogicBootstrapper : System.IDisposable {
        System.Threading.Tasks.Task InitializeAsync(Microsoft.Windows.AppLifecycle.AppActivationArguments args);
        System.Threading.Tasks.Task RestartAsync(Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel? preSnapshotOutput = null, Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel? preSnapshotInput = null, System.Threading.CancellationToken ct = default);
    }
}

namespace Obvoto.WaveLink.AppLogic.Services {
    /// <summary>
    /// The status is an enum plus an object[] of format arguments, read through Status and
    /// StatusFormatArgs. StatusChanged carries no data, so a listener re-reads both properties.
    /// </summary>
    public interface ILoadingStatusService {
        Obvoto.WaveLink.AppLogic.Services.LoadingStatus Status { get; }
        object[] StatusFormatArgs { get; }
        event System.EventHandler StatusChanged;
        void SetStatus(Obvoto.WaveLink.AppLogic.Services.LoadingStatus status);
        /// <summary>
        /// A call with only a status binds to the single-argument overload, because C# overload
        /// resolution prefers a normal-form match over a params expansion.
        /// </summary>
        void SetStatus(Obvoto.WaveLink.AppLogic.Services.LoadingStatus status, params object[] formatArgs);
    }
}

namespace Obvoto.WaveLink.AppLogic.Services {
    /// <summary>
    /// Implicit values None 0 through StartingServices 8.
    /// </summary>
    public enum LoadingStatus {
        None,
        CheckingDriver,
        InitializingAudioEngine,
        DetectingDevices,
        SettingUpAppRouting,
        ScanningPlugins,
        ScanningPluginProgress,
        LoadingConfiguration,
        StartingServices,
        // Appended for the steps the Wave Link start-up shows: loading in general, and the driver and permission screens.
        Loading,
        /// <summary>
        /// Value 10, the last member.
        /// </summary>
        HandlingActionItems,
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog {
    /// <summary>
    /// Public int constants ranking CurrentlyPlaying 100, PreviouslyPlayed 75, Suggested 50 and
    /// Default 0. As consts, they are copied into calling assemblies at compile time.
    /// </summary>
    public static class AppPriority {
        public const int CurrentlyPlaying = 100;
        public const int PreviouslyPlayed = 75;
        public const int Suggested = 50;
        public const int Default = 0;
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog {
    public interface IAppGroupingProvider {
        Obvoto.BaseClasses.Core.AppInfo.AppInfo GetMainApp(Obvoto.BaseClasses.Core.AppInfo.AppInfo appInfo);
        bool BelongsToSameGroup(Obvoto.BaseClasses.Core.AppInfo.AppInfo appInfo1, Obvoto.BaseClasses.Core.AppInfo.AppInfo appInfo2);
        bool IsChildProcess(Obvoto.BaseClasses.Core.AppInfo.AppInfo appInfo);
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog {
    /// <summary>
    /// One overload checks an AudioAppModel and the other a raw AppInfo, so a caller can ask before
    /// a model exists.
    /// </summary>
    public interface IBlacklistProvider {
        bool IsForbidden(Obvoto.WaveLink.AppLogic.Models.AudioAppModel appModel);
        bool IsForbidden(Obvoto.BaseClasses.Core.AppInfo.AppInfo appInfo);
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AppCatalog {
    /// <summary>
    /// Each query has an AudioAppModel overload and an IMMAudioDeviceModel overload, and both
    /// return a plain int priority.
    /// </summary>
    public interface ISuggestionProvider {
        int GetPriority(Obvoto.WaveLink.AppLogic.Models.AudioAppModel appModel);
        int GetPriority(Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel appModel);
        bool IsSuggested(Obvoto.WaveLink.AppLogic.Models.AudioAppModel appModel);
        bool IsSuggested(Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel appModel);
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AppRouting {
    /// <summary>
    /// Declares its own InitializeAsync taking activation arguments and a CancellationToken, in
    /// addition to whatever IInitializable declares.
    /// </summary>
    public interface IAudioAppRouting : Obvoto.WaveLink.AppLogic.Datatypes.Interfaces.IInitializable, System.IDisposable {
        System.Threading.Tasks.Task InitializeAsync(Microsoft.Windows.AppLifecycle.AppActivationArguments args, System.Threading.CancellationToken ct);
        void AddAppToInput(Obvoto.BaseClasses.Core.AppInfo.AppInfo appInfo, Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel audioInput);
        void RemoveAppFromInput(Obvoto.BaseClasses.Core.AppInfo.AppInfo appInfo, Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel audioInput);
        Obvoto.WaveLink.AppLogic.Models.AudioAppModel LastForegroundApp { get; }
        event System.EventHandler LastForegroundAppChanged;
        /// <summary>
        /// Applications is the observable list. Routed and unrouted subsets come from separate
        /// enumerating methods rather than from separate collections.
        /// </summary>
        System.Collections.ObjectModel.ReadOnlyObservableCollection<Obvoto.WaveLink.AppLogic.Models.AudioAppModel> Applications { get; }
        System.Collections.Generic.IEnumerable<Obvoto.WaveLink.AppLogic.Models.AudioAppModel> GetAllRoutedApplications();
        System.Collections.Generic.IEnumerable<Obvoto.WaveLink.AppLogic.Models.AudioAppModel> GetAllUnroutedApplications();
        /// <summary>
        /// force defaults to false, so a call without arguments requests the non-forced refresh.
        /// </summary>
        System.Threading.Tasks.Task RefreshInstalledApplicationsAsync(bool force = false);
        System.Threading.Tasks.Task ResumeForegroundAppUpdatesAsync();
        System.Threading.Tasks.Task TeardownForRestartAsync();
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AppRouting {
    /// <summary>
    /// State and the two events are internal interface members, so only code in this assembly can
    /// read State or subscribe to them. Device, AppInfo and ProcessId are public.
    /// </summary>
    public interface IAudioDeviceSession : System.IDisposable {
        Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel Device { get; }
        Obvoto.BaseClasses.Core.AppInfo.AppInfo AppInfo { get; }
        uint ProcessId { get; }
        internal Windows.Win32.Media.Audio.AudioSessionState State { get; }
        internal event System.EventHandler<Windows.Win32.Media.Audio.AudioSessionState> SessionStateChanged;
        internal event System.EventHandler<Windows.Win32.Media.Audio.AudioSessionDisconnectReason> SessionDisconnected;
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AppRouting {
    /// <summary>
    /// SessionManager and DeviceId use init accessors, so they can be set only while the object is
    /// being created. EnumerateSessions takes no arguments, and SessionCreated hands out the
    /// concrete AudioDeviceSession type.
    /// </summary>
    internal interface IAudioSessionNotificationInternal {
        event System.EventHandler<AudioDeviceSession> SessionCreated;
        Windows.Win32.Media.Audio.IAudioSessionManager2 SessionManager { get; init; }
        string DeviceId { get; init; }
        void EnumerateSessions();
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AppRouting {
    /// <summary>
    /// ReadOnlyObservableCollection raises change notifications as the wrapped collection changes.
    /// GetSessionsSnapshot returns a ReadOnlyCollection, which raises none.
    /// </summary>
    public interface IAudioSessionsObserverService {
        event System.EventHandler SessionsChanged;
        System.Collections.ObjectModel.ReadOnlyObservableCollection<Obvoto.WaveLink.AppLogic.Services.AppRouting.IAudioDeviceSession> Sessions { get; }
        System.Collections.ObjectModel.ReadOnlyCollection<Obvoto.WaveLink.AppLogic.Services.AppRouting.IAudioDeviceSession> GetSessionsSnapshot();
        void RefreshFromCurrentDevices();
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing {
    /// <summary>
    /// The four kinds of change carried as the argument of IDuckingWrapper.DuckingChanged.
    /// </summary>
    public enum DuckingChange {
        DuckingSupportedChanged,
        KeyChannelChanged,
        DuckingAgainstInputChanged,
        DuckingEnabledChanged,
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing {
    /// <summary>
    /// Explicit values 0 to 2 keep the numbers fixed even if members are reordered.
    /// </summary>
    public enum DuckingSensitivity {
        Low = 0,
        Medium = 1,
        High = 2,
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing {
    /// <summary>
    /// Explicit values 0 to 2, matching the numbering of DuckingSensitivity.
    /// </summary>
    public enum DuckingSpeed {
        Slow = 0,
        Medium = 1,
        Fast = 2,
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing {
    /// <summary>
    /// Contract holding ducking state keyed by input and mix models. Global sensitivity, amount and
    /// speed are exposed as properties. Per-channel key, against-input and enabled flags are set
    /// through paired Set/Is methods, and ApplyConfiguration and GetConfiguration move the whole
    /// state to and from DuckingSettings.
    /// </summary>
    public interface IDuckingWrapper {
        /// <summary>
        /// The setter is internal, so only code in this assembly can change support; outside
        /// callers can only read it.
        /// </summary>
        bool IsDuckingSupported { get; internal set; }
        Obvoto.WaveLink.AppLogic.Services.AudioMixing.DuckingSensitivity DuckingSensitivity { get; set; }
        Obvoto.WaveLink.AppLogic.Services.AudioMixing.DuckingSensitivity DuckingAmount { get; set; }
        Obvoto.WaveLink.AppLogic.Services.AudioMixing.DuckingSpeed DuckingSpeed { get; set; }
        void ApplyConfiguration(Obvoto.WaveLink.AppLogic.Settings.DuckingSettings duckingSettings);
        Obvoto.WaveLink.AppLogic.Settings.DuckingSettings GetConfiguration();
        event System.EventHandler<Obvoto.WaveLink.AppLogic.Services.AudioMixing.DuckingChange> DuckingChanged;
        /// <summary>
        /// Declared here by name and type without inheriting IConfigurationChangeSource, which
        /// declares the same event. This interface therefore cannot be passed where an
        /// IConfigurationChangeSource is required unless the implementing class also implements
        /// that interface.
        /// </summary>
        event System.EventHandler PersistedStateChanged;
        void SetKeyChannel(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel audioInputModel, bool isKeyChannel);
        bool IsKeyChannel(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel audioInputModel);
        /// <summary>
        /// The key input comes first and the other input second, and IsDuckingAgainstInput uses the
        /// same order, so swapping the arguments addresses the opposite pair.
        /// IsDuckingAgainstAnyInput and GetInputsDuckingThis take only that second side.
        /// </summary>
        void SetDuckingAgainstInput(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel keyAudioInputModel, Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel audioInputModel, bool shouldDuck);
        bool IsDuckingAgainstInput(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel keyAudioInputModel, Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel audioInputModel);
        bool IsDuckingAgainstAnyInput(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel targetInputModel);
        System.Collections.Generic.IList<Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel> GetInputsDuckingThis(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel targetInputModel);
        /// <summary>
        /// Enabled is tracked per pair of an input and a mix, not per input alone.
        /// </summary>
        void SetDuckingEnabled(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel audioInputModel, Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.IAudioMixModel audioMixModel, bool isDucking);
        bool IsDuckingEnabled(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel audioInputModel, Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix.IAudioMixModel audioMixModel);
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing {
    /// <summary>
    /// Changed carries no data, so a listener has to call ClosesFeedbackLoop again to learn the new
    /// answers. The check is keyed by input and mix id strings, not by model objects.
    /// </summary>
    public interface IFeedbackLoopGuard {
        event System.EventHandler Changed;
        bool ClosesFeedbackLoop(string inputId, string mixId);
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing {
    /// <summary>
    /// Capacity flags for each kind of channel, plus the list of hardware inputs that can be added.
    /// Changed carries no data, so listeners re-read the flags and call GetAddableHardwareInputs
    /// again.
    /// </summary>
    public interface IInputChannelCapacity {
        bool CanAddInputChannel { get; }
        bool CanAddSoftwareChannel { get; }
        bool CanAddExternalHardwareInput { get; }
        bool CanAddWaveHardwareInput { get; }
        bool CanAddOutputMix { get; }
        System.Collections.Generic.IReadOnlyList<Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel> GetAddableHardwareInputs();
        event System.EventHandler Changed;
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing {
    /// <summary>
    /// OrderChanged is a plain EventHandler, so it reports only that the order changed, not what
    /// the new order is.
    /// </summary>
    public interface IMixerOrderNotifier {
        event System.EventHandler OrderChanged;
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing {
    /// <summary>
    /// Explicit values 0 to 4; None is 0, so default(MixOutputWarning) reads as no warning.
    /// </summary>
    public enum MixOutputWarning {
        None = 0,
        EntireMixMuted = 1,
        NotAvailableAndMuted = 2,
        AtLeastOneNotAvailable = 3,
        AtLeastOneMuted = 4,
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing {
    /// <summary>
    /// Internal enum with implicit values 0 to 2.
    /// </summary>
    internal enum OutputDeviceMixBucket {
        Available,
        Transfer,
        AlreadyInThisMix,
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioPipelines {
    /// <summary>
    /// Internal enum; None is 0 and therefore the default.
    /// </summary>
    internal enum PipelineTeardown {
        None,
        StaleOnly,
        Full,
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost {
    /// <summary>
    /// False is 0 and True is 1, but Default is 10, so code that maps this enum to bool has to
    /// handle Default separately. AutoScalePluginWindowDefault on IAudioPluginHostService is itself
    /// a plain bool.
    /// </summary>
    public enum AutoScalePluginWindow {
        False,
        True,
        Default = 10,
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost {
    /// <summary>
    /// Contract for plugin hosting: scanning with progress, crash and result events, and per-input
    /// chains of plugins that can be added, removed, bypassed, moved, exported and imported.
    /// Built-in plugins are addressed by name and parameter id. Restart support comes through
    /// TeardownForRestartAsync and InitializeForRestartAsync.
    /// </summary>
    public interface IAudioPluginHostService : Obvoto.WaveLink.AppLogic.Datatypes.Interfaces.IInitializable, System.IDisposable {
        event System.EventHandler<Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginBypassStateUpdate> PluginBypassStateChanged;
        event System.EventHandler DefaultPluginsInitialized;
        event System.EventHandler InitialPluginLoadCompleted;
        event System.EventHandler<Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.DefaultPluginParameterUpdate> DefaultPluginParameterChanged;
        event System.EventHandler<Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.SoundCheckStateChanged> SoundCheckStateChanged;
        event System.EventHandler<Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginScanResult> PluginScanFinished;
        event System.EventHandler<System.Collections.Generic.List<string>> LastPluginScanCausedCrash;
        event System.EventHandler<Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginScannerProgressUpdate> PluginScannerProgressChanged;
        /// <summary>
        /// IsScanInProgress and CancelScan go with ScanForPluginsAsync, whose abortIfScanInProgress
        /// argument also refers to a running scan.
        /// </summary>
        bool IsScanInProgress { get; }
        void CancelScan();
        System.Threading.Tasks.Task InitializeForRestartAsync(System.Threading.CancellationToken ct = default);
        /// <summary>
        /// These flags pair with the DefaultPluginsInitialized and InitialPluginLoadCompleted
        /// events. C# events do not replay to late subscribers, so reading the flag covers the case
        /// where the event was raised before subscribing.
        /// </summary>
        bool AreDefaultPluginsInitialized { get; }
        bool IsInitialPluginLoadComplete { get; }
        /// <summary>
        /// Vst2Path can be set, while Vst3Path is read-only.
        /// </summary>
        string Vst2Path { get; set; }
        string Vst3Path { get; }
        bool AutoScalePluginWindowDefault { get; set; }
        Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginScanResult PluginScanResult { get; }
        System.Collections.Generic.List<string> PluginCausedCrash { get; }
        /// <summary>
        /// Adding takes a pluginId and returns a string. Removing, bypassing, repositioning,
        /// exporting and opening a window take a pluginConfigId instead.
        /// </summary>
        string AddPluginToInput(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginId);
        bool RemovePluginFromInput(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginConfigId);
        bool SetPluginBypassState(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginConfigId, bool bypass);
        bool SetPluginPosition(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginConfigId, int position);
        bool SetPluginParameterState(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginId, byte[] parameterState);
        Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginExportData ExportPlugin(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginConfigId);
        /// <summary>
        /// ImportPlugin accepts PluginExportData, the type that ExportPlugin returns, and returns a
        /// string.
        /// </summary>
        string ImportPlugin(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginExportData clipboardData);
        void OpenPluginWindow(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginConfigId, Windows.Graphics.PointInt32 mainWindowCenter);
        /// <summary>
        /// Built-in plugins are addressed by a pluginName and a parameterId string, with parameter
        /// values as float.
        /// </summary>
        float GetDefaultPluginParameter(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginName, string parameterId);
        void SetDefaultPluginParameter(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginName, string parameterId, float value);
        bool GetDefaultPluginBypassState(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginName);
        bool SetDefaultPluginBypassState(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string pluginName, bool bypass);
        System.Threading.Tasks.Task<float> GetSampleRecorderParameterAsync(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string parameterId);
        void SetSampleRecorderParameter(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input, string parameterId, float value);
        void SetSampleRecorderOutputDevice(Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput.IAudioInputModel input);
        /// <summary>
        /// The global:: prefix makes EWLWAudioPluginList resolve from the global namespace rather
        /// than from any nested namespace.
        /// </summary>
        global::EWLWAudioPluginList GetAllAudioPlugins();
        /// <summary>
        /// Both arguments are optional; a bare call passes PluginFormat.All and
        /// abortIfScanInProgress false.
        /// </summary>
        System.Threading.Tasks.Task ScanForPluginsAsync(Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginFormat formatToScan = Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginFormat.All, bool abortIfScanInProgress = false);
        System.Threading.Tasks.Task<global::EWLWAudioPluginList> ScanForPluginsInDirectoryAsync(string inPluginDirectoryPath, Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.PluginFormat pluginFormat);
        /// <summary>
        /// Broken, instrument and incompatible plugins come back as three separate lists of
        /// filenames.
        /// </summary>
        System.Collections.Generic.List<string> GetBrokenPluginFilenames();
        System.Collections.Generic.List<string> GetInstrumentPluginFilenames();
        System.Collections.Generic.List<string> GetIncompatiblePluginFilenames();
        System.Threading.Tasks.Task<bool> ClearBlacklistedPluginAsync(string filePath);
        System.Threading.Tasks.Task<int> ClearAllBlacklistedPluginsAsync();
        void WriteGraphJsonToFile(string outputFilePath);
        System.Threading.Tasks.Task TeardownForRestartAsync();
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost {
    /// <summary>
    /// All is value 0, so default(PluginFormat) equals the All default that ScanForPluginsAsync
    /// uses.
    /// </summary>
    public enum PluginFormat {
        All,
        VST2,
        VST3,
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.DefaultPluginConstants {
    /// <summary>
    /// Public string and int constants naming the sample recorder and its parameters. Several of
    /// these strings contain spaces, and as consts they are copied into callers at compile time.
    /// </summary>
    public static class SampleRecorder {
        public const string Name = "ObvotoSampleRecorder";
        public const int Position = 0;
        public const string Recording = "Recording";
        public const string Playing = "Playing";
        public const string HasRecording = "Has recording";
        public const string Reset = "Reset recording";
        public const string Bypass = "Bypass";
        public const string PlayHeadPosition = "Position";
        public const string SaveFile = "Save file";
        public const string ResetPlayHead = "Reset Playhead";
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost.DefaultPluginConstants {
    /// <summary>
    /// Position 1 here against the sample recorder's 0. Both classes name their bypass parameter
    /// with the same "Bypass" string.
    /// </summary>
    public static class VoiceFocus {
        public const string Name = "VoiceFocus";
        public const int Position = 1;
        public const string Bypass = "Bypass";
        public const string Enhancement = "Enhancement";
        /// <summary>
        /// A float literal, matching the float value type of the SetDefaultPluginParameter methods.
        /// </summary>
        public const float DefaultEnhancement = 0.9f;
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.ChannelBoost {
    /// <summary>
    /// The event is declared nullable, so raising it needs a null check when there are no
    /// subscribers.
    /// </summary>
    public interface IChannelBoostService {
        event System.EventHandler<Obvoto.WaveLink.AppLogic.Services.ChannelBoost.ChannelBoostChangedEventArgs>? BoostChanged;
        Obvoto.WaveLink.AppLogic.Services.ChannelBoost.ChannelBoostState GetBoost(Obvoto.WaveLink.AppLogic.Datatypes.AudioInputId inputId);
        void SetEnabled(Obvoto.WaveLink.AppLogic.Datatypes.AudioInputId inputId, bool enabled);
        void SetBoostDb(Obvoto.WaveLink.AppLogic.Datatypes.AudioInputId inputId, double boostDb);
        /// <summary>
        /// GetAllStates and LoadStates share a dictionary shape keyed by string, while the
        /// single-input methods take AudioInputId.
        /// </summary>
        System.Collections.Generic.IReadOnlyDictionary<string, Obvoto.WaveLink.AppLogic.Services.ChannelBoost.ChannelBoostState> GetAllStates();
        void LoadStates(System.Collections.Generic.IReadOnlyDictionary<string, Obvoto.WaveLink.AppLogic.Services.ChannelBoost.ChannelBoostState> states);
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.Configuration {
    /// <summary>
    /// Load's output-device argument is optional and defaults to null.
    /// </summary>
    public interface IConfiguration : System.IDisposable {
        void Load(Obvoto.WaveLink.AppLogic.Models.IMMAudioDeviceModel preStartupDefaultOutput = null);
        void Save();
        void TeardownForRestart();
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.Configuration {
    public interface IConfigurationChangeSource {
        event System.EventHandler PersistedStateChanged;
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.Configuration {
    /// <summary>
    /// Start and Stop control the scheduler, and SaveDue is a plain EventHandler, so the handler
    /// decides what saving means.
    /// </summary>
    public interface IConfigurationSaveScheduler {
        event System.EventHandler SaveDue;
        void Start();
        void Stop();
    }
}

namespace Obvoto.WaveLink.AppLogic.Services.Configuration {
    /// <summary>
    /// Returns a set of strings, so no entry appears twice. isProMode is passed alongside the input
    /// settings dictionary.
    /// </summary>
    public interface IHwMixerInputSelectionService {
        System.Collections.Generic.IReadOnlySet<string> ResolveOverflow(System.Collections.Generic.IReadOnlyDictionary<string, Obvoto.WaveLink.AppLogic.Settings.InputSettings> inputSettings, bool isProMode);
    }
}
