/*
 * Builds what this engine sends to a remote peer: a mixer snapshot, a catalog of audio apps and a
 * catalog of hardware input devices. Building the snapshot is handed to MixerSnapshotBuilder,
 * which also receives the remote store's latest snapshot and both optional dependencies. The app
 * catalog is built on the thread pool. It gives each app a session id, drops apps whose id is
 * missing or repeated, resolves an icon for each app and logs counts and skipped apps. The device
 * catalog keeps hardware inputs and drops empty or repeated ids.
 */
namespace Obvoto.WaveLink.AppLogic.Services.WaveCast.Local;

using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Services.AppCatalog;
using Obvoto.WaveLink.AppLogic.Services.AppRouting;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Inbound;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Dto;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.ProcessIcons;
using System.Linq;

/// <summary>
/// The send-side view of the engine's mixer state -- the snapshot a remote engine receives,
/// along with the app and input device catalogs it can pick from.
/// The construction is in MixerSnapshotBuilder.
/// </summary>
internal sealed class LocalMixerSnapshotProvider : ILocalMixerSnapshotProvider
{
    private readonly IAudioMixer _audioMixer;
    private readonly IAudioAppRouting _audioAppRouting;
    private readonly ISettingsService _settingsService;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly ISuggestionProvider _suggestionProvider;
    private readonly IProcessIconCache _processIconCache;
    private readonly IMixIconDefaultsProvider _iconDefaults;
    private readonly IWaveCastEngine _waveCastEngine;
    private readonly IRemoteMixerStateStore _remoteStore;
    private readonly IDeviceSupportService _deviceSupportService;
    private readonly IAudioPluginHostService _audioPluginHostService;
    private readonly IChannelBoostService _channelBoostService;
    private readonly ILogger<LocalMixerSnapshotProvider> _logger;
    /// <summary>
    /// Optional dependencies: when none is supplied they stay null and are handed to the builder
    /// unchanged.
    /// </summary>
    private readonly IMonitoringDeviceStateProvider? _monitoringState;
    private readonly IInputChannelCapacity? _inputChannelCapacity;

    public LocalMixerSnapshotProvider(IAudioMixer audioMixer, IAudioAppRouting audioAppRouting, ISettingsService settingsService,
        IAudioDeviceManager audioDeviceManager, ISuggestionProvider suggestionProvider, IProcessIconCache processIconCache,
        IMixIconDefaultsProvider iconDefaults, IWaveCastEngine waveCastEngine, IRemoteMixerStateStore remoteStore,
        IDeviceSupportService deviceSupportService, IAudioPluginHostService audioPluginHostService,
        IChannelBoostService channelBoostService, ILogger<LocalMixerSnapshotProvider> logger,
        IMonitoringDeviceStateProvider? monitoringState = null,
        IInputChannelCapacity? inputChannelCapacity = null)
    {
        _audioMixer = audioMixer;
        _audioAppRouting = audioAppRouting;
        _settingsService = settingsService;
        _audioDeviceManager = audioDeviceManager;
        _suggestionProvider = suggestionProvider;
        _processIconCache = processIconCache;
        _iconDefaults = iconDefaults;
        _waveCastEngine = waveCastEngine;
        _remoteStore = remoteStore;
        _deviceSupportService = deviceSupportService;
        _audioPluginHostService = audioPluginHostService;
        _channelBoostService = channelBoostService;
        _logger = logger;
        _monitoringState = monitoringState;
        _inputChannelCapacity = inputChannelCapacity;
    }

    /// <inheritdoc />
    public RemoteMixerSnapshot BuildMixerSnapshot()
    {
        // The remote store's latest snapshot is one of the builder's inputs; it is null before any
        // snapshot has arrived and after the store is reset.
        return MixerSnapshotBuilder.Build(_audioMixer, _settingsService, _iconDefaults, _waveCastEngine, _deviceSupportService,
            _audioDeviceManager, _monitoringState, _remoteStore.LatestRemoteSnapshot, _audioPluginHostService, _channelBoostService,
            _inputChannelCapacity);
    }

    /// <inheritdoc />
    public Task<IReadOnlyList<RemoteProcessDto>> BuildAvailableProcesses()
    {
        // Task.Run moves the whole catalog build, including the icon lookup for each app, off the
        // caller's thread.
        return Task.Run(BuildAvailableProcessesCore);
    }

