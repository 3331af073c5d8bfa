/*
 * Reacts to events from the device layer, the plugin hosts and the audio engine, and turns each
 * into a change on the plugin managers, the input models or this service's own events. DSP setting
 * changes from a device are copied into that input's default expander, compressor and EQ plugins.
 * Failed plugin insertions are repaired or removed on the host dispatcher queue. Bypass changes
 * are pushed to the input model, to subscribers and to Sound Check. A firmware update sets
 * AreDefaultPluginsInitialized to false and saves the ids of the hardware inputs that are present
 * in _previouslyActiveHardwareInputIds; the Finished step then waits on exactly those ids before
 * restarting the hosts, so Prepared must run before Finished.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.WinUI;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using OneOf;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
/// Defines the <see cref="AudioPluginHostService" />
/// </summary>
internal partial class AudioPluginHostService : IAudioPluginHostService, IInitializable, IDisposable, IAsyncDisposable
{
    /// <summary>
    /// Copies one DSP setting change into the matching parameter of a default plugin on the input's
    /// plugin manager. The plugin name is the input's internal id plus a suffix, and the parameter
    /// name is a fixed string: Exp_Enabled set to true on internal id "mic1" becomes
    /// SetDefaultPluginParameter("mic1", "mic1_WaveExpander", "enabled", 1.0f). Booleans are sent
    /// as 1.0f or 0.0f. Each cast unboxes the value, so the boxed type must be exactly bool, int or
    /// float as used in that branch, or an InvalidCastException is thrown. A DSP parameter that
    /// matches no branch makes no call.
    /// </summary>
    private void OnWaveDeviceSettingsUpdated(object sender, WaveDeviceSettingUpdate waveDeviceSettingUpdate)
    {
        // Only DSP settings go to the default plugins; every other setting type is ignored here.
        if (waveDeviceSettingUpdate.parameter.SettingType != DeviceSettingType.DSP)
        {
            return;
        }
        // Updates are dropped until the managers exist and the default plugins are marked
        // initialized. The firmware Prepared step clears this flag, so updates that arrive while
        // the hosts are stopped are dropped too.
        if (_pluginManagers == null || !AreDefaultPluginsInitialized)
        {
            return;
        }
        // A change whose source is the plugin UI is not written back to the plugin.
        if (waveDeviceSettingUpdate.Source == WaveDeviceSettingSource.PluginUI)
        {
            return;
        }

        // Inputs that have no plugin manager have nothing to update.
        EWLWPluginManagerApi pluginManagerApi = GetPluginHostApiFromInputId(waveDeviceSettingUpdate.inputId);
        if (pluginManagerApi == null)
        {
            return;
        }

        // The internal id is passed as the first argument and is also the prefix of every plugin
        // name below.
        string internalId = GetInternalIdFromInputId(waveDeviceSettingUpdate.inputId);
        if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Expander.Exp_Enabled)
        {
            // The expander branches use the "_WaveExpander" suffix; the ratio is sent as a float,
            // while the other numeric values are sent as ints.
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "enabled", (bool)waveDeviceSettingUpdate.value ? 1.0f : 0.0f);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Expander.Exp_MaxReductionDb)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "max_reduction_dB", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Expander.Exp_ThresholdDb)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "threshold_dB", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Expander.Exp_Ratio)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "ratio", (float)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Expander.Exp_AttackMs)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "attack_ms", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Expander.Exp_ReleaseMs)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "release_ms", (int)waveDeviceSettingUpdate.value);
        }
        
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Compressor.Comp_Enabled)
        {
            // The compressor branches use the "_WaveCompressor" suffix.
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "enabled", (bool)waveDeviceSettingUpdate.value ? 1.0f : 0.0f);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Compressor.Comp_ThresholdDb)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "threshold_dB", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Compressor.Comp_AttackMs)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "attack_ms", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Compressor.Comp_ReleaseMs)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "release_ms", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Compressor.Comp_Ratio)
        {
            // Unlike the expander ratio, the compressor ratio is unboxed as an int, so the boxed
            // value for Comp_Ratio must be an int.
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "ratio", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Compressor.Comp_MakeupGainDb)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "makeup_gain_dB", (int)waveDeviceSettingUpdate.value);
        }
        
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Eq_Enabled)
        {
            // The EQ branches use the "_WaveEQ" suffix. Each of bands 1 to 4 has five parameters:
            // enabled, type, frequency, gain and quality. The band number and the spaces in these
            // names are passed as they stand. Type and frequency are sent as ints; gain and
            // quality are sent as floats.
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "enabled", (bool)waveDeviceSettingUpdate.value ? 1.0f : 0.0f);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band1_IsEnabled)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 1 Filter Enabled", (bool)waveDeviceSettingUpdate.value ? 1.0f : 0.0f);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band1_Type)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 1 Filter Type", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band1_FrequencyHz)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 1 Filter Frequency", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band1_GainDb)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 1 Filter Gain", (float)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band1_QFactor)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 1 Filter Quality", (float)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band2_IsEnabled)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 2 Filter Enabled", (bool)waveDeviceSettingUpdate.value ? 1.0f : 0.0f);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band2_Type)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 2 Filter Type", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band2_FrequencyHz)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 2 Filter Frequency", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band2_GainDb)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 2 Filter Gain", (float)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band2_QFactor)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 2 Filter Quality", (float)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band3_IsEnabled)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 3 Filter Enabled", (bool)waveDeviceSettingUpdate.value ? 1.0f : 0.0f);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band3_Type)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 3 Filter Type", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band3_FrequencyHz)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 3 Filter Frequency", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band3_GainDb)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 3 Filter Gain", (float)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band3_QFactor)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 3 Filter Quality", (float)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band4_IsEnabled)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 4 Filter Enabled", (bool)waveDeviceSettingUpdate.value ? 1.0f : 0.0f);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band4_Type)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 4 Filter Type", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band4_FrequencyHz)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 4 Filter Frequency", (int)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band4_GainDb)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 4 Filter Gain", (float)waveDeviceSettingUpdate.value);
        }
        else if (waveDeviceSettingUpdate.parameter == DeviceSettingParameters.Equalizer.Band4_QFactor)
        {
            pluginManagerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 4 Filter Quality", (float)waveDeviceSettingUpdate.value);
        }
    }

    /// <summary>
    /// The OnInsertingPluginFinished
    /// </summary>
    /// <param name="sender">The sender<see cref="object"/></param>
    /// <param name="pluginInsertionResult">The pluginInsertionResult<see cref="PluginInsertionResult"/></param>
    public void OnInsertingPluginFinished(object sender, PluginInsertionResult pluginInsertionResult)
    {
        // A successful insertion is only logged. A failure is logged and then handled on the
        // dispatcher queue.
        if (pluginInsertionResult.Result.Succeeded())
        {
            _logger.LogInformation("{PluginName} successfully inserted to graph. Plugin: {PluginConfigId}, Input: {InputId}", pluginInsertionResult.PluginName, pluginInsertionResult.FilterConfigId, pluginInsertionResult.InputId);
        }
        else
        {
            _logger.LogError("{PluginName} failed to be inserted to graph. Plugin: {PluginConfigId}, Input: {InputId}, {ErrorMsg}", pluginInsertionResult.PluginName, pluginInsertionResult.FilterConfigId, pluginInsertionResult.InputId, pluginInsertionResult.ErrMsg);
            // If the plugin was present before the firmware updated resource readded it and we get error could be because the audio device was diabled.
            _hostDispatcherQueue.TryEnqueue(() =>
            {
                // The lookup runs inside the queued callback, so it sees the input list as it is
                // when the callback runs, not as it was when the error was raised. It takes the
                // first input whose configurations include the failed filter config id.
                IAudioInputModel? audioInput = InputsWithDevices().FirstOrDefault(
                    input => input.AllAudioPluginConfigurations.Any(
                        config => config.GetFilterConfigID() == pluginInsertionResult.FilterConfigId
                    )
                );
                // Nothing is done if no input holds that filter config any more.
                if (audioInput == null)
                {
                    return;
                }

                // Only the user's plugin configurations are searched. A failed config that is
                // found only among AllAudioPluginConfigurations and not among the user's
                // configurations is left untouched.
                EWLWFilterConfiguration? filterConfig = audioInput.UserAudioPluginConfigurations.FirstOrDefault(
                    plugin => plugin.GetFilterConfigID() == pluginInsertionResult.FilterConfigId
                );
                if (filterConfig == null)
                {
                    return;
                }

                // Check if a different binary filterConfigId has the same filterUUID and is present in the new loaded plugins
                // e.g. resource update at startup has plugins with new ids and this inserted the plugin id when getting removed
                bool replacedBinaryPluginIdExists = GetAllAudioPlugins().Any(plugin => filterConfig.GetPluginID() == plugin.GetIdentifier() && filterConfig.GetFilePath() != plugin.GetFileName());
                if (replacedBinaryPluginIdExists)
                {
                    // The plugin was updated, all configs will be resent shortly after the audio host onEngineInitialized was called
                    ReplacePluginFileInFilterConfig(audioInput, filterConfig);
                }
                else
                {
                    // The plugin was removed, remove configuration and activation state
                    bool success = audioInput.RemovePlugin(pluginInsertionResult.FilterConfigId);
                    // A failed removal is only logged; the queued callback still ends normally.
                    if (!success)
                    {
                        _logger.LogError("Could not remove Plugin with ID: {PluginConfigId} from Input with ID: {InputId}.", pluginInsertionResult.FilterConfigId, audioInput.InputId.Id);
                    }
                }
            });
        }
    }

    /// <summary>
    /// The OnPluginScanProgressChanged
    /// </summary>
    private async void OnPluginScanProgressChanged(object sender, PluginScannerProgressUpdate e)
    {
        // Re-raises scan progress to this service's subscribers, with the service as sender and
        // the update unchanged.
        PluginScannerProgressChanged?.Invoke(this, e);
    }

    /// <summary>
    /// The OnFirmwareUpdateState
    /// </summary>
    /// <param name="sender">The sender<see cref="object?"/></param>
    /// <param name="firmwareUpdateState">The firmwareUpdateState<see cref="IAudioEngine.FirmwareUpdateState"/></param>
    public async void OnFirmwareUpdateState(object? sender, IAudioEngine.FirmwareUpdateState firmwareUpdateState)
    {
        // This is async void, so the engine is not awaiting it. Control returns to the caller at
        // the first await, and states other than Prepared and Finished are ignored.
        switch (firmwareUpdateState)
        {
            case IAudioEngine.FirmwareUpdateState.Prepared:
                // The flag is cleared before the hosts stop, so OnWaveDeviceSettingsUpdated stops
                // sending parameters right away.
                AreDefaultPluginsInitialized = false;
                // Stopping runs under the lifecycle lock, together with a check of _isDisposed.
                await _pluginHostLifecycleLock.RunAsync(
                    () =>
                    {
                        // Every host stops, the software one included; StopPluginHosts clears no
                        // plugin state, so the same plugins can be reactivated when the hosts
                        // restart after the update.
                        StopPluginHosts(skipSoftwarePluginManager: false);
                        return Task.CompletedTask;
                    },
                    () => _isDisposed);
                // Records the hardware inputs that are present right now. The set compares ids
                // case-insensitively, and WaitForHardwareInputsReadyAsync compares its missing ids
                // the same way.
                _previouslyActiveHardwareInputIds = new HashSet<string>(
                    InputsWithDevices()
                        .OfType<IObvotoHardwareAudioInputModel>()
                        .Where(input => input.IsHardwareDevicePresent)
                        .Select(input => input.InputId.Id),
                    StringComparer.OrdinalIgnoreCase);
                // The engine is told the update may start only after the hosts are stopped and the
                // snapshot is taken.
                _audioEngine.SetFirmwareUpdateCanStart();
                break;
            case IAudioEngine.FirmwareUpdateState.Finished:
                // Wait for previously-active hardware inputs to come back before sending
                // DSP. Otherwise SendCache lands before the device manager has wired up
                // AddHardwareDevice, so the hardware input falls through to software-only
                // mode and hardware-only plugins (Direct Mode) get torn out of its host.
                await WaitForHardwareInputsReadyAsync();
                // The restart runs under the same lock and disposal check as the stop.
                await _pluginHostLifecycleLock.RunAsync(
                    async () => await StartPluginHostsAsync(false),
                    () => _isDisposed);
                break;
        }
    }

    /// <summary>
    /// Waits until every previously-active hardware input has a non-null
    /// HardwareDevice assigned via the device manager. Each time a device's
    /// hardware comes online, the deadline is pushed back by the full startup
    /// timeout. If that window passes with no further hardware becoming ready,
    /// we give up and proceed.
    /// </summary>
    private async Task WaitForHardwareInputsReadyAsync()
    {
        if (_isDisposed)
        {
            return;
        }

        // The stopwatch measures time since the last progress, not since the start. For example,
        // with 2 expected inputs: if none is ready at 0 s and one becomes ready at 3 s, the
        // stopwatch restarts at 3 s. If the second never comes, the method gives up at 3 s plus
        // the timeout.
        TimeSpan timeout = IAudioDeviceManager.SoftwareDevicesStartupTimeout;
        var stopwatch = Stopwatch.StartNew();
        int previousReadyCount = 0;

        while (true)
        {
            if (_isDisposed)
            {
                return;
            }

            var hardwareInputs = InputsWithDevices()
                .OfType<IObvotoHardwareAudioInputModel>()
                .Where(input => _previouslyActiveHardwareInputIds.Contains(input.InputId.Id))
                .ToList();

            // An empty snapshot means nothing was present before the update, so the host start is
            // not delayed.
            int expectedCount = _previouslyActiveHardwareInputIds.Count;
            if (expectedCount == 0)
            {
                _logger.LogInformation("Post-firmware-update wait: no hardware inputs to wait for; proceeding.");
                return;
            }

            // An input counts as ready once its hardware device has an AudioDeviceModel. Inputs
            // that are absent from InputsWithDevices are not counted at all.
            int readyCount = hardwareInputs.Count(input => input.HardwareDevice.AudioDeviceModel != null);
            // Only an increase restarts the window. If the count stays the same or drops, the
            // timer keeps running.
            if (readyCount > previousReadyCount)
            {
                _logger.LogInformation("Post-firmware-update wait: hardware input(s) became ready ({Ready}/{Expected}), resetting timeout.", readyCount, expectedCount);
                stopwatch.Restart();
                previousReadyCount = readyCount;
            }

            // The wait ends as soon as the ready count equals the number of saved ids.
            if (readyCount == expectedCount)
            {
                _logger.LogInformation("Post-firmware-update wait: all {Expected} hardware input(s) ready after {Elapsed:0.0}s.", expectedCount, stopwatch.Elapsed.TotalSeconds);
                return;
            }

            // On timeout, the log lists each saved id that has no matching input with a device
            // model, and then the method returns so the hosts start anyway.
            if (stopwatch.Elapsed >= timeout)
            {
                IEnumerable<string> missing = _previouslyActiveHardwareInputIds
                    .Where(id => !hardwareInputs.Any(input => input.InputId.Id.Equals(id, StringComparison.OrdinalIgnoreCase) && input.HardwareDevice.AudioDeviceModel != null));
                _logger.LogWarning(
                    "Post-firmware-update wait: timeout after {Elapsed:0.0}s. {Ready}/{Expected} hardware input(s) ready. Missing: {Missing}. Proceeding with plugin host start; DSP values for the missing input(s) may be reset until they reconnect.",
                    stopwatch.Elapsed.TotalSeconds, readyCount, expectedCount, string.Join(", ", missing));
                return;
            }

            try
            {
                // Polls every 100 ms. Disposal cancels the delay, and the cancellation is caught
                // to end the wait quietly. Because of ConfigureAwait(false), the loop can continue
                // on a thread-pool thread after the first delay.
                await Task.Delay(100, _disposeCts.Token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                return;
            }
        }
    }

    /// <summary>
    /// The OnPluginBypassStateChanged
    /// </summary>
    /// <param name="sender">The sender<see cref="object?"/></param>
    /// <param name="pluginStateUpdate">The pluginStateUpdate<see cref="PluginBypassStateChangedUpdate"/></param>
    public async void OnPluginBypassStateChanged(object sender, PluginBypassStateChangedUpdate pluginStateUpdate)
    {
        // Only callbacks from a plugin instance are handled, because matching the input needs its
        // PluginManagerId.
        if (sender is not PluginInstanceCallback pluginInstanceCallback)
        {
            return;
        }

        // An input matches if it holds the filter config and either its InputId contains the
        // manager id as a substring or its WaveLinkDeviceId equals the update's InputID.
        IAudioInputModel? audioInput = InputsWithDevices().FirstOrDefault(
            input => input.AllAudioPluginConfigurations.Any(config => config.GetFilterConfigID() == pluginStateUpdate.FilterConfigID) &&
            (input.InputId.Id.Contains(pluginInstanceCallback.PluginManagerId) || input.WaveLinkDeviceId == pluginStateUpdate.InputID)
        );

        if (audioInput == null)
        {
            return;
        }
        
        // Subscribers are notified before the input model is updated. Both happen on the thread
        // that raised the callback.
        PluginBypassStateChanged?.Invoke(this, new PluginBypassStateUpdate(pluginStateUpdate.InputID, pluginStateUpdate.FilterConfigID, pluginStateUpdate.BypassState));
        audioInput.UpdatePluginBypassState(pluginStateUpdate.FilterConfigID, pluginStateUpdate.BypassState);

        // Send to Sound Check
        await _hostDispatcherQueue.EnqueueAsync(() =>
        {
            // Sound Check is updated on the host dispatcher queue, and the call is skipped when
            // _soundCheckApi is null. This handler awaits the enqueue, but the source of the
            // callback does not wait for it.
            _soundCheckApi?.UpdatePluginBypassState(pluginStateUpdate.InputID, pluginStateUpdate.FilterConfigID, pluginStateUpdate.BypassState);
        }, DispatcherQueuePriority.Normal);
    }
}
