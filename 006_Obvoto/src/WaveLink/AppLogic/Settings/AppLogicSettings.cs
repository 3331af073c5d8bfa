using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.Mocks;

namespace Obvoto.WaveLink.AppLogic.Settings;

/// <summary>
/// Static class providing access to all configuration settings related to AppLogic.
/// </summary>
public static class AppLogicSettings
{
    /// <summary>
    /// Category names group keys in storage; renaming one orphans every value saved under it, so
    /// these strings must stay stable.
    /// </summary>
    public const string MixerConfigurationCategory = "MixerConfiguration";
    public const string PluginHostConfigurationCategory = "PluginHostConfiguration";
    public const string IconCategory = "Icons";
    public const string BlackListCategory = "Blacklist";
    public const string SuggestionsCategory = "Suggestions";
    public const string SoundboardCategory = "Soundboard";
    public const string PresentationModeCategory = "PresentationMode";
    public const string WaveCastCategory = "WaveCast";

    /// <summary>
    /// Gets the settings of all inputs.
    /// </summary>
    public static Setting<Dictionary<string, InputSettings>> InputSettings { get; } = new(MixerConfigurationCategory,
        nameof(InputSettings),
        new Dictionary<string, InputSettings>());

    /// <summary>
    /// Gets the settings of all mixes.
    /// </summary>
    public static Setting<Dictionary<string, MixSettings>> MixSettings { get; } = new(MixerConfigurationCategory,
        nameof(MixSettings),
        new Dictionary<string, MixSettings>());

    /// <summary>
    /// Gets the device parameter settings.
    /// </summary>
    public static Setting<Dictionary<string, DeviceParameterSettings>> DeviceParameterSettings { get; } =
        new(MixerConfigurationCategory,
            nameof(DeviceParameterSettings),
            new Dictionary<string, DeviceParameterSettings>());

    /// <summary>
    /// Identities of WebSocket output devices; defaults to an empty list, so callers never see null
    /// on first run.
    /// </summary>
    public static Setting<List<WebSocketOutputDeviceIdentitySetting>> WebSocketOutputDeviceIdentities { get; } =
        new(MixerConfigurationCategory,
            nameof(WebSocketOutputDeviceIdentities),
            []);

    /// <summary>
    /// Same shape as the output identities but kept under a separate key, so input and output
    /// entries never mix.
    /// </summary>
    public static Setting<List<WebSocketOutputDeviceIdentitySetting>> WebSocketInputDeviceIdentities { get; } =
        new(MixerConfigurationCategory,
            nameof(WebSocketInputDeviceIdentities),
            []);

    /// <summary>
    /// Gets the main output device setting.
    /// </summary>
    public static Setting<MainOutputDeviceSettings?> MainOutputDeviceSettings { get; } =
        new(MixerConfigurationCategory,
            nameof(MainOutputDeviceSettings),
            null);

    /// <summary>
    /// Null until a priority is first saved; callers must handle the missing case instead of
    /// assuming a configured output.
    /// </summary>
    public static Setting<MainOutputPriorityConfiguration?> MainOutputPrioritySettings { get; } =
        new(MixerConfigurationCategory,
            nameof(MainOutputPrioritySettings),
            null);

    /// <summary>
    /// Gets the default device setting.
    /// </summary>
    public static Setting<DefaultDeviceSettings?> DefaultDeviceSettings { get; } =
        new(MixerConfigurationCategory,
            nameof(DefaultDeviceSettings),
            null);

    /// <summary>
    /// Gets the ducking setting.
    /// </summary>
    public static Setting<DuckingSettings?> DuckingSettings { get; } =
        new(MixerConfigurationCategory,
            nameof(DuckingSettings),
            null);

    /// <summary>
    /// Gets the channel boost setting.
    /// </summary>
    public static Setting<Dictionary<string, ChannelBoostState>> ChannelBoostSettings { get; } =
        new(MixerConfigurationCategory,
            nameof(ChannelBoostSettings),
            new Dictionary<string, ChannelBoostState>());


    /// <summary>
    /// Gets the audioPluginHostSettings settings.
    /// </summary>
    public static Setting<AudioPluginHostSettings?> AudioPluginHostSettings { get; } =
        new(PluginHostConfigurationCategory,
            nameof(AudioPluginHostSettings),
            null);

    /// <summary>
    /// Gets the icons for inputs.
    /// </summary>
    public static Setting<IDictionary<string, Guid>> InputIcons { get; } = new(IconCategory,
        nameof(InputIcons),
        new Dictionary<string, Guid>());