    private async Task<IReadOnlyList<RemoteProcessDto>> BuildAvailableProcessesCore()
    {
        var seen = new HashSet<string>();
        var processes = new List<RemoteProcessDto>();
        // The loop awaits icon resolution for each app, so it walks a copy taken up front rather
        // than the live Applications collection.
        var appsCopy = _audioAppRouting.Applications.ToList();
        var skippedNoId = new List<string>();
        var skippedDuplicateId = new List<string>();

        foreach (var app in appsCopy)
        {
            var id = WaveCastSessionId.ForSession(app);
            // An app whose session id is null or empty is left out of the catalog and recorded for
            // the warning log.
            if (string.IsNullOrEmpty(id))
            {
                skippedNoId.Add(Describe(app));
                continue;
            }
            // HashSet.Add returns false for a repeat, so the first app with a given id wins; if
            // two apps both map to id "x", only one entry is sent and the second is logged with "
            // id=x" appended.
            if (!seen.Add(id))
            {
                skippedDuplicateId.Add(Describe(app) + " id=" + id);
                continue;
            }

            var priority = _suggestionProvider.GetPriority(app);
            processes.Add(new RemoteProcessDto
            {
                Id = id,
                Name = app.AppInfo.DisplayName,
                IconPath = await MixerSnapshotBuilder.ResolveIconPathAsync(_processIconCache, app.AppInfo),
                GroupType = MapGroup(priority),
            });
        }

        // The totals line is logged on every call; each of the two warnings is logged only when
        // its list is non-empty.
        _logger.LogInformation("{Total} apps in the routing service, {Sent} in the catalog", appsCopy.Count, processes.Count);
        if (skippedNoId.Count > 0)
            _logger.LogWarning("Skipped {Count} apps with no id: {Apps}", skippedNoId.Count, string.Join(", ", skippedNoId));
        if (skippedDuplicateId.Count > 0)
            _logger.LogWarning("Skipped {Count} apps with a duplicate id: {Apps}", skippedDuplicateId.Count, string.Join(", ", skippedDuplicateId));

        return processes;
    }

    /// <summary>
    /// Mark reduces each identifier to a presence flag, so logs show which fields exist without
    /// showing their values; an app with no aumid but with an exe path and a process name prints
    /// "[aumid=- exe=Y proc=Y]".
    /// </summary>
    private static string Describe(AudioAppModel app)
        => $"{app.AppInfo.DisplayName} [aumid={Mark(app.AppInfo.Aumid)} exe={Mark(app.AppInfo.ExecutablePath)} proc={Mark(app.AppInfo.ProcessName)}]";

    private static char Mark(string? value) => string.IsNullOrWhiteSpace(value) ? '-' : 'Y';

    /// <inheritdoc />
    public IReadOnlyList<RemoteAudioDeviceDto> BuildAvailableInputDevices()
    {
        var seen = new HashSet<string>();
        // The Where that calls seen.Add runs lazily inside ToList, in one pass with a fresh set on
        // each call. Devices whose derived id is empty are dropped, and when ids repeat only the
        // first device is kept.
        return _audioDeviceManager.GetAllAudioDevices()
            .Where(d => d.DeviceType.IsHardwareInputDevice())
            .Select(d => new RemoteAudioDeviceDto
            {
                Id = AudioDeviceInfo.New(d).Id,
                Name = d.Name,
                IsPresent = d.IsPresent,
            })
            .Where(d => !string.IsNullOrEmpty(d.Id) && seen.Add(d.Id))
            .ToList();
    }

    /// <summary>
    /// Only the exact priorities 75 and 50 map to SuggestedApps and 100 maps to ActiveApps; any
    /// other value, such as 60 or 0, falls to InstalledApps.
    /// </summary>
    private static RemoteAvailableInputGroupType MapGroup(int priority) => priority switch
    {
        75 => RemoteAvailableInputGroupType.SuggestedApps,
        50 => RemoteAvailableInputGroupType.SuggestedApps,
        100 => RemoteAvailableInputGroupType.ActiveApps,
        _ => RemoteAvailableInputGroupType.InstalledApps,
    };
}
