/*
 * Manages the effect plugins attached to audio inputs, keeping three copies of plugin state
 * aligned: the input model, the plugin host API found for the input's id, and _soundCheckApi,
 * which is only ever called through _hostDispatcherQueue. Most operations validate and update the
 * model first, then call the host with the input's internal id, then queue the _soundCheckApi call
 * and refresh hardware insert state through SetVSTInsertHardwareStateIfNeeded. In the other
 * direction, OnPluginSettingsStateChanged takes parameter changes reported by a host and routes
 * them to default, DSP or ordinary plugin handling. The class also relaunches plugin hosts after
 * hibernation recovery, pushes the app theme to running managers, and mirrors plugin window
 * auto-scale choices into persisted host settings.
 */
using System.Diagnostics;
using System.Xml.Linq;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Windows.Graphics;
using Windows.Media.Devices;
using WinRT;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost
{
    /// <summary>
    /// Service responsible for managing Audio Plugins defined by
    ///  <see cref="Datatypes.PluginManagersProcessManaging.PluginHostManager"/>
    /// </summary>
    internal partial class AudioPluginHostService : IAudioPluginHostService
    {
        /// <inheritdoc />
        public async void OnPluginSettingsStateChanged(
            object sender,
            PluginParameterStateChangedUpdate pluginStateUpdate)
        {
            // Host callbacks are ignored until the default plugins are initialized. Only senders
            // of type PluginInstanceCallback are handled, because the sender's PluginManagerId is
            // needed to find the matching input.
            if (!AreDefaultPluginsInitialized)
            {
                return;
            }

            if (sender is not PluginInstanceCallback instanceCallback)
            {
                return;
            }

            // The input must own a configuration with the reported filter id, and must also either
            // have an input id containing the sender's PluginManagerId or a WaveLinkDeviceId equal
            // to the update's InputID; the first input that meets both conditions is used.
            var input = InputsWithDevices()
                .FirstOrDefault(a => a.AllAudioPluginConfigurations.Any(config =>
                    config.GetFilterConfigID() == pluginStateUpdate.FilterConfigID) &&
                        (a.InputId.Id.Contains(instanceCallback.PluginManagerId) ||
                    a.WaveLinkDeviceId == pluginStateUpdate.InputID));

            if (input == null)
            {
                return;
            }

            _ = GetInternalIdFromInputId(input.InputId.Id);

            // The three routes are exclusive: default plugins go through
            // UpdateDefaultPluginSettings, DSP plugins are written onward only under the
            // conditions below, and every other plugin just has its new bytes stored in the model.
            if (IsDefaultPlugin(pluginStateUpdate.FilterConfigID))
            {
                UpdateDefaultPluginSettings(
                    input,
                    pluginStateUpdate.FilterConfigID,
                    pluginStateUpdate.Settings);
            }
            else if (IsDSPPlugin(pluginStateUpdate.FilterConfigID))
            {
                // The counter is read with Volatile.Read because other threads may change it. Any
                // non-zero value, or an active firmware update, drops the DSP write for this
                // callback, though the code after this branch still runs.
                if (Volatile.Read(ref _suppressDspToHardwareWrites) == 0 &&
                    !_audioEngine.IsFirmwareUpdateActive)
                {
                    UpdateDSPPluginSettings(input, pluginStateUpdate.FilterConfigID, pluginStateUpdate.Settings);
                }
            }
            else
            {
                input.UpdatePluginParameterState(
                    pluginStateUpdate.FilterConfigID,
                    pluginStateUpdate.Settings.ToArray());
            }

            // SingleOrDefault expects at most one configuration per filter id on an input. The
            // configuration is needed below to build the _soundCheckApi payload with toSC.
            var filterConfig = input
                .AllAudioPluginConfigurations
                .SingleOrDefault(plugin => plugin.GetFilterConfigID() == pluginStateUpdate.FilterConfigID);

            if (filterConfig == null)
            {
                return;
            }

            // Only changes to non-default plugins on the input currently selected in
            // _soundCheckApi are forwarded. The call is awaited through EnqueueAsync, so it runs
            // on the dispatcher queue's thread.
            if (input.InputId.Id == _soundCheckApi?.GetCurrentInputId() && !IsDefaultPlugin(pluginStateUpdate.FilterConfigID))
            {
                await _hostDispatcherQueue.EnqueueAsync(() =>
                {
                    _soundCheckApi?.UpdatePluginParameterState(input.InputId.Id, filterConfig.toSC());
                });
            }
        }

        private void OnPostHibernationRecoveryCompleted(object? sender, EventArgs e)
        {
            // Hibernation recovery hands the whole restart to StartPluginHostRecovery rather than
            // restarting the hosts inline.
            StartPluginHostRecovery();
        }

        private void StartPluginHostRecovery()
        {
            // The lambda reports the outcome of one attempt to _pluginHostResumeRetry: false when
            // RestartPluginHostsAsync fails or the defaults do not come up within six seconds, and
            // true otherwise.
            _pluginHostResumeRetry.Start(async () =>
            {
                if (!await RestartPluginHostsAsync())
                {
                    return false;
                }

                // _expectedPluginHostCount is read with Volatile.Read because it may be written
                // from another thread.
                if (Volatile.Read(ref _expectedPluginHostCount) == 0)
                {
                    // No plugin hosts are expected, so there is nothing to wait for.
                    return true;
                }

                // A host that silently failed to relaunch would otherwise be
                // reported as restored while the plugins are still missing.
                return await WaitForDefaultPluginsInitializedAsync(TimeSpan.FromSeconds(6));
            });
        }

        private async Task<bool> WaitForDefaultPluginsInitializedAsync(TimeSpan timeout)
        {
            // Polls the flag every 100 ms until the timeout; with six seconds that comes to about
            // 60 checks. The check after the loop catches a flag that became true during the final
            // delay.
            var stopwatch = Stopwatch.StartNew();
            while (stopwatch.Elapsed < timeout)
            {
                if (AreDefaultPluginsInitialized)
                {
                    return true;
                }

                await Task.Delay(100);
            }

            return AreDefaultPluginsInitialized;
        }

        private void OnAppThemeChanged(object sender, WindowsTheme theme)
        {
            UpdateDSPThemeSettings(theme);
        }

        private void UpdateDSPThemeSettings(WindowsTheme theme)
        {
            // Only Dark maps to dark mode; every other WindowsTheme value gives the light host
            // theme.
            bool darkMode = theme == WindowsTheme.Dark;

            foreach (var pluginManager in _pluginManagers)
            {
                // Managers that are null or not running are skipped and do not receive this theme
                // change.
                if (pluginManager.Value == null || !pluginManager.Value.IsRunning)
                {
                    continue;
                }

                pluginManager.Value.ManagerApi.UpdateHostTheme(darkMode
                    ? EWLWThemeMode.Dark
                    : EWLWThemeMode.Light);
            }
        }

        /// <inheritdoc />
        public string? AddPluginToInput(
            IAudioInputModel input,
            string pluginId)
        {
            // Default Plugin Type, id as 'Filter'.
            if (string.IsNullOrWhiteSpace(pluginId))
            {
                // A blank id falls back to the identifier of the first entry in _pluginList. If
                // _pluginList is null, the id stays null and the configuration lookup below
                // decides the outcome.
                pluginId = _pluginList?.First()?.GetIdentifier();
            }

            // The new configuration must be accepted by the model before the host insert and the
            // _soundCheckApi call happen. The result of the host insert is discarded.
            var filterConfig = GetNewFilterConfigurationForPluginId(pluginId);
            if (filterConfig == null)
            {
                return null;
            }

            if (!input.AddPlugin(filterConfig))
            {
                return null;
            }

            var pluginInternalId = GetInternalIdFromInputId(input.InputId.Id);
            _ = GetPluginHostApiFromInputId(input.InputId.Id)?.InsertEffectPlugin(pluginInternalId, filterConfig);

            // TryEnqueue only queues the _soundCheckApi call, so it runs later on the dispatcher
            // thread, and this method returns without waiting for it.
            _hostDispatcherQueue.TryEnqueue(() =>
            {
                _soundCheckApi?.AddPlugin(input.InputId.Id, filterConfig.toSC());
            });
            SetVSTInsertHardwareStateIfNeeded(input);

            // The returned filter config id is what callers pass to the other methods here to
            // address this plugin instance.
            return filterConfig.GetFilterConfigID();
        }

        /// <inheritdoc />
        public bool RemovePluginFromInput(IAudioInputModel input, string pluginConfigId)
        {
            // Removal starts with the model. If the host API lookup or the host removal then
            // fails, the model has already dropped the plugin and false is returned.
            if (!input.RemovePlugin(pluginConfigId))
            {
                _logger.LogError(
                    "Could not remove Plugin with ID: {PluginConfigId} from Input with ID: {InputId}.",
                    pluginConfigId,
                    input.InputId.Id);
                return false;
            }

            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginManagerApi == null)
            {
                return false;
            }

            string inputInternalId = GetInternalIdFromInputId(input.InputId.Id);
            var resultCode = pluginManagerApi.RemoveEffectPluginForInput(inputInternalId, pluginConfigId);

            // On host failure, the _soundCheckApi call and the hardware state update are skipped,
            // and the failed result code is reported.
            if (resultCode.Failed())
            {
                _logger.LogError(
                    "Could not remove Plugin with ID: {PluginConfigId} from Input with ID: {InputId}. Error: {ErrorMessage}",
                    pluginConfigId,
                    input.InputId,
                    resultCode);
                return resultCode.Succeeded();
            }

            _hostDispatcherQueue.TryEnqueue(() =>
            {
                _soundCheckApi?.RemovePlugin(input.InputId.Id, pluginConfigId);
            });
            SetVSTInsertHardwareStateIfNeeded(input);

            return resultCode.Succeeded();
        }

        /// <inheritdoc />
        public bool SetPluginBypassState(IAudioInputModel input, string pluginConfigId, bool bypass)
        {
            // Bypass changes are refused before the initial plugin load and for plugins the host
            // does not yet hold. This means the model only changes once the host can take the same
            // change.
            if (!IsInitialPluginLoadComplete)
            {
                _logger.LogWarning(
                    "Could not set Plugin Bypass State for Plugin with ID: {PluginConfigId} on Input with ID: {InputId}. Plugins not yet loaded in host.",
                    pluginConfigId,
                    input.InputId);
                return false;
            }

            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginManagerApi == null)
            {
                return false;
            }

            string inputInternalId = GetInternalIdFromInputId(input.InputId.Id);
            if (!pluginManagerApi.GetPluginExistsOnInput(inputInternalId, pluginConfigId))
            {
                _logger.LogWarning(
                    "Could not set Plugin Bypass State for Plugin with ID: {PluginConfigId} on Input with ID: {InputId}. Plugin not loaded in host.",
                    pluginConfigId,
                    input.InputId);
                return false;
            }

            // The order is model, then host, then hardware insert state, then _soundCheckApi. A
            // failed host call is logged, but the _soundCheckApi update and
            // PluginBypassStateChanged still go out with the requested value.
            if (!input.UpdatePluginBypassState(pluginConfigId, bypass))
            {
                _logger.LogError(
                    "Could not set Plugin Bypass State for Plugin with ID: {PluginConfigId} on Input with ID: {InputId}.",
                    pluginConfigId,
                    input.InputId);
                return false;
            }

            var resultCode = pluginManagerApi.SetPluginBypassState(inputInternalId, pluginConfigId, bypass);
            SetVSTInsertHardwareStateIfNeeded(input);

            _hostDispatcherQueue.TryEnqueue(() =>
            {
                _soundCheckApi?.UpdatePluginBypassState(input.InputId.Id, pluginConfigId, bypass);
            });

            if (resultCode.Failed())
            {
                _logger.LogError(
                    "Could not set Plugin Bypass State for Plugin with ID: {PluginConfigId} on Input with ID: {InputId}. Error: {ErrorMessage}",
                    pluginConfigId,
                    input.InputId,
                    resultCode.GetResultCode());
            }

            PluginBypassStateChanged?.Invoke(this, new PluginBypassStateUpdate(input.InputId.Id, pluginConfigId, bypass));

            return resultCode.Succeeded();
        }

        /// <inheritdoc />
        public bool SetPluginPosition(
            IAudioInputModel input,
            string pluginConfigId,
            int position)
        {
            // position counts only user-added plugins. The model validates and stores it before
            // the host sees it.
            if (!input.UpdatePluginPosition(pluginConfigId, position))
            {
                _logger.LogError(
                    "Could not set Plugin with Id: {PluginConfigId} to Position: {Position} on Input with ID: {InputId}.",
                    pluginConfigId,
                    position,
                    input.InputId);
                return false;
            }

            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginManagerApi == null)
            {
                return false;
            }

            // The plugin host handles predefined plugins from the configurations separately from the added plugins.
            // It puts all effect plugins together but individually from the predefined ones.
            // In WLC harmony, we have access to all plugins including predefined using AudioInputModel.PluginConfigs
            // How they are inserted into the host must take that into consideration.
            var indexInWaveLinkPlugins = position + input.PredefinedAudioPluginConfigurations.Count;

            // Worked example: with two predefined configurations, position 0 becomes host index 2
            // and position 3 becomes 5, while _soundCheckApi receives the unshifted position.
            var resultCode = pluginManagerApi.SetPluginPosition(GetInternalIdFromInputId(input.InputId.Id), pluginConfigId, indexInWaveLinkPlugins);

            _hostDispatcherQueue.TryEnqueue(() =>
            {
                _soundCheckApi?.SetPluginPosition(input.InputId.Id, pluginConfigId, position);
            });
            if (resultCode.Failed())
            {
                _logger.LogError(
                    "Could not set Plugin with Id: {PluginConfigId} to Position: {Position} on Input with ID: {InputId}. Error: {ErrorMessage}",
                    pluginConfigId,
                    position,
                    input.InputId,
                    resultCode);
            }

            return resultCode.Succeeded();
        }

        /// <inheritdoc />
        public int GetPluginPosition(
            IAudioInputModel input,
            string pluginConfigId)
        {
            // Predefined plugins are rejected with -1 because their place in the chain is fixed.
            if (IsPredefinedPlugin(pluginConfigId))
            {
                _logger.LogError(
                    "Cannot get position for predefined plugin: {PluginConfigId} on Input: {InputId}, this is fixed, and known.",
                    pluginConfigId,
                    input.InputId.Id);

                return -1;
            }

            var pluginHostApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginHostApi == null)
            {
                _logger.LogError(
                    "Plugin Manager not found for Input with Id: {InputId}.",
                    input.InputId.Id);

                return -1;
            }

            // The host reports -1 for plugins it does not know. Otherwise its index includes the
            // predefined plugins, so their count is subtracted: host index 4 with two predefined
            // gives 2, the inverse of SetPluginPosition.
            var hostPosition = pluginHostApi.GetPluginPosition(GetInternalIdFromInputId(input.InputId.Id), pluginConfigId);
            if (hostPosition == -1)
            {
                var inputPosition = input.GetPluginPosition(pluginConfigId);

                // The plugin host doesn't know about predefined plugins.
                // We can get them from the input configurations.
                if (inputPosition != -1)
                {
                    return inputPosition;
                }

                _logger.LogError(
                    "Could not get Position for Plugin with Id: {PluginConfigId} on Input with ID: {InputId}.",
                    pluginConfigId,
                    input.InputId);

                // hostPosition is -1 here, so callers see -1 as not found.
                return hostPosition;
            }

            return hostPosition - input.PredefinedAudioPluginConfigurations.Count;
        }

        /// <inheritdoc />
        public bool SetPluginParameterState(IAudioInputModel input, string pluginId, byte[] parameterState)
        {
            // The model is updated before the host existence check. A false return for a plugin
            // missing in the host can therefore still leave the new bytes in the model.
            if (!IsInitialPluginLoadComplete)
            {
                _logger.LogWarning(
                    "Could not set Plugin Parameter State for Plugin with ID: {PluginConfigId} on Input with ID: {InputId}. Plugins not yet loaded in host.",
                    pluginId,
                    input.InputId);
                return false;
            }

            if (!input.UpdatePluginParameterState(pluginId, parameterState))
            {
                _logger.LogError(
                    "Could not set Plugin Parameter State for Plugin with ID: {PluginId} on Input with ID: {InputId}.",
                    pluginId,
                    input.InputId);
                return false;
            }

            // The bytes are copied one by one into a Uint8Vector because that is the type the
            // host's SetPluginParameterState takes.
            var array = new Uint8Vector();
            foreach (var item in parameterState)
            {
                array.Add(item);
            }

            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginManagerApi == null)
            {
                return false;
            }

            // plcoName holds the input's internal id, the same value the other methods pass as
            // pluginInternalId.
            var plcoName = GetInternalIdFromInputId(input.InputId.Id);
            if (!pluginManagerApi.GetPluginExistsOnInput(plcoName, pluginId))
            {
                _logger.LogWarning(
                    "Could not set Plugin Parameter State for Plugin with ID: {PluginConfigId} on Input with ID: {InputId}. Plugin not loaded in host.",
                    pluginId,
                    input.InputId);
                return false;
            }

            var resultCode = pluginManagerApi.SetPluginParameterState(plcoName, pluginId, array);

            // A host failure is only logged; the model keeps the new state.
            if (resultCode.Failed())
            {
                _logger.LogError(
                    "Could not set Plugin Parameter State for Plugin with ID: {PluginId} on Input with ID: {InputId}. Error: {ErrorMessage}",
                    pluginId,
                    input.InputId,
                    resultCode);
            }

            return resultCode.Succeeded();
        }

        /// <inheritdoc />
        public PluginExportData? ExportPlugin(IAudioInputModel input, string pluginConfigId)
        {
            // PluginConfigsLock is held across the lookup and all the reads, so the configuration
            // list cannot change while the export data is built.
            using (input.PluginConfigsLock.EnterScope())
            {
                var pluginConfig = input.AllAudioPluginConfigurations.FirstOrDefault(p => p.GetFilterConfigID() == pluginConfigId);
                if (pluginConfig == null)
                {
                    _logger.LogError(
                        "Could not find Plugin Configuration with ID: {PluginConfigId} for export from Input with ID: {InputId}.",
                        pluginConfigId,
                        input.InputId.Id);
                    return null;
                }

                // The settings object is disposed at the end of the block, so ToArray copies its
                // bytes out before that happens.
                using var parameterState = pluginConfig.GetFilterSettings();
                return new PluginExportData(
                    pluginConfig.GetPluginID(),
                    pluginConfig.GetDisplayName(),
                    pluginConfig.GetVendor(),
                    pluginConfig.GetCategory(),
                    pluginConfig.GetFilePath(),
                    parameterState.ToArray(),
                    pluginConfig.GetBypassState(),
                    input.GetPluginCustomName(pluginConfigId));
            }
        }

        /// <inheritdoc />
        public string? ImportPlugin(IAudioInputModel input, PluginExportData clipboardData)
        {
            // The exported data carries no filter config id. A fresh instance is created from the
            // exported plugin id, and the id returned here addresses that new instance.
            var pluginConfigId = AddPluginToInput(input, clipboardData.PluginId);

            if (pluginConfigId == null)
            {
                return null;
            }

            // The results of both calls are ignored. Each returns false before the initial plugin
            // load or when the host lacks the plugin, and in that case the exported values are not
            // applied.
            SetPluginParameterState(input, pluginConfigId, clipboardData.ParameterState);
            SetPluginBypassState(input, pluginConfigId, clipboardData.BypassState);

            if (!string.IsNullOrWhiteSpace(clipboardData.CustomName))
            {
                input.SetPluginCustomName(pluginConfigId, clipboardData.CustomName);
            }

            return pluginConfigId;
        }

        /// <inheritdoc />
        public void OpenPluginWindow(
            IAudioInputModel input,
            string pluginConfigId,
            PointInt32 mainWindowCenter)
        {
            var pluginConfig = input
            .AllAudioPluginConfigurations
            .FirstOrDefault(p => p.GetFilterConfigID() == pluginConfigId);

            if (pluginConfig == null)
            {
                _logger.LogError(
                    "Could not find Plugin Configuration with ID: {PluginConfigId} for Input with ID: {InputId}.",
                    pluginConfigId,
                    input.InputId);
                return;
            }

            // The main window's center is passed as the window position, with width and height set
            // to zero.
            var topLeft = new EWLWPluginWindowRect(mainWindowCenter.X, mainWindowCenter.Y, 0, 0);

            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginManagerApi == null)
            {
                return;
            }

            var pluginInternalId = GetInternalIdFromInputId(input.InputId.Id);
            // The window is shown only if the host created its controller; otherwise the failure
            // is logged and nothing is shown.
            if (pluginManagerApi.CreateWindowController(pluginInternalId, pluginConfig.GetFilterConfigID(), topLeft).Succeeded())
            {
                // A saved per-plugin choice, keyed by input and filter id, is pushed to the host.
                // Without one, GetAutoScaleForPluginWindow is called only for its side effect of
                // storing the host's current value in settings.
                if (_hostSettings.AutoScalePluginWindowState.TryGetValue(MakeSettingsKeyFromInputAndFilterId(input.InputId.Id, pluginConfigId), out var autoScalePluginWindow))
                {
                    _ = pluginManagerApi.SetAutoScalePluginWindow(
                        pluginInternalId,
                        pluginConfig.GetFilterConfigID(),
                        (int)autoScalePluginWindow);
                }
                else
                {
                    _ = GetAutoScaleForPluginWindow(input, pluginConfigId);
                }

                _ = pluginManagerApi.ShowPluginWindow(
                    pluginInternalId,
                    pluginConfigId);

                return;
            }

            _logger.LogError(
                "Failed to create plugin window for Input: {pluginInternalId}, PluginConfigId: {PluginConfigId}",
                pluginInternalId,
                pluginConfigId);
        }

        /// <inheritdoc />
        public void SetAutoScalePluginWindowDefault(bool globalAutoScale)
        {
            // Every manager receives the new default before it is stored in settings and saved.
            foreach (var pluginManager in _pluginManagers)
            {
                _ = pluginManager.Value.ManagerApi.SetDefaultAutoScalePluginWindowValue(globalAutoScale);
            }

            _hostSettings.AutoScalePluginWindowDefault = globalAutoScale;
            SaveHostSettings();
        }

        /// <inheritdoc />
        public bool GetAutoScalePluginWindowDefault()
        {
            // The value is read only from _pluginManagerSoftware. Without it, false is returned
            // and nothing is synchronized.
            if (_pluginManagerSoftware == null)
            {
                _logger.LogError("Failed to get global auto scale plugin window value from EWLWPluginManagerApi.");
                return false;
            }

            // Settings will be the source of truth, but should always match what is in EWLWPluginManagerApi for global auto scale.
            var globalAutoScale = _pluginManagerSoftware.GetDefaultAutoScalePluginWindowValue();
            // The host value wins: if the saved setting differs, it is overwritten and saved so
            // the settings match the host.
            if (_hostSettings.AutoScalePluginWindowDefault != globalAutoScale)
            {
                _logger.LogWarning("AudioPluginHostService default auto-scale setting does not match EWLWPluginManagerApi.");
                _logger.LogInformation("AudioPluginHostService default auto-scale set to match EWLWPluginManagerApi.");
                _hostSettings.AutoScalePluginWindowDefault = globalAutoScale;
                SaveHostSettings();
            }

            return _pluginManagerSoftware.GetDefaultAutoScalePluginWindowValue();
        }

        /// <inheritdoc />
        public void SetAutoScaleForPluginWindow(
            IAudioInputModel input,
            string pluginConfigId,
            AutoScalePluginWindow autoScalePluginWindow)
        {
            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginManagerApi == null)
            {
                return;
            }

            var pluginInternalId = GetInternalIdFromInputId(input.InputId.Id);

            // The setting is stored only after the host accepts it, so a failed call leaves the
            // saved choice unchanged.
            if (pluginManagerApi.SetAutoScalePluginWindow(
                pluginInternalId,
                pluginConfigId,
                (int)autoScalePluginWindow).Failed())
            {
                _logger.LogError(
                    "Failed to set auto scale plugin window for Input: {pluginInternalId}, PluginConfigId: {PluginConfigId}",
                    pluginInternalId,
                    pluginConfigId);
                return;
            }

            _hostSettings.AutoScalePluginWindowState[MakeSettingsKeyFromInputAndFilterId(input.InputId.Id, pluginConfigId)] = autoScalePluginWindow;
            SaveHostSettings();
        }

        /// <inheritdoc />
        public AutoScalePluginWindow? GetAutoScaleForPluginWindow(
            IAudioInputModel input,
            string pluginConfigId)
        {
            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginManagerApi == null)
            {
                return null;
            }

            var pluginInternalId = GetInternalIdFromInputId(input.InputId.Id);
            // The host returns a plain int. Values outside AutoScalePluginWindow are treated as a
            // failed read and return null without touching settings.
            var autoScalePluginWindow = pluginManagerApi.GetAutoScalePluginWindow(pluginInternalId, pluginConfigId);
            if (!Enum.IsDefined(typeof(AutoScalePluginWindow), autoScalePluginWindow))
            {
                _logger.LogError(
                    "Failed to get auto scale plugin window for Input: {pluginInternalId}, PluginConfigId: {PluginConfigId}",
                    pluginInternalId,
                    pluginConfigId);
                return null;
            }

            var setValue = (AutoScalePluginWindow)autoScalePluginWindow;
            var key = MakeSettingsKeyFromInputAndFilterId(input.InputId.Id, pluginConfigId);
            // A missing or different saved entry is overwritten with the host's value, so the
            // settings follow the host.
            if (!_hostSettings.AutoScalePluginWindowState.ContainsKey(key) || _hostSettings.AutoScalePluginWindowState[key] != setValue)
            {
                _logger.LogWarning("AudioPluginHostService global auto-scale setting does not match EWLWPluginManagerApi.");
                _logger.LogInformation("AudioPluginHostService global auto-scale set to match EWLWPluginManagerApi.");
                _hostSettings.AutoScalePluginWindowState[key] = setValue;
                SaveHostSettings();
            }

            return setValue;
        }

        /// <inheritdoc />
        public float GetDefaultPluginParameter(
            IAudioInputModel input,
            string pluginName,
            string parameterId)
        {
            // Default plugins are found by display name rather than by filter config id. Without a
            // match, the fallback DEFAULT_PLUGIN_PARAMETER_VALUE is returned.
            var filterConfig = input.AllAudioPluginConfigurations
            .FirstOrDefault(obj => obj.GetDisplayName() == pluginName);
            if (filterConfig == null)
            {
                return DEFAULT_PLUGIN_PARAMETER_VALUE;
            }

            // Bypass Special Case, not where state is stored, need to get from GetDefaultPluginBypassState.
            if (pluginName == nameof(EWLWPluginId.VoiceFocus)
                && parameterId == "Bypass")
            {
                // True maps to 1f and false to 0f, the same encoding SetDefaultPluginParameter
                // expects for Bypass.
                return GetDefaultPluginBypassState(input, pluginName) ? 1f : 0f;
            }

            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            // The live state from the host is preferred. If the input has no host API, the
            // settings stored in the configuration are used instead, and either object is disposed
            // when the method returns.
            using var parameterState = pluginManagerApi != null
                ? pluginManagerApi.GetPluginParameterState(
                    GetInternalIdFromInputId(input.InputId.Id),
                    filterConfig.GetFilterConfigID())
                : filterConfig.GetFilterSettings();

            // An empty XML tree means there are no readable parameters, so the fallback value is
            // returned.
            var xmlTree = EWLWPluginManagerApi.GetXmlTreeFromPluginParameterState(parameterState);
            if (xmlTree.Length == 0)
            {
                return DEFAULT_PLUGIN_PARAMETER_VALUE;
            }

            var xdoc = XElement.Parse(xmlTree);
            // Each parameter element needs both an id and a value attribute. Elements missing
            // either are skipped, and the first element whose id matches is parsed.
            var parameters = xdoc.Descendants(KEY_ROOT_SETTINGS_DESCENDANTS_PARAMETER);
            foreach (var parameter in parameters)
            {
                var xmlId = parameter.Attribute(KEY_XML_ID);
                var xmlValue = parameter.Attribute(KEY_XML_VALUE);
                if (xmlId == null || xmlValue == null)
                {
                    continue;
                }

                // The value is parsed with the invariant culture, so a stored "0.75" reads as 0.75
                // on every locale; a non-numeric value throws.
                if (xmlId.Value != parameterId)
                {
                    continue;
                }

                // Found the parameter, return it's value.
                return float.Parse(xmlValue.Value, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
            }

            // Reached when no element carries the requested id.
            return DEFAULT_PLUGIN_PARAMETER_VALUE;
        }

        /// <inheritdoc />
        public void SetDefaultPluginParameter(
            IAudioInputModel input,
            string pluginName,
            string parameterId,
            float value)
        {
            // Bypass Special Case.
            if (parameterId == "Bypass")
            {
                // The Bypass parameter of any plugin is routed here, not only that of VoiceFocus.
                // Only an exact 1f means bypass, so 0.5f or 0.99f counts as active.
                SetDefaultPluginBypassState(input, pluginName, value == 1f);
                return;
            }

            // The lookup by display name mirrors GetDefaultPluginParameter. A missing plugin, host
            // API or internal id makes the call a silent no-op.
            var filterConfig = input.AllAudioPluginConfigurations.FirstOrDefault(p => p.GetDisplayName() == pluginName);
            if (filterConfig == null)
            {
                return;
            }

            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginManagerApi == null)
            {
                return;
            }

            string pluginInternalId = GetInternalIdFromInputId(input.InputId.Id);
            if (string.IsNullOrEmpty(pluginInternalId))
            {
                return;
            }

            // After one parameter is written, the host's full state is read back into the model so
            // the stored bytes include the change. Only then is DefaultPluginParameterChanged
            // raised.
            pluginManagerApi.SetDefaultPluginParameter(pluginInternalId, filterConfig.GetFilterConfigID(), parameterId, value);
            input.UpdatePluginParameterState(filterConfig.GetFilterConfigID(), pluginManagerApi.GetPluginParameterState(pluginInternalId, filterConfig.GetFilterConfigID()).ToArray());
            DefaultPluginParameterChanged?.Invoke(this, new DefaultPluginParameterUpdate(input.InputId.Id, pluginName, parameterId, value));

            // Only VoiceFocus changes are mirrored to _soundCheckApi.
            if (pluginName != nameof(EWLWPluginId.VoiceFocus))
            {
                return;
            }

            _hostDispatcherQueue.TryEnqueue(() =>
            {
                _soundCheckApi?.SetVoiceFocusParameter(input.InputId.Id, parameterId, value);
            });
        }

        /// <inheritdoc />
        public bool GetDefaultPluginBypassState(IAudioInputModel input, string pluginName)
        {
            // An input without a plugin of that display name reports the plugin as bypassed
            // (true).
            var filterConfig = input.AllAudioPluginConfigurations.FirstOrDefault(p => p.GetDisplayName() == pluginName);

            if (filterConfig == null)
            {
                return true;
            }

            return filterConfig.GetBypassState();
        }

        /// <inheritdoc />
        public bool SetDefaultPluginBypassState(IAudioInputModel input, string pluginName, bool bypass)
        {
            var filterConfig = input.AllAudioPluginConfigurations.FirstOrDefault(p => p.GetDisplayName() == pluginName);
            if (filterConfig == null)
            {
                return false;
            }

            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginManagerApi == null)
            {
                return false;
            }

            var pluginInternalId = GetInternalIdFromInputId(input.InputId.Id);
            if (string.IsNullOrEmpty(pluginInternalId))
            {
                return false;
            }

            var filterConfigId = filterConfig.GetFilterConfigID();
            float bypassValue = bypass ? 1f : 0f;

            // Bypass travels to the host as the "Bypass" parameter, 1f or 0f. The model's bypass
            // flag and its parameter bytes are then both refreshed, the bytes from the host.
            pluginManagerApi.SetDefaultPluginParameter(pluginInternalId, filterConfigId, "Bypass", bypassValue);
            input.UpdatePluginBypassState(filterConfigId, bypass);
            input.UpdatePluginParameterState(filterConfigId, pluginManagerApi.GetPluginParameterState(pluginInternalId, filterConfigId).ToArray());

            // Only VoiceFocus bypass changes are mirrored to _soundCheckApi and trigger a hardware
            // insert state update; the event below fires for any plugin.
            if (pluginName == nameof(EWLWPluginId.VoiceFocus))
            {
                _hostDispatcherQueue.TryEnqueue(() =>
                {
                    _soundCheckApi?.SetVoiceFocusParameter(input.InputId.Id, "Bypass", bypassValue);
                });
                SetVSTInsertHardwareStateIfNeeded(input);
            }

            PluginBypassStateChanged?.Invoke(this, new PluginBypassStateUpdate(input.InputId.Id, filterConfigId, bypass));

            // True only means the lookups succeeded; the result of the host call is not checked.
            return true;
        }

        /// <inheritdoc />
        public async Task<float> GetSampleRecorderParameterAsync(
            IAudioInputModel input,
            string parameterId)
        {
            // -1f signals that the input has no host API or that _soundCheckApi is null. Otherwise
            // the value is read on the dispatcher queue and awaited.
            var pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
            if (pluginManagerApi == null)
            {
                return -1f;
            }

            return await _hostDispatcherQueue.EnqueueAsync(
                () => _soundCheckApi?.GetParameter(input.InputId.Id, parameterId) ?? -1f);
        }
    }
}