    /// <summary>
    /// Gets the icons for mixes.
    /// </summary>
    public static Setting<IDictionary<string, Guid>> MixIcons { get; } = new(IconCategory,
        nameof(MixIcons),
        new Dictionary<string, Guid>());

    /// <summary>
    /// Fixed icon ids compared against stored icon guids; changing either breaks the match with
    /// icons already saved in InputIcons or MixIcons.
    /// </summary>
    public static Guid SystemIconId { get; } = Guid.Parse("8b707a76-8a51-49c4-a48d-6b1a265417d2");
    public static Guid SoundboardInputIconId { get; } = Guid.Parse("08954caf-822e-465f-a2ba-e617c18f262f");

    /// <summary>
    /// Gets the current user id.
    /// </summary>
    public static Setting<string> UserId { get; } = new("General", "UserId", string.Empty);

    /// <summary>
    /// Falls back to the built-in software catalog when nothing is stored, so suggestions exist on
    /// a fresh install.
    /// </summary>
    public static Setting<Catalog> SoftwareSuggestionSettings { get; } =
        new(SuggestionsCategory, "Software", Suggestions.DefaultSoftware);

    /// <summary>
    /// Hardware suggestions share the Suggestions category but use their own key, so they load
    /// independently of software.
    /// </summary>
    public static Setting<Catalog> HardwareSuggestionSetting { get; } =
        new(SuggestionsCategory, "Hardware", Suggestions.DefaultHardware);

    /// <summary>
    /// The key "Software" is also used by the software suggestions; the two stay apart only because
    /// the categories differ.
    /// </summary>
    public static Setting<Catalog> BlacklistSettings { get; } =
        new(BlackListCategory, "Software", Blacklist.Default.Software);

    /// <summary>
    /// Presentation mode is off by default; the other presentation settings below are stored
    /// whatever its value.
    /// </summary>
    public static Setting<bool> IsInPresentationMode { get; } =
        new(PresentationModeCategory, "IsInPresentationMode", false);

    /// <summary>
    /// Defaults to true, so meters are simulated as soon as presentation mode is turned on.
    /// </summary>
    public static Setting<bool> PresentationSimulateLevelMeters { get; } =
        new(PresentationModeCategory, "PresentationSimulateLevelMeters", true);

    /// <summary>
    /// Meter pattern names keyed by string; keys without an entry use
    /// PresentationDefaultMeterPattern.
    /// </summary>
    public static Setting<Dictionary<string, string>> PresentationMeterPatterns { get; } =
        new(PresentationModeCategory, "PresentationMeterPatterns", new Dictionary<string, string>());

    /// <summary>
    /// "Random" is the pattern used when no per-key pattern is stored.
    /// </summary>
    public static Setting<string> PresentationDefaultMeterPattern { get; } =
        new(PresentationModeCategory, "PresentationDefaultMeterPattern", "Random");

    /// <summary>
    /// Off by default, so inactive apps keep their real state unless this is set.
    /// </summary>
    public static Setting<bool> PresentationShowInactiveAppsAsActive { get; } =
        new(PresentationModeCategory, "PresentationShowInactiveAppsAsActive", false);

    /// <summary>
    /// Hides the release channel badge in presentation mode.
    /// </summary>
    public static Setting<bool> PresentationHideReleaseChannelBadge { get; } =
        new(PresentationModeCategory, "PresentationHideReleaseChannelBadge", false);

    /// <summary>
    /// Fake apps shown in presentation mode; starts empty, so none appear until added.
    /// </summary>
    public static Setting<List<PresentationFakeApp>> PresentationFakeApps { get; } =
        new(PresentationModeCategory, "PresentationFakeApps", new List<PresentationFakeApp>());

    /// <summary>
    /// Fake devices shown in presentation mode; starts empty like the fake app list.
    /// </summary>
    public static Setting<List<PresentationFakeDevice>> PresentationFakeDevices { get; } =
        new(PresentationModeCategory, "PresentationFakeDevices", new List<PresentationFakeDevice>());

    /// <summary>
    /// Stored order of inputs under "General"; an empty list means no order has been saved yet.
    /// </summary>
    public static Setting<IList<string>> SortedInputList { get; } =
        new("General", nameof(SortedInputList), []);

    /// <summary>
    /// Stored order of mixes; kept apart from the input order so each can be reordered alone.
    /// </summary>
    public static Setting<IList<string>> SortedMixList { get; } =
        new("General", nameof(SortedMixList), []);

