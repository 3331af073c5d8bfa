/*
 * Restarts and reloads the native audio plugin hosts. It tears the hosts down, reloads each
 * input's effect chain when the mixer configuration changes, and counts host-initialization
 * callbacks so the first full load runs once every expected host has reported. It also pushes DSP
 * meter readings to the hosts and polls sound-check progress. Work that touches the native plugin
 * APIs is posted to _hostDispatcherQueue, and start, stop and teardown share
 * _pluginHostLifecycleLock. Reload and seeding run with _suppressDspToHardwareWrites set to 1 and
 * reset it in a finally block.
 */
using System.Collections.Concurrent;
using System.Collections.Immutable;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.Core.Diagnostics;
using Obvoto.BaseClasses.WinUI;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Datatypes.Records;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Events;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
///     Audio Plugin Host for Wave Link
/// </summary>
internal partial class AudioPluginHostService
    : IAudioPluginHostService, IInitializable, IDisposable, IAsyncDisposable
{
    /// <summary>
    /// Unmutes every input mix whose id was recorded in _soundCheckMutedInputMixes. An id with no
    /// matching mix in _audioMixer.InputMixes is skipped without logging. The set is cleared only
    /// after the loop, because clearing it while it is being enumerated would throw. After the
    /// clear, a second call does nothing.
    /// </summary>
    private void RestoreSoundCheckMutedInputs()
    {
        // Restore mute state of input mixes that were muted for SoundCheck
        foreach (var inputMixId in _soundCheckMutedInputMixes)
        {
            // A linear search over the mixer's input mixes; if several mixes share the id, only
            // the first is unmuted.
            var inputMix = _audioMixer.InputMixes.FirstOrDefault(im => im.AudioInputMixId == inputMixId);
            if (inputMix is not null)
            {
                _logger.LogInformation(
                    "Soundcheck: Restoring mute state of input mix {InputMixName} on Mix: {AudioMixId}",
                    inputMix.AudioInputModel.FriendlyName,
                    inputMix.AudioInputMixId.AudioMixId.Id);
                inputMix.IsMuted = false;
            }
        }
        _soundCheckMutedInputMixes.Clear();
    }

    /// <summary>
    ///     Releases the native plugin host resources.
    /// </summary>
    private void TeardownPluginHostsLocked()
    {
        // Ordered teardown: stop the hosts, release sound check, deinitialize the software
        // manager, then unhook its handlers. Disposal follows in this order: the plugin list, the
        // log callbacks, every manager API, every instance callback, and finally the host and
        // scanner callbacks. Unlike TeardownForRestartAsync, this path calls
        // EWLWApiPM_Deinitialize and disposes the log, host and scanner callbacks. It does not
        // reset _pluginList to null.
        StopPluginHosts(true);
        _soundCheckApi?.Dispose();
        _soundCheckApi = null;
        _pluginManagerSoftware?.EWLWApiPM_Deinitialize(true);
        // FirstOrDefault over the key/value pairs returns a default pair whose Value is null when
        // no manager owns _pluginManagerSoftware, hence the null check on Value.
        var pluginManager = _pluginManagers.FirstOrDefault(manager => manager.Value.ManagerApi == _pluginManagerSoftware);
        if (pluginManager.Value is not null)
        {
            pluginManager.Value.IsRunning = false;
            pluginManager.Value.InstanceCallback.PluginBypassStateChanged -= OnPluginBypassStateChanged;
            pluginManager.Value.InstanceCallback.PluginParameterStateChanged -= OnPluginSettingsStateChanged;
        }
        _pluginList?.Dispose();
        _logCallbackNull.Dispose();
        _logCallback.Dispose();
        // Two passes: every manager API is disposed before any instance callback is disposed.
        foreach (var manager in _pluginManagers)
        {
            manager.Value.ManagerApi.Dispose();
        }
        foreach (var manager in _pluginManagers)
        {
            manager.Value.InstanceCallback.Dispose();
        }
        _pluginHostCallback.Dispose();
        _scannerCallback.Dispose();
        // Clearing after disposal leaves no entries that point at disposed objects, and nulling
        // _pluginManagerSoftware turns later ?. calls on it into no-ops.
        _pluginManagers.Clear();
        _pluginManagerSoftware = null;
    }

    /// <inheritdoc />
    public async Task TeardownForRestartAsync()
    {
        // Teardown that leaves the service able to start again.
        _logger.LogInformation("Tearing down AudioPluginHostService for restart");

        // Unhooking device-state updates first stops OnAudioDeviceStateUpdated from calling
        // RestartPluginHostsAsync while the managers below are being disposed.
        _audioDeviceManager.AudioDeviceStateUpdated -= OnAudioDeviceStateUpdated;
        _pluginHostResumeRetry.Dispose();

        // Restore mute state so native teardown does not run on a still-muted input.
        RestoreSoundCheckMutedInputs();

        // Runs under the same _pluginHostLifecycleLock as RestartPluginHostsAsync, so a
        // device-triggered restart and this teardown do not interleave.
        await _pluginHostLifecycleLock.RunAsync(
            async () =>
            {
                StopPluginHosts(false);

                // Release the SoundCheck bridge API on the host dispatcher thread, where every other
                // SoundCheck native call already runs — keeps the APIs' single-thread contract.
                await _hostDispatcherQueue.EnqueueAsync(() =>
                {
                    _soundCheckApi?.Dispose();
                    _soundCheckApi = null;
                });

                // Same lookup as in TeardownPluginHostsLocked: a default pair has a null Value
                // when no manager matches.
                var pluginManager = _pluginManagers.FirstOrDefault(manager => manager.Value.ManagerApi == _pluginManagerSoftware);
                if (pluginManager.Value is not null)
                {
                    pluginManager.Value.IsRunning = false;
                    pluginManager.Value.InstanceCallback.PluginBypassStateChanged -= OnPluginBypassStateChanged;
                    pluginManager.Value.InstanceCallback.PluginParameterStateChanged -= OnPluginSettingsStateChanged;
                }

                // Null the plugin list after disposing it so later handlers do not dereference a disposed instance.
                _pluginList?.Dispose();
                _pluginList = null;

                // The log, host and scanner callbacks are not disposed on this path, unlike in
                // TeardownPluginHostsLocked.
                foreach (var manager in _pluginManagers)
                {
                    manager.Value.ManagerApi.Dispose();
                }
                foreach (var manager in _pluginManagers)
                {
                    manager.Value.InstanceCallback.Dispose();
                }
                _pluginManagers.Clear();
                _pluginManagerSoftware = null;

                // These resets make the next start behave like the first one.
                // IsInitialPluginLoadComplete false lets OnBuildingDefaultGraphFinished run its
                // first-time load again. _wasMixerLoaded false lets OnConfigurationReloaded rescan
                // plugins.
                AreDefaultPluginsInitialized = false;
                IsInitialPluginLoadComplete = false;
                PluginScanResult = null;
                _wasMixerLoaded = false;
                _isInitialPluginScan = true;
                // Clearing both flags means a restart that was pending or starting when teardown
                // began no longer blocks the next RestartPluginHostsAsync.
                Volatile.Write(ref _isPluginHostStarting, 0);
                Volatile.Write(ref _isPluginHostRestartPending, 0);

                // Reset under the same lock that OnBuildingDefaultGraphFinished uses to increment
                // the count. With the expected count at 0, no callback can report all hosts
                // initialized until a new expected count is set.
                lock (_pluginInitializationLock)
                {
                    _expectedPluginHostCount = 0;
                    _initializedPluginHostCount = 0;
                }

                // With the stored position at -1, any reading of 0 or more on the next
                // PollSoundCheck counts as progress.
                _soundCheckPosition = -1f;
                _soundCheckInputId = "";
                _soundCheckInputSourceSelect = -1;
                _soundCheckHWOutputsSourceSelect = -1;
                _soundCheckXlrProOutputSourceSelect.Clear();
            },
            () => _isDisposed);
    }

    /// <inheritdoc />
    public void OnBuildingDefaultGraphFinished(object? sender, PluginGraphBuildUpdate buildingDefaultGraphFinishedUpdate)
    {
        // Track how many plugin hosts have completed initialization
        var allHostsInitialized = false;
        // Each host's callback increments the count under the lock. All hosts count as initialized
        // once the count reaches the expected number, and only if that number is above 0. With 2
        // expected, the first callback gives 1 (false) and the second gives 2 (true). A third
        // callback gives 3, which is still true because the test is >=.
        lock (_pluginInitializationLock)
        {
            _initializedPluginHostCount++;
            if (_initializedPluginHostCount >= _expectedPluginHostCount && _expectedPluginHostCount > 0)
            {
                allHostsInitialized = true;
            }
        }

        // The native callback runs on the native plugin-host thread; run the plugin reload and the DSP parameter seed on the host queue.
        _hostDispatcherQueue.TryEnqueue(() =>
        {
            // Posted work can run after the service is disposed, so it checks first.
            if (_isDisposed)
            {
                return;
            }

            // Suppress DSP-to-hardware writes while plugin state is seeded from the device.
            Volatile.Write(ref _suppressDspToHardwareWrites, 1);
            // Set only when this callback did the first-time load, so ClearFirmwareUpdateState
            // runs in the finally block even if the seeding below throws.
            var finalizeStartup = false;
            try
            {
                // Callbacks that arrive before the set is complete, or after the first load is
                // done, skip the reload and only run the seeding below.
                if (!IsInitialPluginLoadComplete && allHostsInitialized)
                {
                    // First-time initialization - load all plugins
                    foreach (var input in InputsWithDevices())
                    {
                        ReloadPluginsForInput(input);
                    }
                    IsInitialPluginLoadComplete = true;
                    InitialPluginLoadCompleted?.Invoke(this, EventArgs.Empty);

                    finalizeStartup = true;
                    // Guarded so DefaultPluginsInitialized is raised once per start;
                    // TeardownForRestartAsync clears the flag.
                    if (!AreDefaultPluginsInitialized)
                    {
                        AreDefaultPluginsInitialized = true;
                        DefaultPluginsInitialized?.Invoke(this, EventArgs.Empty);
                    }
                }
                // Runs on every callback, including those that arrive before all hosts have
                // reported.
                InitialiseDSPPluginParametersFromHardware();
                UpdateDSPThemeSettings(_themeWatcher.AppTheme);
            }
            finally
            {
                if (finalizeStartup)
                {
                    _audioEngine.ClearFirmwareUpdateState();
                }
                Volatile.Write(ref _suppressDspToHardwareWrites, 0);
            }

            // Because the >= test stays true, every callback after the count reaches the expected
            // number repeats these two calls.
            if (allHostsInitialized)
            {
                // Seed the XLR / Mk2 sound-check routing.
                _deviceSupport.AddAllOpenDevices(true);
                _deviceSupport.ResetMk2SoundCheckRouting();
            }
        });
    }

    /// <inheritdoc />
    public async void OnConfigurationReloaded(object? sender, IAudioMixCollectionChangedEventArgs e)
    {
        // The first configuration reload after a start triggers one full plugin scan, but only if
        // the software plugin manager exists. _wasMixerLoaded is set after the scan completes and
        // is cleared by TeardownForRestartAsync.
        if (!_wasMixerLoaded && _pluginManagerSoftware != null)
        {
            await ScanForPluginsAsync(PluginFormat.All, true);
            _wasMixerLoaded = true;
        }

        // Changes before the initial load are ignored because OnBuildingDefaultGraphFinished
        // reloads every input with a device once all hosts are up.
        if (!IsInitialPluginLoadComplete)
        {
            return;
        }

        // Treat removed inputs as a signal to drop their plugins, using the removed items carried by the event.
        if (e is AudioInputCollectionChangedEventArgs args && args.Action == CollectionAction.Remove)
        {
            var removedInputs = new List<IAudioInputModel>();
            // Presentation fake inputs are excluded, so only real inputs have their plugins
            // removed.
            removedInputs.AddRange(args.Items.Where(input => input is not Mocks.IPresentationFakeDeviceInput));
            RemoveAllEffectPluginsForRemovedInputs(removedInputs);
            return;
        }

        // Added inputs: reload only the plugins of the added inputs.
        if (e is AudioInputCollectionChangedEventArgs { Action: CollectionAction.Add } collectionChanged)
        {
            // Materialized into a list on this thread, so the queued work uses a fixed snapshot
            // rather than re-enumerating the event's items later.
            List<IAudioInputModel> addedInputs =
                collectionChanged.Items.Where(input => input is not Mocks.IPresentationFakeDeviceInput).ToList();
            _hostDispatcherQueue.TryEnqueue(() =>
            {
                if (_isDisposed)
                {
                    return;
                }

                // Same suppress-and-restore pattern as OnBuildingDefaultGraphFinished. The finally
                // block returns the flag to 0 even if a reload throws.
                Volatile.Write(ref _suppressDspToHardwareWrites, 1);
                try
                {
                    foreach (var input in addedInputs)
                    {
                        ReloadPluginsForInput(input);
                    }

                    // Seed newly added DSP hosts from the device.
                    InitialiseDSPPluginParametersFromHardware();
                }
                finally
                {
                    Volatile.Write(ref _suppressDspToHardwareWrites, 0);
                }
            });
            return;
        }

        // Only a Reload action on an input collection reaches here and reloads every input with a
        // device. Any other action or event type is ignored.
        if (ShouldProcessConfigurationReload(e))
        {
            _hostDispatcherQueue.TryEnqueue(() =>
            {
                if (_isDisposed)
                {
                    return;
                }

                Volatile.Write(ref _suppressDspToHardwareWrites, 1);
                try
                {
                    foreach (var input in InputsWithDevices())
                    {
                        ReloadPluginsForInput(input);
                    }

                    InitialiseDSPPluginParametersFromHardware();
                }
                finally
                {
                    Volatile.Write(ref _suppressDspToHardwareWrites, 0);
                }
            });
        }
    }

    /// <summary>
    /// True only for input-collection events whose action is Reload.
    /// </summary>
    private static bool ShouldProcessConfigurationReload(IAudioMixCollectionChangedEventArgs e)
        => e is AudioInputCollectionChangedEventArgs { Action: CollectionAction.Reload };

    /// <summary>
    /// Both ids are taken on the calling thread before queuing, so the queued work does not read
    /// the removed models later. The pipeline id may be null.
    /// </summary>
    private void RemoveAllEffectPluginsForRemovedInputs(IReadOnlyList<IAudioInputModel> removedInputs)
    {
        var removed = removedInputs
            .Select(input => (CacheInputId: input.InputId.Id, PipelineInputId: GetInputOrPipelineId(input)))
            .ToList();
        _hostDispatcherQueue.TryEnqueue(() =>
        {
            if (_isDisposed)
            {
                return;
            }
            foreach (var (cacheInputId, pipelineInputId) in removed)
            {
                // Inputs whose host manager has no running API are skipped without logging.
                var pluginManagerApi = GetRunningApi(GetPluginHostManager(pipelineInputId));
                if (pluginManagerApi is not null)
                {
                    // The internal id comes from the pipeline id when one exists. Otherwise the
                    // cache id is used unchanged.
                    var internalInputId = pipelineInputId is not null
                        ? WaveDeviceDefinitions.GetInternalIdFromInputId(pipelineInputId)
                        : cacheInputId;
                    _logger.LogInformation("Removing all effect plugins for removed input {InputId}", cacheInputId);
                    pluginManagerApi.RemoveAllEffectPluginsForInput(internalInputId);
                    // Calls Forget on _pushedDspMeters for the same internal id, as
                    // ReloadPluginsForInput does after stripping a chain.
                    _pushedDspMeters.Forget(internalInputId);
                }
            }
        });
    }

    /// <summary>
    /// Rebuilds one input's native effect chain from its stored configuration. It returns early
    /// when no host API maps to the input or when the device is absent. Otherwise it strips the
    /// chain, reinserts each plugin, restores parameters and bypass, then applies the VST insert
    /// hardware state.
    /// </summary>
    private void ReloadPluginsForInput(IAudioInputModel input)
    {
        var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
        if (pluginManagerApi is null)
        {
            return;
        }

        var pluginInternalInputId = GetInternalIdFromInputId(input.InputId.Id);
        var devicePresent = IsInputDevicePresent(input);
        // Prefer the hardware device's friendly name for logging.
        var friendlyName = input is WaveHardwareAudioInputModel hwInput
            ? hwInput.HardwareDevice.FriendlyName
            : input.FriendlyName;

        // Guard before teardown: if the hardware is gone, keep the existing native chain instead of stripping it
        // right before AudioDeviceStateUpdated restarts the plugin host.
        if (!devicePresent)
        {
            _logger.LogInformation("Skipping plugin reload for input {InputId} <{FriendlyName}>: device not present, keeping the existing native chain instead of stripping it.", input.InputId.Id, friendlyName);
            return;
        }

        _logger.LogInformation("Removing all effect plugins for input {InputId} <{FriendlyName}>", input.InputId.Id, friendlyName);

        // Stripping first means the inserts below rebuild the chain from empty instead of
        // appending to whatever was there.
        pluginManagerApi.RemoveAllEffectPluginsForInput(pluginInternalInputId);
        _pushedDspMeters.Forget(pluginInternalInputId);

        // Plugins are inserted in the order of AllAudioPluginConfigurations. Each one gets its
        // parameter and bypass state right after its own insert.
        foreach (var pluginConfig in input.AllAudioPluginConfigurations)
        {
            _logger.LogInformation("Reload plugin {pluginConfig} for input {InputId} <{FriendlyName}>", pluginConfig.GetOriginalName(), input.InputId.Id, friendlyName);
            pluginManagerApi.InsertEffectPlugin(pluginInternalInputId, pluginConfig);
            SetPluginParameterStateIfNeeded(pluginManagerApi, pluginInternalInputId, pluginConfig);
            SetPluginBypassStateIfNeeded(pluginManagerApi, pluginInternalInputId, pluginConfig);
        }

        SetVSTInsertHardwareStateIfNeeded(input);
    }

    /// <summary>
    /// Only default and DSP plugins get parameter state restored; any other plugin returns early. A
    /// DSP plugin with zero stored settings is skipped, while a default plugin is sent its settings
    /// even when the list is empty.
    /// </summary>
    private static void SetPluginParameterStateIfNeeded(EWLWPluginManagerApi pluginManagerApi, string pluginInternalId, EWLWFilterConfiguration pluginConfig)
    {
        if (!IsDefaultPlugin(pluginConfig.GetFilterConfigID()) && !IsDSPPlugin(pluginConfig.GetFilterConfigID()))
        {
            return;
        }

        // The using declaration keeps filterSettings alive through SetPluginParameterState and
        // disposes it when the method returns.
        using var filterSettings = pluginConfig.GetFilterSettings();
        if (IsDSPPlugin(pluginConfig.GetFilterConfigID()) && filterSettings.Count == 0)
        {
            return;
        }

        var pluginInternalInputId = WaveDeviceDefinitions.GetInternalIdFromInputId(pluginInternalId);
        pluginManagerApi.SetPluginParameterState(pluginInternalInputId, pluginConfig.GetFilterConfigID(), filterSettings);
    }

    /// <summary>
    /// Restores the stored bypass state for default plugins only. DSP and other plugins keep
    /// whatever state the insert gave them.
    /// </summary>
    private static void SetPluginBypassStateIfNeeded(EWLWPluginManagerApi pluginManagerApi, string pluginInternalId, EWLWFilterConfiguration pluginConfig)
    {
        // Only built-in per-input plugins need bypass restore on reload.
        if (!IsDefaultPlugin(pluginConfig.GetFilterConfigID()))
        {
            return;
        }

        var pluginInternalInputId = WaveDeviceDefinitions.GetInternalIdFromInputId(pluginInternalId);
        pluginManagerApi.SetPluginBypassState(pluginInternalInputId, pluginConfig.GetFilterConfigID(), pluginConfig.GetBypassState());
    }

    #region Private Functions
    /// <summary>
    ///     Fires on every audio-engine meter update. Reads the DSP meter registers and pushes changed
    ///     values to the native plugin host.
    /// </summary>
    public void OnLevelMeterUpdate(object? sender, EventArgs e)
    {
        // Does two jobs per meter tick: it queues at most one pending sound-check poll, and it
        // pushes changed DSP meters to each qualifying input's host.
        if (_isDisposed)
        {
            return;
        }

        // Exchange sets the pending flag and returns its old value. Only the caller that saw 0
        // enqueues _pollSoundCheck, so at most one poll waits in the queue. If the enqueue fails,
        // the flag is reset so a later tick can try again.
        if (_soundCheckApi is not null && Interlocked.Exchange(ref _isSoundCheckPollPending, 1) == 0 &&
            !_hostDispatcherQueue.TryEnqueue(_pollSoundCheck))
        {
            Volatile.Write(ref _isSoundCheckPollPending, 0);
        }

        if (AreDefaultPluginsInitialized)
        {
            // Only XLR Mk2, XLR Mk2 Dock, XLR Pro and Wave 3 Mk2 inputs are read.
            foreach (var input in InputsWithDevices().Where(input => input.WaveDeviceType is WaveDeviceType.WaveXLRMk2 or WaveDeviceType.WaveXLRMk2Dock or WaveDeviceType.WaveXLRPro or WaveDeviceType.Wave3MK2))
            {
                if (input.AudioDeviceModel is not null && IsInputDevicePresent(input) && _pluginManagers is not null)
                {
                    // Only touch the host that owns this input. Writing the same DSP-readback metrics to every running host would let input A's LCD carry input B's meters.
                    var hostApi = GetPluginHostApiFromInputId(input.InputId.Id);
                    if (hostApi is not null && _deviceSupport.TryReadDspMeters(input.InputId, input.WaveDeviceType, out var dspMeterReadings))
                    {
                        // Attenuation readings pass through unchanged, while key and out levels
                        // are offset by -1. For example, a reading of 0.25 is sent as -0.75.
                        var newMeters = new DspMeterValues(
                            dspMeterReadings.ExpanderAttenuation,
                            -1f + dspMeterReadings.ExpanderKeyLevel,
                            -1f + dspMeterReadings.ExpanderOutLevel,
                            dspMeterReadings.CompressorAttenuation,
                            -1f + dspMeterReadings.CompressorKeyLevel,
                            -1f + dspMeterReadings.CompressorOutLevel);
                        var pluginInternalInputId = GetInternalIdFromInputId(input.InputId.Id);

                        // Parameters are written only when TryRecord returns true, and then only
                        // the fields that differ from oldMeters. If only the compressor
                        // attenuation changed, exactly one SetDefaultPluginParameter call is made.
                        if (_pushedDspMeters.TryRecord(pluginInternalInputId, newMeters, out var oldMeters))
                        {
                            // Parameter targets are named by appending a fixed suffix to the
                            // input's internal id.
                            var expanderId = pluginInternalInputId + "_WaveExpander";
                            var compressorId = pluginInternalInputId + "_WaveCompressor";
                            if (newMeters.ExpanderAttenuation != oldMeters.ExpanderAttenuation)
                            {
                                hostApi.SetDefaultPluginParameter(pluginInternalInputId, expanderId, "attenuation_dB", newMeters.ExpanderAttenuation);
                            }
                            if (newMeters.ExpanderKeyLevel != oldMeters.ExpanderKeyLevel)
                            {
                                hostApi.SetDefaultPluginParameter(pluginInternalInputId, expanderId, "key_level_dB", newMeters.ExpanderKeyLevel);
                            }
                            if (newMeters.ExpanderOutLevel != oldMeters.ExpanderOutLevel)
                            {
                                hostApi.SetDefaultPluginParameter(pluginInternalInputId, expanderId, "out_level_dB", newMeters.ExpanderOutLevel);
                            }
                            if (newMeters.CompressorAttenuation != oldMeters.CompressorAttenuation)
                            {
                                hostApi.SetDefaultPluginParameter(pluginInternalInputId, compressorId, "attenuation_dB", newMeters.CompressorAttenuation);
                            }
                            if (newMeters.CompressorKeyLevel != oldMeters.CompressorKeyLevel)
                            {
                                hostApi.SetDefaultPluginParameter(pluginInternalInputId, compressorId, "key_level_dB", newMeters.CompressorKeyLevel);
                            }
                            if (newMeters.CompressorOutLevel != oldMeters.CompressorOutLevel)
                            {
                                hostApi.SetDefaultPluginParameter(pluginInternalInputId, compressorId, "out_level_dB", newMeters.CompressorOutLevel);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Clearing the pending flag first lets a meter tick that arrives during this poll queue the
    /// next one.
    /// </summary>
    private void PollSoundCheck()
    {
        Volatile.Write(ref _isSoundCheckPollPending, 0);
        if (_soundCheckApi is null)
        {
            return;
        }

        var inputId = _soundCheckApi.GetCurrentInputId();
        // When the sound-check input changes, a Bypass event at 0 is raised for the previous input
        // and the stored position restarts at 0.
        if (_soundCheckInputId != inputId)
        {
            _soundCheckPosition = 0f;
            SoundCheckStateChanged?.Invoke(this, new SoundCheckStateChanged(_soundCheckInputId, "Bypass", 0f));
            _soundCheckInputId = inputId;
        }

        var position = _soundCheckApi.GetParameter(inputId, "Position");
        // A reading of -1 is ignored, and only increases are reported. Once the stored position
        // passes 25 it resets to 0. Example: with 0 stored, a reading of 10 is reported and
        // stored. A reading of 8 is ignored. A reading of 26 is reported and the stored value
        // resets to 0, so a reading of 3 is reported next.
        if (position != -1 && position > _soundCheckPosition)
        {
            _soundCheckPosition = position;
            SoundCheckStateChanged?.Invoke(this, new SoundCheckStateChanged(inputId, "Position", position));

            if (_soundCheckPosition > 25f)
            {
                _soundCheckPosition = 0f;
            }
        }
    }

    /// <summary>
    /// A hardware input is present when its hardware device is present; any other input uses its
    /// own IsPresent.
    /// </summary>
    private static bool IsInputDevicePresent(IAudioInputModel input)
        => input switch
        {
            WaveHardwareAudioInputModel hwInput => hwInput.HardwareDevice.IsPresent,
            _ => input.IsPresent
        };

    /// <summary>
    /// Handles device events only for Wave hardware input devices, and only after at least one
    /// plugin host has finished initializing. The count is read here without the initialization
    /// lock.
    /// </summary>
    private async void OnAudioDeviceStateUpdated(object? sender, AudioDeviceUpdate audioDeviceUpdate)
    {
        if (audioDeviceUpdate.AudioDevice.DeviceType != AudioDeviceType.WaveHardwareInputDevice || _initializedPluginHostCount <= 0)
        {
            return;
        }

        // Post-hibernation recovery restarts the affected plugin hosts itself;
        // don't double up the restart here.
        if (_audioDeviceManager.IsPostHibernationRecoveryInProgress)
        {
            return;
        }

        // Only changes to the device set (arrival / removal) restart the host; property-only updates do not.
        var deviceSetChanged = audioDeviceUpdate.NewDeviceState is Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_ACTIVE
            or Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_UNPLUGGED
            or Windows.Win32.Media.Audio.DEVICE_STATE.DEVICE_STATE_NOTPRESENT;

        if (deviceSetChanged)
        {
            await RestartPluginHostsAsync();
        }
    }

    /// <summary>
    /// Stops and restarts the plugin hosts under the lifecycle lock. It returns false without doing
    /// anything during a firmware update, or when another restart is already pending. Otherwise it
    /// returns the result of RunAsync, to which it passes the disposed check and a fallback value
    /// of false.
    /// </summary>
    private async Task<bool> RestartPluginHostsAsync()
    {
        // Do not tear down the plugin host under an active firmware write. Device-set changes reflect the updater's own
        // device switch/reboot; letting the host restart at that point races the controlled update with a second native
        // teardown.
        if (_audioEngine.IsFirmwareUpdateActive)
        {
            return false;
        }

        // Exchange claims the pending flag atomically. A second device event that arrives
        // mid-restart gets back 1 and returns false instead of queuing another restart.
        if (Interlocked.Exchange(ref _isPluginHostRestartPending, 1) == 1)
        {
            return false;
        }
        try
        {
            return await _pluginHostLifecycleLock.RunAsync(
                async () =>
                {
                    StopPluginHosts(false);
                    return await StartPluginHostsAsync(false);
                },
                () => _isDisposed,
                false);
        }
        finally
        {
            // Cleared in finally, so a failed restart does not block later ones.
            Volatile.Write(ref _isPluginHostRestartPending, 0);
        }
    }
    #endregion Private Functions
}
