/*
 * Persists and restores the audio mixer's state through the settings service. Load reads the
 * stored channel boost, mix, input, main output, ducking, device parameter and default device
 * settings into the mixer and its related services, seeds a default setup when no mixes exist,
 * then marks the config loaded and starts the save scheduler. Save runs on each SaveDue event and
 * writes the live state back under _saveLock; Dispose and TeardownForRestart also call SaveCore
 * under that lock. SaveCore does nothing until Load has finished, or while _dfuActive is set or
 * the device support service reports a DFU device. A DFU exit event arms a two-second one-shot
 * timer that reapplies the stored settings and then clears _dfuActive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.IODevices;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.ChannelBoost;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.AppLogic.Services.WaveCast.Reconciliation;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.Configuration;

/// <summary>
/// Implementation of the configuration service that coordinates between the audio mixer and individual audio mix configurations
/// </summary>
internal class Configuration : IConfiguration, IDisposable
{
    #region Fields

    private readonly ISettingsService _settingsService;
    private readonly IAudioMixer _audioMixer;
    private readonly IAudioDeviceManager _audioDeviceManager;
    private readonly IIODeviceManager _ioDeviceManager;
    private readonly IDeviceSupportService _deviceSupport;
    private readonly IChannelBoostService _channelBoostService;
    private readonly IAudioEngine _audioEngine;
    private readonly IHardwareMixingObserverService _hardwareMixingObserver;
    private readonly IHwMixerInputSelectionService _hwMixerInputSelection;
    private readonly IConfigurationSaveScheduler _saveScheduler;
    /// <summary>
    /// Optional; the WaveCast routing remap in Load runs only when both this ledger and
    /// _waveCastEngine were supplied.
    /// </summary>
    private readonly IWaveCastRoutingLedger? _waveCastRoutingLedger;
    private readonly IWaveCastEngine? _waveCastEngine;
    /// <summary>
    /// One-shot timer for the reload after a DFU exit. It is replaced on each exit event, and
    /// disposed by Dispose and TeardownForRestart.
    /// </summary>
    private ITimer? _dfuRecoveryTimer;
    private readonly TimeProvider _timeProvider;
    /// <summary>
    /// Lets only one SaveCore run at a time, and keeps the _configLoaded changes from interleaving
    /// with a running save.
    /// </summary>
    private readonly Lock _saveLock = new();
    private readonly ILogger<Obvoto.WaveLink.AppLogic.Services.Configuration.Configuration> _logger;
    /// <summary>
    /// Stays false until Load has finished every step. It goes back to false in TeardownForRestart,
    /// so saves made in between return at once.
    /// </summary>
    private bool _configLoaded;
    /// <summary>
    /// Volatile because the DFU event handler and the timer callback write it outside _saveLock,
    /// while SaveCore reads it.
    /// </summary>
    private volatile bool _dfuActive;

    #endregion

    #region Ctor

    /// <summary>
    /// Creates a new instance of the Configuration service
    /// </summary>
    /// <param name="audioMixer">Audio mixer to monitor for changes</param>
    /// <param name="audioDeviceManager">Audio device manager for default device configuration</param>
    /// <param name="ioDeviceManager">IO device manager for creating input/output devices</param>
    /// <param name="deviceSupport">Device support service for device parameter configuration</param>
    /// <param name="settingsService">Persistent settings provider</param>
    /// <param name="logger">Logger instance</param>
    public Configuration(IAudioMixer audioMixer,
        IAudioDeviceManager audioDeviceManager,
        IIODeviceManager ioDeviceManager,
        IDeviceSupportService deviceSupport,
        IChannelBoostService channelBoostService,
        IAudioEngine audioEngine,
        IHardwareMixingObserverService hardwareMixingObserver,
        IHwMixerInputSelectionService hwMixerInputSelection,
        IConfigurationSaveScheduler saveScheduler,
        ISettingsService settingsService,
        TimeProvider timeProvider,
        ILogger<Obvoto.WaveLink.AppLogic.Services.Configuration.Configuration> logger,
        IWaveCastRoutingLedger? waveCastRoutingLedger = null,
        IWaveCastEngine? waveCastEngine = null)
    {
        _settingsService = settingsService;
        _audioMixer = audioMixer;
        _audioDeviceManager = audioDeviceManager;
        _ioDeviceManager = ioDeviceManager;
        _deviceSupport = deviceSupport;
        _channelBoostService = channelBoostService;
        _audioEngine = audioEngine;
        _hardwareMixingObserver = hardwareMixingObserver;
        _hwMixerInputSelection = hwMixerInputSelection;
        _saveScheduler = saveScheduler;
        _logger = logger;
        _waveCastRoutingLedger = waveCastRoutingLedger;
        _waveCastEngine = waveCastEngine;
        _timeProvider = timeProvider;
        // Handlers are attached here, before Load. A SaveDue that arrives early is ignored by the
        // _configLoaded check in SaveCore.
        _saveScheduler.SaveDue += OnSaveDue;
        _audioMixer.AudioMixChanged += OnAudioMixChanged;
        _deviceSupport.ReloadDeviceSettingsConfig += OnLoadDeviceSettingsConfiguration;
        _deviceSupport.DfuDeviceConnectionChanged += OnDfuDeviceConnectionChanged;

    }

    /// <summary>
    /// Handles DFU device connection changes from Wave:3 hardware DFU detection.
    /// On DFU enter: suspends saves. On DFU exit: triggers config reload after device reconnects.
    /// </summary>
    private void OnDfuDeviceConnectionChanged(object? sender, bool isDfuConnected)
    {
        // Entering DFU sets the flag at once so SaveCore starts skipping. Leaving does not clear
        // it here; only the reload's finally block does.
        if (isDfuConnected)
        {
            _dfuActive = true;
            _logger.LogInformation("DFU mode entered - configuration saves are suspended");
        }
        else
        {
            _logger.LogInformation("DFU mode exited - scheduling configuration reload");
            // Disposing the pending timer restarts the two-second delay, so repeated exit events
            // close together produce a single reload.
            _dfuRecoveryTimer?.Dispose();
            // The due time is two seconds and the period is infinite, so the callback fires once.
            _dfuRecoveryTimer = _timeProvider.CreateTimer(_ =>
            {
                ReloadAfterDfuRecovery();
            }, null, TimeSpan.FromSeconds(2), Timeout.InfiniteTimeSpan);
        }
    }

    /// <summary>
    /// Re-applies the current configuration state after a Wave:3 DFU reset and replug.
    /// </summary>
    private void ReloadAfterDfuRecovery()
    {
        _logger.LogInformation("Reloading configuration after DFU recovery");
        try
        {
            // Device refreshes are deferred and engine timer ticks are paused while the loads run.
            // The inner finally flushes and resumes them even if a load throws.
            _audioEngine.DeferDeviceRefresh = true;
            _audioEngine.SuspendTimerTicks();
            try
            {
                // Follows the same order as Load, but without seeding defaults, the icon remap,
                // the WaveCast remap or the WaveXLRPro output defaults. The id remap returned by
                // LoadConfiguration is discarded here.
                _channelBoostService.LoadStates(_settingsService.Get<Dictionary<string, ChannelBoostState>>(AppLogicSettings.ChannelBoostSettings));
                _audioMixer.LoadConfiguration(
                    _settingsService.Get<Dictionary<string, MixSettings>>(AppLogicSettings.MixSettings),
                    ResolveAndPersistInputSettings(),
                    _settingsService.Get<MainOutputDeviceSettings?>(AppLogicSettings.MainOutputDeviceSettings),
                    _settingsService.Get<DuckingSettings?>(AppLogicSettings.DuckingSettings));
                _audioMixer.LoadMainOutputPriorityConfiguration(_settingsService.Get<MainOutputPriorityConfiguration?>(AppLogicSettings.MainOutputPrioritySettings));
                _ioDeviceManager.InitializeWithMMDevices();
                _deviceSupport.LoadConfiguration(_settingsService.Get<Dictionary<string, DeviceParameterSettings>>(AppLogicSettings.DeviceParameterSettings));
                _audioDeviceManager.LoadDefaultDeviceConfiguration(_settingsService.Get<DefaultDeviceSettings?>(AppLogicSettings.DefaultDeviceSettings));
                RegisterOfflinePreferredDefaultDevices(_settingsService.Get<DefaultDeviceSettings?>(AppLogicSettings.DefaultDeviceSettings));
            }
            finally
            {
                // This runs before the outer catch logs, so the engine always leaves the deferred
                // state.
                _audioEngine.FlushDeferredDeviceRefresh();
                _audioEngine.ResumeTimerTicks();
            }
        }
        catch (Exception ex)
        {
            // A failed reload is only logged; the mixer keeps whatever state the loads reached.
            _logger.LogError(ex, "Failed to reload configuration after DFU recovery");
        }
        finally
        {
            // Clears the flag whether the reload succeeded or failed, so the next save writes the
            // mixer's state as it stands.
            _dfuActive = false;
            _logger.LogInformation("DFU recovery complete - configuration saves resumed");
        }
    }

    /// <summary>
    /// Handles audio mix collection changes and removes icons of removed inputs
    /// </summary>
    /// <param name="sender">The audio mixer sender</param>
    /// <param name="e">The collection change event arguments</param>
    private void OnAudioMixChanged(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        // Only input collection changes are handled; other mix collection changes are ignored.
        if (e is not AudioInputCollectionChangedEventArgs inputChange)
            return;

        if (inputChange.Action == CollectionAction.Remove)
        {
            // Only removals prune icons. Added or otherwise changed inputs leave the icon settings
            // untouched.
            RemoveInputIcons(inputChange.Items.Select(static input => input.InputId.Id));
        }
    }

    private void OnSaveDue(object? sender, EventArgs e)
    {
        // Save takes _saveLock, so a scheduled save waits for any save already running.
        Save();
    }

    /// <summary>
    /// Removes stale input icon entries for inputs that have been removed from the mixer.
    /// </summary>
    /// <param name="inputIds">Removed audio input ids.</param>
    private void RemoveInputIcons(IEnumerable<string> inputIds)
    {
        // The stored dictionary is changed in place and written back only if at least one key was
        // actually removed.
        var icons = _settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);
        var didRemove = false;

        foreach (var inputId in inputIds)
        {
            // Ids without an icon entry are skipped. For removed ids "a" and "b", where only "b"
            // has an icon, one entry is removed and one Set follows.
            if (icons.Remove(inputId))
            {
                didRemove = true;
                _logger.LogInformation("Removed orphaned input icon for removed input {InputId}", inputId);
            }
        }

        if (didRemove)
        {
            _settingsService.Set(AppLogicSettings.InputIcons, icons);
        }
    }

    /// <summary>
    /// Resolves overflow among Wave XLR Pro + software inputs by asking the interactive
    /// selection service. The chosen kept subset is authoritative over the persisted config:
    /// any other input is dropped and the resolved state is persisted so restart is deterministic.
    /// </summary>
    /// <returns>Input settings to use for the session (possibly narrowed)</returns>
    private Dictionary<string, InputSettings> ResolveAndPersistInputSettings()
    {
        // Both Load and the DFU reload call this, so either one can narrow and rewrite the stored
        // inputs.
        var inputSettings = _settingsService.Get<Dictionary<string, InputSettings>>(AppLogicSettings.InputSettings);

        // The selection service gets the stored inputs and the current hardware mixing mode. A
        // null result is handed to the non-interactive fallback below.
        var keep = _hwMixerInputSelection.ResolveOverflow(
            inputSettings,
            _hardwareMixingObserver.IsHardwareMixingEnabled);

        // Overflow that could not be resolved interactively (e.g. headless):
        // fall back to the safe non-interactive consequence instead of creating an unbounded
        // device set that a later reconcile would destroy.
        keep ??= BuildOverflowFallbackKeepSet(inputSettings);

        // Still null means there is nothing to narrow. The stored settings are returned as they
        // are and nothing is written.
        if (keep is null)
        {
            return inputSettings;
        }

        // Keeps the stored entries whose key is in the keep set. Keys in the set that have no
        // stored entry are ignored.
        var resolved = inputSettings
            .Where(kvp => keep.Contains(kvp.Key))
            .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

        _logger.LogInformation(
            "Hardware-mixer overflow resolved: keeping {KeptCount} of {OriginalCount} inputs.",
            resolved.Count, inputSettings.Count);

        // Writing the narrowed set and dropping the icons of removed inputs makes the reduction
        // carry over to the next start.
        _settingsService.Set(AppLogicSettings.InputSettings, resolved);
        RemoveInputIcons(inputSettings.Keys.Where(key => !keep.Contains(key)));

        return resolved;
    }

    /// <summary>
    /// Builds the headless overflow fallback keep-set, or null when there is no overflow or
    /// hardware mixing is disabled. Keeps all pro-mic channels plus other inputs in saved
    /// order up to the cap of 8.
    /// </summary>
    private IReadOnlySet<string>? BuildOverflowFallbackKeepSet(IReadOnlyDictionary<string, InputSettings> inputSettings)
    {
        // Without hardware mixing no cap applies, so nothing is dropped.
        if (!_hardwareMixingObserver.IsHardwareMixingEnabled)
        {
            return null;
        }

        // Holds the inputs that are not WaveXLRPro, in the dictionary's enumeration order. Only
        // these count toward the cap of 8.
        var ordered = inputSettings
            .Where(kvp => kvp.Value.WaveDeviceType != WaveDeviceType.WaveXLRPro)
            .ToList();

        // Example: 3 WaveXLRPro inputs plus 8 others returns null. 3 plus 10 others keeps all 3
        // and the first 8 of the others, and drops 2.
        if (ordered.Count <= 8)
        {
            return null;
        }

        // The caller's keep.Contains uses this set, so key matching is ordinal and case-sensitive.
        var kept = new HashSet<string>(StringComparer.Ordinal);

        foreach (var kvp in inputSettings)
        {
            if (kvp.Value.WaveDeviceType == WaveDeviceType.WaveXLRPro)
            {
                kept.Add(kvp.Key);
            }
        }

        foreach (var kvp in ordered.Take(8))
        {
            kept.Add(kvp.Key);
        }

        // Names from the ninth non-WaveXLRPro input onward; they are enumerated only when
        // string.Join builds the log text.
        var dropped = ordered.Skip(8).Select(kvp => kvp.Value.InputName);

        _logger.LogWarning(
            "Hardware-mixer overflow could not be resolved interactively; deterministically dropping {DropCount} channel(s) to fit the {Max}-input limit: {Dropped}.",
            ordered.Count - 8,
            8,
            string.Join(", ", dropped));

        return kept;
    }

    private void OnLoadDeviceSettingsConfiguration(object? sender, AudioInputId inputId)
    {
        // Reapplies the stored device parameters for the one input named by the event.
        _deviceSupport.LoadDeviceConfiguration(inputId, _settingsService.Get<Dictionary<string, DeviceParameterSettings>>(AppLogicSettings.DeviceParameterSettings));
    }

    /// <summary>
    /// Registers offline saved preferred default devices in IODeviceManager so VAD completion can match them by WaveLinkDeviceId.
    /// This is required for offline USB devices that cannot be recreated from MMDevice during startup.
    /// </summary>
    private void RegisterOfflinePreferredDefaultDevices(DefaultDeviceSettings? settings)
    {
        // No saved default device settings means there is nothing to register.
        if (settings is null)
        {
            return;
        }

        // Runs only when no preferred input is currently resolved and a saved input with a
        // non-empty id exists. The returned device is discarded; the call is made so the manager
        // holds the device.
        if (_audioDeviceManager.PreferredDefaultInputDevice is null &&
            settings.DefaultInputDevice is { } savedInput &&
            !string.IsNullOrEmpty(savedInput.Id))
        {
            var info = IOAudioDeviceInformation.Create(savedInput);
            _ioDeviceManager.GetOrCreateInputDevice(info);
        }

        // Same rule for the output side, checked separately, so either side can be registered on
        // its own.
        if (_audioDeviceManager.PreferredDefaultOutputDevice is null &&
            settings.DefaultOutputDevice is { } savedOutput &&
            !string.IsNullOrEmpty(savedOutput.Id))
        {
            var info = IOAudioDeviceInformation.Create(savedOutput);
            _ioDeviceManager.GetOrCreateOutputDevice(info);
        }
    }

    #endregion

    #region IDisposable Implementation

    /// <summary>
    /// Disposes the service and unsubscribes from all events
    /// </summary>
    public void Dispose()
    {
        // The scheduler handler is detached and the scheduler stopped before the final save, so no
        // new scheduled save is started during shutdown.
        _saveScheduler.SaveDue -= OnSaveDue;
        _saveScheduler.Stop();
        _dfuRecoveryTimer?.Dispose();

        // Unsubscribe from audio mixer events
        _audioMixer.AudioMixChanged -= OnAudioMixChanged;
        _deviceSupport.ReloadDeviceSettingsConfig -= OnLoadDeviceSettingsConfiguration;
        _deviceSupport.DfuDeviceConnectionChanged -= OnDfuDeviceConnectionChanged;

        // The final save takes the lock and follows the same rules: it is skipped if Load never
        // finished or DFU is active.
        using (_saveLock.EnterScope())
        {
            SaveCore();
        }
    }

    #endregion

    /// <summary>
    /// Tears down all observer registrations and timers so the app can be cleanly restarted.
    /// The service itself remains alive for the next Load() call.
    /// </summary>
    public void TeardownForRestart()
    {
        _logger.LogInformation("Tearing down Configuration for restart");

        // Event subscriptions stay attached here. Load later reattaches AudioMixChanged without
        // creating a duplicate.
        _saveScheduler.Stop();
        _dfuRecoveryTimer?.Dispose();
        // Nulling the field after disposal leaves no pending DFU reload for the next Load.
        _dfuRecoveryTimer = null;

        // Save current state before teardown
        using (_saveLock.EnterScope())
        {
            // The state is saved first, then the flags are reset inside the same lock, so no Save
            // can run between the two. Clearing _dfuActive drops any DFU suspension still pending.
            SaveCore();
            _configLoaded = false;
            _dfuActive = false;
        }
    }

    /// <summary>
    /// Loads the configuration and instantiates the User Configuration.
    /// </summary>
    /// <param name="preStartupDefaultOutput">A fresh pre-startup default output; used when no main output is configured. Null uses the observer's cached default.</param>
    public void Load(IMMAudioDeviceModel? preStartupDefaultOutput = null)
    {
        _logger.LogInformation("Initializing configuration");
        // Device refreshes are deferred and timer ticks paused for the whole load; the finally
        // block flushes and resumes them even when a step throws.
        _audioEngine.DeferDeviceRefresh = true;
        _audioEngine.SuspendTimerTicks();
        try
        {
            _channelBoostService.LoadStates(_settingsService.Get<Dictionary<string, ChannelBoostState>>(AppLogicSettings.ChannelBoostSettings));
            // Captured before ResolveAndPersistInputSettings may narrow and overwrite the stored
            // inputs. EnsureXlrProHardwareOutputDefaults checks this earlier set.
            var savedInputSettings = _settingsService.Get<Dictionary<string, InputSettings>>(AppLogicSettings.InputSettings);
            var inputSettings = ResolveAndPersistInputSettings();
            // The returned map pairs stored ids with the ids actually loaded. It is used only for
            // the icon and WaveCast key remapping below.
            var loadedIdRemap = _audioMixer.LoadConfiguration(
                _settingsService.Get<Dictionary<string, MixSettings>>(AppLogicSettings.MixSettings),
                inputSettings,
                _settingsService.Get<MainOutputDeviceSettings?>(AppLogicSettings.MainOutputDeviceSettings),
                _settingsService.Get<DuckingSettings?>(AppLogicSettings.DuckingSettings));
            _audioMixer.LoadMainOutputPriorityConfiguration(_settingsService.Get<MainOutputPriorityConfiguration?>(AppLogicSettings.MainOutputPrioritySettings));

            // Icon keys are remapped after the mixer load, so the loaded id remap takes priority
            // over the mode-based remap.
            RemapIconSettingsForMode(_hardwareMixingObserver.IsHardwareMixingEnabled, loadedIdRemap);

            // Heal persisted WaveCast routing for every remapped local ID. No-op when nothing was renamed.
            if (loadedIdRemap is not null && loadedIdRemap.Count > 0
                && _waveCastRoutingLedger is not null && _waveCastEngine is not null)
            {
                _waveCastRoutingLedger.RemapLocalIds(loadedIdRemap, _waveCastEngine.GetLocalComputerName());
            }

            // Defaults are seeded only when loading produced no mixes at all.
            if (_audioMixer.Mixes.Count == 0)
            {
                InitializeDefaultConfiguration(preStartupDefaultOutput);
            }

            // Runs on loaded and seeded configurations alike; it may add hardware outputs to the
            // Personal Mix.
            EnsureXlrProHardwareOutputDefaults(savedInputSettings);

            _ioDeviceManager.InitializeWithMMDevices();
            _deviceSupport.LoadConfiguration(_settingsService.Get<Dictionary<string, DeviceParameterSettings>>(AppLogicSettings.DeviceParameterSettings));
            _audioDeviceManager.LoadDefaultDeviceConfiguration(_settingsService.Get<DefaultDeviceSettings?>(AppLogicSettings.DefaultDeviceSettings));
            RegisterOfflinePreferredDefaultDevices(_settingsService.Get<DefaultDeviceSettings?>(AppLogicSettings.DefaultDeviceSettings));
        }
        finally
        {
            _audioEngine.FlushDeferredDeviceRefresh();
            _audioEngine.ResumeTimerTicks();
        }
        // The flag is set only after every load step has finished, and under the lock, so a save
        // never sees a half-loaded mixer as loaded.
        using (_saveLock.EnterScope())
        {
            _configLoaded = true;
        }
        // Removing before adding keeps a single subscription when Load runs again after
        // TeardownForRestart.
        _audioMixer.AudioMixChanged -= OnAudioMixChanged;
        _audioMixer.AudioMixChanged += OnAudioMixChanged;

        // Scheduled saves start last, after the config is marked loaded.
        _saveScheduler.Start();
    }

    private void InitializeDefaultConfiguration(IMMAudioDeviceModel? preStartupDefaultOutput)
    {
        // Mixes are created first: AddMainOutputDevice looks up the main mix by id, and the switch
        // below activates input mixes per mix.
        CreateDefaultMixes();
        AddMainOutputDevice(preStartupDefaultOutput);
        AddDefaultInputs();

        foreach (var mix in _audioMixer.Mixes)
        {
            // Mixes are matched by display name. A mix with any other name keeps its inputs
            // inactive and gets no extra outputs.
            switch (mix.Name)
            {
                case "Personal Mix":
                {
                    // Activate system input on personal mix
                    var systemInputMixes = _audioMixer.InputMixes
                        .Where(inputMix => inputMix.AudioInputModel.Name == "System" && inputMix.AudioMixId == mix.AudioMixId)
                        .ToList();
                    // Duplicate System input mixes are only logged; just the first one is
                    // activated.
                    if (systemInputMixes.Count > 1)
                        _logger.LogWarning("Found {Count} system input mixes for personal mix {MixId}. Activating the first match.", systemInputMixes.Count, mix.AudioMixId.Id);
                    systemInputMixes.FirstOrDefault()?.Activate();

                    // Route Hardware monitoring outputs to Personal Mix.
                    foreach (var deviceInfo in _audioDeviceManager.GetAllIODeviceInformation().Where(d => d.DeviceType == AudioDeviceType.WaveHardwareOutputDevice))
                    {
                        // Skips the hardware output that is already the main output, matched by
                        // either endpoint id or WaveLink id, so it is not added to the mix twice.
                        if (_audioMixer.MainOutputDevice is not null &&
                            (deviceInfo.EndpointId == _audioMixer.MainOutputDevice.Id ||
                             deviceInfo.WaveLinkDeviceId == _audioMixer.MainOutputDevice.Id))
                            continue;

                        var outputDevice = _ioDeviceManager.GetOrCreateOutputDevice(deviceInfo);
                        mix.AddOutputDevice(outputDevice);
                    }
                    break;
                }
                case "Stream Mix":
                {
                    // Activate all inputs on Stream Mix
                    foreach (var inputMix in _audioMixer.InputMixes.Where(inputMix => inputMix.AudioMixId == mix.AudioMixId))
                    {
                        // Every input mix that belongs to the Stream Mix is activated, whatever
                        // its device type.
                        inputMix.Activate();
                    }
                    break;
                }
                case "Chat Mix":
                {
                    // Activate physical Mic  and audio Pipeline on Chat Mix
                    foreach (var inputMix in _audioMixer.InputMixes.Where(inputMix => (inputMix.AudioInputModel.AudioDeviceType == AudioDeviceType.WaveHardwareInputDevice ||
                                                                                       inputMix.AudioInputModel.AudioDeviceType == AudioDeviceType.WaveMicPipelineDevice) && 
                                                                                       inputMix.AudioMixId == mix.AudioMixId))
                    {
                        // Only hardware input and mic pipeline devices are activated here.
                        inputMix.Activate();
                    }
                    break;
                }
            }
        }

        // Checks only for null, not IsPresent. AddMainOutputDevice may have fallen back to the
        // manager's default, yet System still becomes the preferred output.
        if (preStartupDefaultOutput is not null)
        {
            SetSystemAsDefaultOutput();
        }
    }

    private void EnsureXlrProHardwareOutputDefaults(IReadOnlyDictionary<string, InputSettings> savedInputSettings)
    {
        // Nothing is defaulted unless hardware mixing is enabled.
        if (!_hardwareMixingObserver.IsHardwareMixingEnabled)
        {
            return;
        }

        // If any stored input before narrowing is a WaveXLRPro, existing routing is left as it is.
        if (savedInputSettings.Values.Any(input => input.WaveDeviceType == WaveDeviceType.WaveXLRPro))
        {
            return;
        }

        var personalMix = _audioMixer.Mixes.FirstOrDefault(mix => mix.Name == "Personal Mix");
        if (personalMix is null)
        {
            _logger.LogWarning("No Personal Mix found; cannot default XLR Pro hardware outputs.");
            return;
        }

        var hardwareOutputDevices = _audioDeviceManager.GetAllIODeviceInformation()
            .Where(info => info.DeviceType == AudioDeviceType.WaveHardwareOutputDevice)
            .ToList();

        // Each mapped output is skipped if any mix already routes it, if no matching hardware
        // device exists, or if it is the main output. Otherwise it is added to the Personal Mix.
        foreach (var outputInternalId in WaveDeviceDefinitions.WaveXlrProOutputMapping.Keys)
        {
            // Internal ids are compared case-insensitively, both against routed sinks and against
            // available devices.
            var alreadyRouted = _audioMixer.Mixes.Any(mix => mix.OutputDevicesSink.Any(device =>
                WaveDeviceDefinitions.GetInternalIdFromInputId(device.WaveLinkDeviceId).Equals(outputInternalId, StringComparison.OrdinalIgnoreCase)));
            if (alreadyRouted)
            {
                continue;
            }

            var deviceInfo = hardwareOutputDevices.FirstOrDefault(info =>
                WaveDeviceDefinitions.GetInternalIdFromInputId(info.WaveLinkDeviceId).Equals(outputInternalId, StringComparison.OrdinalIgnoreCase));
            if (deviceInfo is null)
            {
                _logger.LogWarning("XLR Pro hardware output {OutputId} is not available; skipping default routing.", outputInternalId);
                continue;
            }

            if (_audioMixer.MainOutputDevice is not null &&
                (deviceInfo.EndpointId == _audioMixer.MainOutputDevice.Id ||
                 deviceInfo.WaveLinkDeviceId == _audioMixer.MainOutputDevice.Id))
            {
                continue;
            }

            var outputDevice = _ioDeviceManager.GetOrCreateOutputDevice(deviceInfo);
            // AddOutputDevice returns false when the output was not added; only successful
            // additions are logged.
            if (personalMix.AddOutputDevice(outputDevice))
            {
                _logger.LogInformation("Defaulted XLR Pro hardware output {OutputId} to the Personal Mix.", outputInternalId);
            }
        }
    }

    private void AddMainOutputDevice(IMMAudioDeviceModel? preStartupDefaultOutput)
    {
        // The pre-startup device is used only when it is present; otherwise the manager's current
        // default output is used.
        var mainOutput = preStartupDefaultOutput is { IsPresent: true } ? preStartupDefaultOutput : _audioDeviceManager.GetDefaultOutputDevice();
        // A WaveSoftwareInputDevice is never made the main output. In that case, or when no device
        // was found, no main output is set.
        if (mainOutput is not null && mainOutput.DeviceType != AudioDeviceType.WaveSoftwareInputDevice)
        {
            _audioMixer.MainOutputDevice = AudioDeviceInfo.New(mainOutput);

            var outputDevice = _ioDeviceManager.GetOrCreateOutputDevice(IOAudioDeviceInformation.Create(mainOutput));
            // SingleOrDefault throws if more than one mix carries this id. The output is added
            // only when both the device and the mix exist.
            var mainMix = _audioMixer.Mixes.SingleOrDefault(mix => mix.AudioMixId.Id == "PCM_IN_01_V_00_SD1");
            if (outputDevice is not null && mainMix is not null)
                mainMix.AddOutputDevice(outputDevice);
        }
    }

    /// <summary>
    /// Switches the Windows default output to the Wave Link "System" virtual output.
    /// Only runs when a pre-startup default output was passed to Load.
    /// </summary>
    private void SetSystemAsDefaultOutput()
    {
        // The System output is found by a fixed internal id. A missing or absent device only logs
        // a warning, and the preferred output stays unchanged.
        var systemOutput = _audioDeviceManager.GetWaveSoftwareDeviceWithInternalId("PCM_OUT_00_V_00_SD1");
        if (systemOutput is null)
        {
            _logger.LogWarning("Could not find Wave Link System virtual output; default output will not be switched to System.");
            return;
        }

        if (!systemOutput.IsPresent)
        {
            _logger.LogWarning("Wave Link System virtual output is not present; default output will not be switched to System.");
            return;
        }

        _logger.LogInformation("Setting Windows default output to Wave Link System virtual output ({EndpointId}).", systemOutput.EndpointId);
        _audioDeviceManager.PreferredDefaultOutputDevice = systemOutput;
    }

    private void CreateDefaultMixes()
    {
        var channels = WaveDeviceDefinitions.DefaultMixChannelNames;
        foreach (var channelName in channels)
        {
            // An invalid id is logged and the loop goes on, so the remaining default mixes are
            // still attempted.
            var mixId = _audioMixer.AddAudioMix(channelName, null);
            if (!mixId.IsValid)
            {
                _logger.LogError("Could not add Default Mix, no free MixIds available.");
            }
            else
            {
                _logger.LogInformation("Added Default Mix with Id: {mixId}", mixId);
            }
        }
    }

    private void AddDefaultInputs()
    {
        var systemInputId = _audioMixer.AddSoftwareInput("System");
        // The System icon is stored only when adding the input succeeded.
        if (systemInputId.IsValid)
        {
            var inputIcons = _settingsService.Get<IDictionary<string, Guid>>(AppLogicSettings.InputIcons);
            inputIcons[systemInputId.Id] = AppLogicSettings.SystemIconId;
            _settingsService.Set(AppLogicSettings.InputIcons, inputIcons);
        }
    }


    /// <summary>
    /// Remaps input and mix icon dictionary keys to match the current hardware mixing mode.
    /// </summary>
    private void RemapIconSettingsForMode(bool isProMode, IReadOnlyDictionary<string, string>? loadedIdRemap)
    {
        // Input and mix icon settings are remapped separately with the same rules; each is written
        // only if one of its keys changed.
        RemapIconDict(AppLogicSettings.InputIcons, isProMode, "input", loadedIdRemap);
        RemapIconDict(AppLogicSettings.MixIcons, isProMode, "mix", loadedIdRemap);
    }

    private void RemapIconDict(Setting<IDictionary<string, Guid>> setting, bool isProMode, string kind, IReadOnlyDictionary<string, string>? loadedIdRemap)
    {
        var icons = _settingsService.Get<IDictionary<string, Guid>>(setting);
        // Case-insensitive, so keys that differ only in case end up as one entry.
        var remapped = new Dictionary<string, Guid>(StringComparer.OrdinalIgnoreCase);
        var changed = false;

        foreach (var (key, value) in icons)
        {
            // An explicit loaded-id remap wins over the mode-based channel id remap.
            var newKey = (loadedIdRemap is not null && loadedIdRemap.TryGetValue(key, out var remappedKey))
                ? remappedKey
                : WaveDeviceDefinitions.RemapChannelIdForMode(key, isProMode);
            if (!newKey.Equals(key, StringComparison.OrdinalIgnoreCase))
            {
                changed = true;
                _logger.LogInformation("Remapping {Kind} icon key {OldId} to {NewId} for {Mode} mode",
                    kind, key, newKey, isProMode ? "Pro" : "non-Pro");
            }

            // On a collision, the entry whose key was not renamed wins, whatever the order.
            // Example: with "a" renamed to "b" and "b" kept, "b" keeps its own icon.
            if (remapped.ContainsKey(newKey))
            {
                if (key.Equals(newKey, StringComparison.OrdinalIgnoreCase))
                    remapped[newKey] = value;
                continue;
            }

            remapped[newKey] = value;
        }

        // Nothing is written unless a key was renamed. A collision implies a rename, so the merged
        // dictionary is saved too.
        if (changed)
        {
            _settingsService.Set<IDictionary<string, Guid>>(setting, remapped);
        }
    }

    /// <summary>
    /// Saves the current configuration of mixes to the configuration of the SettingsService
    /// </summary>
    public void Save()
    {
        // All callers come in through this lock, so mixer state is never read by two saves at
        // once.
        using var scope = _saveLock.EnterScope();
        SaveCore();
    }

    private void SaveCore()
    {
        // Prevent wiping settings before load has completed
        if (!_configLoaded) return;

        // Skip saves while a Wave device is in DFU/recovery mode.
        if (_dfuActive || _deviceSupport.IsDFUDeviceConnected())
        {
            // The skip is logged each time, and nothing is written.
            _logger.LogInformation("Skipping configuration save because a Wave device is in DFU/recovery mode");
            return;
        }
        // Each section is copied into a new dictionary before it is stored.
        var mixSettings = _audioMixer.GetMixConfiguration().ToDictionary();
        _settingsService.Set(AppLogicSettings.MixSettings, mixSettings);

        var inputSettings = _audioMixer.GetInputConfiguration().ToDictionary();
        _settingsService.Set(AppLogicSettings.InputSettings, inputSettings);

        // The stored device parameters are copied and handed to the device support service, and
        // its result replaces the stored value.
        var deviceParameterSettings = _deviceSupport.GetDeviceParameterConfiguration(_settingsService.Get<Dictionary<string, DeviceParameterSettings>>(AppLogicSettings.DeviceParameterSettings).ToDictionary()).ToDictionary();
        _settingsService.Set(AppLogicSettings.DeviceParameterSettings, deviceParameterSettings);

        // Save main output device configuration
        var mainOutputSettings = _audioMixer.GetMainOutputConfiguration();
        _settingsService.Set(AppLogicSettings.MainOutputDeviceSettings, mainOutputSettings);

        // Save main output priority state
        var mainOutputPrioritySettings = _audioMixer.GetMainOutputPriorityConfiguration();
        _settingsService.Set(AppLogicSettings.MainOutputPrioritySettings, mainOutputPrioritySettings);

        // Save ducking configuration
        var duckingSettings = _audioMixer.GetDuckingConfiguration();
        _settingsService.Set(AppLogicSettings.DuckingSettings, duckingSettings);

        // Save channel boost configuration
        var boostSettings = new Dictionary<string, ChannelBoostState>(_channelBoostService.GetAllStates());
        _settingsService.Set(AppLogicSettings.ChannelBoostSettings, boostSettings);

        // Save default device configuration
        var defaultDeviceSettings = _audioDeviceManager.GetDefaultDeviceConfiguration();
        // The previous value is read before this save overwrites it.
        var prev = _settingsService.Get<DefaultDeviceSettings?>(AppLogicSettings.DefaultDeviceSettings);
        if (defaultDeviceSettings is not null && prev is not null)
        {
            // When the input default is locked but no preferred input is currently resolved, the
            // previously saved input is carried over so the lock keeps its device. An offline
            // locked device stays saved this way.
            if (defaultDeviceSettings.LockDefaultInputDevice &&
                _audioDeviceManager.PreferredDefaultInputDevice is null &&
                prev.DefaultInputDevice is not null)
            {
                defaultDeviceSettings.ImportInputDevice(prev);
            }
            // Same carry-over for the locked output default.
            if (defaultDeviceSettings.LockDefaultOutputDevice &&
                _audioDeviceManager.PreferredDefaultOutputDevice is null &&
                prev.DefaultOutputDevice is not null)
            {
                defaultDeviceSettings.ImportOutputDevice(prev);
            }
        }
        _settingsService.Set(AppLogicSettings.DefaultDeviceSettings, defaultDeviceSettings);
    }
}