    /// <summary>
    /// Gets a value indicating whether the Soundboard Stream Deck news modal has been shown.
    /// </summary>
    public static Setting<bool> SoundboardStreamDeckNewsShown { get; } =
        new("General", nameof(SoundboardStreamDeckNewsShown), false);

    /// <summary>
    /// Gets the applications queued for a device reset.
    /// </summary>
    public static Setting<IList<AudioAppSettings>> AppsQueuedForDeviceReset { get; } =
        new(MixerConfigurationCategory, nameof(AppsQueuedForDeviceReset), []);

    /// <summary>
    /// Gets the persisted data master event data.
    /// </summary>
    public static Setting<string> DataMasterEventPersistence { get; } =
        new("General", nameof(DataMasterEventPersistence), string.Empty);

    /// <summary>
    /// Gets the Soundboard configuration.
    /// </summary>
    public static Setting<SoundboardConfiguration?> SoundboardConfiguration { get; } =
        new(SoundboardCategory, nameof(SoundboardConfiguration), null);

    /// <summary>
    /// Gets the recently used emoji.
    /// </summary>
    public static Setting<List<string>?> RecentEmoji { get; } =
        new(SoundboardCategory, nameof(RecentEmoji), null);

    /// <summary>
    /// Gets the hosts allowed to open the Soundboard deep-link URL scheme.
    /// Defaults to the built-in host list.
    /// </summary>
    public static Setting<IReadOnlyList<string>> SoundboardAllowedHosts { get; } =
        new(SoundboardCategory, nameof(SoundboardAllowedHosts), SoundboardDeepLink.DefaultAllowedHosts);

    /// <summary>Buffer latency in milliseconds.</summary>
    public static Setting<int> BufferLatencyMs { get; } =
        new(WaveCastCategory, nameof(BufferLatencyMs), 20);

    /// <summary>Custom discovery port override.</summary>
    public static Setting<int> CustomDiscoveryPort { get; } =
        new(WaveCastCategory, nameof(CustomDiscoveryPort), 5456);

    /// <summary>Name of the channel device.</summary>
    public static Setting<string> ChannelDevice { get; } =
        new(WaveCastCategory, nameof(ChannelDevice), string.Empty);

    /// <summary>Name of the mix device.</summary>
    public static Setting<string> MixDevice { get; } =
        new(WaveCastCategory, nameof(MixDevice), string.Empty);

    /// <summary>Peers to connect to automatically.</summary>
    public static Setting<string> AutoConnectPeers { get; } =
        new(WaveCastCategory, nameof(AutoConnectPeers), string.Empty);

    /// <summary>Trusted peers.</summary>
    public static Setting<string> TrustedPeers { get; } =
        new(WaveCastCategory, nameof(TrustedPeers), string.Empty);

    /// <summary>Denied peers.</summary>
    public static Setting<string> DeniedPeers { get; } =
        new(WaveCastCategory, nameof(DeniedPeers), string.Empty);

    /// <summary>Index of the preferred network adapter.</summary>
    public static Setting<ulong> PreferredNetworkAdapter { get; } =
        new(WaveCastCategory, nameof(PreferredNetworkAdapter), (ulong)0);

    /// <summary>Network adapters the user has acknowledged.</summary>
    public static Setting<string> AcknowledgedAdapters { get; } =
        new(WaveCastCategory, nameof(AcknowledgedAdapters), string.Empty);

    /// <summary>
    /// Station's friendly display name. Empty = no friendly name set.
    /// </summary>
    public static Setting<string> CustomDisplayName { get; } =
        new(WaveCastCategory, nameof(CustomDisplayName), string.Empty);

    /// <summary>
    /// Persisted peer display names. Empty string = no aliases.
    /// </summary>
    public static Setting<string> PeerDisplayNames { get; } =
        new(WaveCastCategory, nameof(PeerDisplayNames), string.Empty);

    /// <summary>
    /// Per-peer routing ledger. Empty = no entries.
    /// </summary>
    public static Setting<string> WaveCastRoutingLedger { get; } =
        new(WaveCastCategory, nameof(WaveCastRoutingLedger), string.Empty);

    /// <summary>
    /// True once the routing onboarding has been shown.
    /// </summary>
    public static Setting<bool> WaveCastOnboardingShown { get; } =
        new(WaveCastCategory, nameof(WaveCastOnboardingShown), false);
}
