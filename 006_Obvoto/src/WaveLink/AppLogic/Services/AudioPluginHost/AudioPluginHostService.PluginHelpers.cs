/*
 * Keeps plugin host bookkeeping in step with the plugin manager and the audio devices. It keeps
 * the VST2 plugin directory aligned between host settings and the plugin manager. It re-points
 * plugin entries on inputs to the newest file for the same plugin id, or removes them when the id
 * is gone. It mirrors built-in DSP plugin parameter state onto device settings. It switches device
 * routing when the sample recorder's Recording or Playing parameter changes; the routing values
 * that playback overrides are kept in the _soundCheck fields and dictionary and put back when
 * playback stops. Plugin replacement depends on IsInitialPluginLoadComplete: before the first load
 * completes, only the input model is updated, and after it the live setters are used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Abstractions;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using CommunityToolkit.WinUI;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Settings;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
/// <summary>
/// This is the main access point for the VST plugins.
/// Hosting of plugins, loading all available plugins, setting and getting plugins and settings
/// </summary>
internal partial class AudioPluginHostService : IAudioPluginHostService, System.IDisposable, System.IAsyncDisposable, IInitializable
{
    #region Public methods
    /// <summary>
    /// Returns false without touching the manager when there is no plugin manager or when a scan is
    /// running. Otherwise it returns whatever the manager reports for clearing that file path.
    /// </summary>
    public async Task<bool> ClearBlacklistedPluginAsync(string filePath)
    {
        if (_pluginManagerSoftware == null)
        {
            _logger.LogError("No plugin manager available to clear blacklisted plugin.");
            return false;
        }
        // The request is refused while the scanner callback reports a scan in progress, and the
        // caller gets false.
        if (_scannerCallback.ScanInProgress)
        {
            _logger.LogWarning("Cannot clear blacklisted plugin {PluginName}: " + "Plugin scan in progress.", filePath);
            return false;
        }
        // The manager call is queued on _hostDispatcherQueue and awaited. The result and its log
        // line therefore come from that queue, not from the calling thread.
        bool result = await _hostDispatcherQueue.EnqueueAsync(() =>
        {
            var result = _pluginManagerSoftware.ClearBlacklistedPlugin(filePath);
            _logger.LogInformation("Cleared blacklisted plugin {FilePath}: {Result}.", filePath, result);
            return result;
        });
        return result;
    }
    /// <summary>
    /// The plugin manager's directory is the source of truth: a differing settings value is
    /// overwritten and persisted before the path is returned. Without a manager this returns an
    /// empty string and leaves the settings untouched.
    /// </summary>
    private string GetVST2Path()
    {
        if (_pluginManagerSoftware == null)
        {
            _logger.LogError("No plugin manager available to retrieve VST2 path.");
            return string.Empty;
        }
        // Make sure the hostSettings and the EWLWPluginManagerApi path stay aligned
        var path = _pluginManagerSoftware.GetPluginDirectoryPath();
        if (_hostSettings.VST2PluginDirectoryPath != path)
        {
            _logger.LogWarning("AudioPluginHostService VST2 directory path setting does not match EWLWPluginManagerApi.");
            _logger.LogInformation("AudioPluginHostService VST2 diretory path set to match EWLWPluginManagerApi.");
            _hostSettings.VST2PluginDirectoryPath = path;
            SaveHostSettings();
        }
        return _pluginManagerSoftware.GetPluginDirectoryPath();
    }
    /// <summary>
    /// Without a manager nothing changes, not even the settings. Otherwise the settings, the
    /// manager and the persisted settings all receive the same path.
    /// </summary>
    private void SetVST2Path(string path)
    {
        if (_pluginManagerSoftware == null)
        {
            _logger.LogError("No plugin manager available to set VST2 path.");
            return;
        }
        _hostSettings.VST2PluginDirectoryPath = path;
        _pluginManagerSoftware.SetPluginDirectoryPath(path);
        SaveHostSettings();
    }
    /// <summary>
    /// This is a substring test, so any config id that contains either name matches, for example
    /// "x_VoiceFocus". The id must not be null, or Contains throws.
    /// </summary>
    public static bool IsDefaultPlugin(string pluginConfigId)
    {
        return pluginConfigId.Contains("ObvotoSampleRecorder") || pluginConfigId.Contains("VoiceFocus");
    }
    /// <summary>
    /// These are the same three names that UpdateWaveDeviceSettingsWithPluginData switches on after
    /// taking the text behind the last underscore.
    /// </summary>
    public static bool IsDSPPlugin(string pluginConfigId)
    {
        return pluginConfigId.Contains("WaveCompressor") || pluginConfigId.Contains("WaveEQ") || pluginConfigId.Contains("WaveExpander");
    }
    public static bool IsPredefinedPlugin(string pluginConfigId)
    {
        return IsDefaultPlugin(pluginConfigId) || IsDSPPlugin(pluginConfigId);
    }
    /// <summary>
    /// Version.TryParse accepts two to four numeric components, so "1.2.3" parses, while "1" or
    /// "v1.2" falls back to 0.0 and logs an error. As the MaxBy key in GetPluginByIdFromList, an
    /// unparsable version therefore ranks below every parsed version above 0.0.
    /// </summary>
    private Version ParsePluginVersionSafe(EWLWAudioPlugin plugin)
    {
        string versionString = plugin.GetVersion();
        if (Version.TryParse(versionString, out var version))
        {
            return version;
        }
        _logger.LogError("Failed to parse version string '{VersionString}' for plugin " + "'{PluginName}' ({PluginId}). Falling back to version 0.0.", versionString, plugin.GetDisplayName(), plugin.GetIdentifier());
        return new Version(0, 0);
    }

    /// <summary>
    /// A bool parameter becomes true for any non-zero value, so 0.5 gives true. An int parameter
    /// truncates toward zero, so 2.9 gives 2 and -1.7 gives -1. Every other type stays a float. The
    /// result is boxed, so the later Equals check compares both type and value.
    /// </summary>
    private object CastValueToCorrectParameterType(DeviceSettingParameter parameter, float value)
    {
        if (parameter.ParameterType == typeof(bool))
        {
            return value != 0f;
        }
        if (parameter.ParameterType == typeof(int))
        {
            return (int)value;
        }
        return value;
    }
    /// <summary>
    /// Only non-legacy hardware inputs that have a plugin host get the flag; every other input
    /// returns without a write.
    /// </summary>
    private void SetVSTInsertHardwareStateIfNeeded(IAudioInputModel input)
    {
        if (!(input is IObvotoHardwareAudioInputModel hardwareInput))
        {
            return;
        }
        if (hardwareInput.WaveDeviceType.IsLegacyDevice())
        {
            return;
        }
        EWLWPluginManagerApi pluginManagerApi = GetPluginHostApiFromInputId(input.InputId.Id);
        if (pluginManagerApi == null)
        {
            return;
        }
        // Example: a VoiceFocus Bypass value of exactly 0 gives true whatever the other plugins
        // do. A value of 1 with a host that cannot be bypassed and one unbypassed user plugin also
        // gives true. A value of 1 with a host that can be bypassed gives false.
        bool voiceFocusIsBypassed = GetDefaultPluginParameter(input, "VoiceFocus", "Bypass") == 0f;
        bool hasActivePlugins = input.UserAudioPluginConfigurations.Any((EWLWFilterConfiguration plugin) => !plugin.GetBypassState());
        bool shouldSetVSTInsertAsBypassed = voiceFocusIsBypassed || (!pluginManagerApi.GetCanHostBeBypassed() && hasActivePlugins);
        // The computed flag is written unchanged to the IsVSTEnabled device setting of this input.
        _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.IsVSTEnabled, shouldSetVSTInsertAsBypassed);
    }
    /// <summary>
    /// The order matters: plugin entries that use an outdated file are first re-pointed to the
    /// newest version with the same plugin id, then the files are deleted, and then any files that
    /// survived are recorded. An empty list returns at once and leaves _outdatedPluginFilesToIgnore
    /// as it was.
    /// </summary>
    private async Task RemoveOutdatedPluginFiles(List<EWLWAudioPlugin> outdatedPlugins)
    {
        if (outdatedPlugins.Count == 0)
        {
            return;
        }
        List<string> outdatedPluginFilenames = outdatedPlugins.Select((EWLWAudioPlugin plugin) => plugin.GetFileName()).ToList();
        IEnumerable<IAudioInputModel> inputsWithDevices = InputsWithDevices();
        foreach (IAudioInputModel input in inputsWithDevices)
        {
            // This compares the config's file path with each outdated plugin's file name as exact
            // strings.
            List<EWLWFilterConfiguration> pluginsToRemove = input.UserAudioPluginConfigurations.Where((EWLWFilterConfiguration plugin) => outdatedPluginFilenames.Contains(plugin.GetFilePath())).ToList();
            foreach (EWLWFilterConfiguration pluginToRemove in pluginsToRemove)
            {
                // A failed replacement is only logged inside ReplacePluginFileInFilterConfig. The
                // old entry has already been removed by then, so that input loses the plugin.
                ReplacePluginFileInFilterConfig(input, pluginToRemove);
            }
        }
        await DeletePluginsHelper.DeletePlugins(outdatedPluginFilenames, _fileSystem, _logger);
        // The list is replaced, not appended to, and holds only the paths that still exist as a
        // file or directory after the delete; a fully successful delete leaves it empty.
        _outdatedPluginFilesToIgnore = outdatedPluginFilenames.Where((string filename) => _fileSystem.File.Exists(filename) || _fileSystem.Directory.Exists(filename)).ToList();
        if (_outdatedPluginFilesToIgnore.Any())
        {
            _logger.LogWarning("Failed to delete {Count} outdated plugins: {List}", _outdatedPluginFilesToIgnore.Count, _outdatedPluginFilesToIgnore);
        }
    }
    /// <summary>
    /// Loads _pluginList on first use and checks every plugin entry on every input that has a
    /// plugin host. Built-in entries and entries whose file is in the list stay as they are. An
    /// entry whose plugin id is still known is moved to the newest file, and any other entry is
    /// removed. The return value describes the entries that could not be kept, one per file path.
    /// </summary>
    private List<EWLWAudioPlugin> RemoveActivePluginsNotInPluginList()
    {
        if (_pluginList == null)
        {
            _pluginList = GetAllAudioPlugins();
        }
        List<EWLWAudioPlugin> newPluginList = new List<EWLWAudioPlugin>();
        IEnumerable<IAudioInputModel> inputsWithDevices = InputsWithDevices();
        foreach (var input in inputsWithDevices)
        {
            if (GetPluginHostApiFromInputId(input.InputId.Id) == null)
            {
                continue;
            }
            // Indexes run from the end, so removing the entry at j leaves the lower, unvisited
            // indexes in place. filterConfig is read before removal, so its getters can still be
            // used afterwards.
            for (int j = input.AllAudioPluginConfigurations.Count - 1; j >= 0; j--)
            {
                var filterConfig = input.AllAudioPluginConfigurations[j];
                string configId = filterConfig.GetFilterConfigID();
                if (IsDefaultPlugin(filterConfig.GetFilterConfigID()) || IsDSPPlugin(configId) || _pluginList.Any((EWLWAudioPlugin plugin) => filterConfig.GetFilePath() == plugin.GetFileName()))
                {
                    continue;
                }
                // A successful replacement needs nothing more. A failed replacement, like a
                // removal, falls through and is recorded below.
                if (_pluginList.Any((EWLWAudioPlugin plugin) => filterConfig.GetPluginID() == plugin.GetIdentifier()))
                {
                    if (ReplacePluginFileInFilterConfig(input, filterConfig))
                    {
                        continue;
                    }
                }
                else
                {
                    RemovePluginFromInput(input, configId);
                }
                // Entries are de-duplicated by file path: two inputs that both reference the same
                // missing file produce a single descriptor.
                if (!newPluginList.Any((EWLWAudioPlugin plugin) => filterConfig.GetFilePath() == plugin.GetFileName()))
                {
                    var item = new EWLWAudioPlugin(filterConfig.GetPluginID(), filterConfig.GetDisplayName(), filterConfig.GetCategory(), filterConfig.GetVendor(), filterConfig.GetFilePath());
                    newPluginList.Add(item);
                }
            }
        }
        return newPluginList;
    }
    /// <summary>
    /// Position, settings and bypass state are read before the old entry is removed, because
    /// removal drops them. Then the plugin id is added again, which resolves to the newest file,
    /// and the three values are put back. If the add fails, this returns false and the input keeps
    /// neither the old entry nor the restored values.
    /// </summary>
    private bool ReplacePluginFileInFilterConfig(IAudioInputModel input, EWLWFilterConfiguration filterConfig)
    {
        string filterConfigId = filterConfig.GetFilterConfigID();
        int index = GetPluginPosition(input, filterConfigId);
        using Uint8Vector? filterSettings = filterConfig.GetFilterSettings();
        bool bypassState = filterConfig.GetBypassState();
        RemovePluginFromInput(input, filterConfigId);
        string updatedPluginConfigId = AddPluginToInput(input, filterConfig.GetPluginID());
        if (updatedPluginConfigId == null)
        {
            _logger.LogError("Failed to add updated plugin after removal of old version. Input: {InputId}, Name: {PluginName}, Filename: {PluginFilename}.", input.InputId.Id, filterConfig.GetDisplayName(), filterConfig.GetFilePath());
            return false;
        }
        var configFile = input.UserAudioPluginConfigurations.FirstOrDefault((EWLWFilterConfiguration a) => a.GetFilterConfigID() == updatedPluginConfigId);
        // We are adding an updated version for a plugin - we don't want to update the internal holder for settings for a new plugin, until we have confirmation of plugin load.
        // But we do wait for initial complete so we can prime our settings with our desired values
        if (filterSettings != null)
        {
            // Before the initial plugin load completes, only the input model's stored state is
            // primed. Afterwards the state goes through SetPluginParameterState.
            if (IsInitialPluginLoadComplete)
            {
                SetPluginParameterState(input, updatedPluginConfigId, filterSettings.ToArray());
            }
            else
            {
                input.UpdatePluginParameterState(updatedPluginConfigId, filterSettings.ToArray());
            }
        }
        // The position is set after the settings, and the bypass state follows the same model-only
        // versus live split as the settings.
        SetPluginPosition(input, updatedPluginConfigId, index);
        if (IsInitialPluginLoadComplete)
        {
            SetPluginBypassState(input, updatedPluginConfigId, bypassState);
        }
        else
        {
            input.UpdatePluginBypassState(updatedPluginConfigId, bypassState);
        }
        _logger.LogInformation("Replaced Plugin: {pluginName} on Input: {inputID}, Old Filename: {oldFilepath} , " + "New Filename: {newFilepath}", configFile?.GetDisplayName(), input.InputId.Id, filterConfig.GetFilePath(), configFile?.GetFilePath());
        return true;
    }
    /// <summary>
    /// The whole host settings object is written under one settings key on each call.
    /// </summary>
    private void SaveHostSettings() { _settingsService.Set(AppLogicSettings.AudioPluginHostSettings, _hostSettings); }
    /// <summary>
    /// Stores the new state and then re-evaluates the VST insert flag, because that flag reads the
    /// VoiceFocus Bypass parameter from this state. A null input is ignored.
    /// </summary>
    private void UpdateDefaultPluginSettings(IAudioInputModel input, string inFilterConfigID, Uint8Vector inSettings)
    {
        if (input == null)
        {
            return;
        }
        input.UpdatePluginParameterState(inFilterConfigID, inSettings.ToArray());
        SetVSTInsertHardwareStateIfNeeded(input);
    }
    /// <summary>
    /// The state is stored and mirrored to the device only for non-legacy hardware inputs with a
    /// device model; other inputs return before anything is stored.
    /// </summary>
    private void UpdateDSPPluginSettings(IAudioInputModel input, string inFilterConfigID, Uint8Vector inSettings)
    {
        if (!(input is IObvotoHardwareAudioInputModel hardwareInput))
        {
            return;
        }
        if (hardwareInput == null || hardwareInput.AudioDeviceModel == null || hardwareInput.WaveDeviceType.IsLegacyDevice())
        {
            return;
        }
        // The plugin name is the text behind the last underscore, for example "3f2a_WaveEQ" gives
        // "WaveEQ". With no underscore, LastIndexOf returns -1, the start becomes 0 and the whole
        // id is used. A name that matches no switch case writes nothing to the device.
        string pluginName = inFilterConfigID.Substring(inFilterConfigID.LastIndexOf('_') + 1);
        input.UpdatePluginParameterState(inFilterConfigID, inSettings.ToArray());
        // The binary parameter state is turned into XML by the plugin manager API, and each of its
        // parameter elements is then read.
        XElement rootSettingsElement = XElement.Parse(EWLWPluginManagerApi.GetXmlTreeFromPluginParameterState(inSettings));
        UpdateWaveDeviceSettingsWithPluginData(input.InputId, pluginName, rootSettingsElement);
    }

    /// <summary>
    /// Each parameter id is mapped to a device setting for the named plugin. Its value is converted
    /// to that setting's type and written only when it differs from the device's confirmed value.
    /// Unmapped ids and unknown plugin names are skipped.
    /// </summary>
    private void UpdateWaveDeviceSettingsWithPluginData(AudioInputId inInputID, string pluginName, XElement rootSettingsElement)
    {
        IEnumerable<XElement> descendants = rootSettingsElement.Descendants(KEY_ROOT_SETTINGS_DESCENDANTS_PARAMETER);
        foreach (XElement item in descendants)
        {
            XAttribute idAttribute = item.Attribute(KEY_XML_ID);
            XAttribute valueAttribute = item.Attribute(KEY_XML_VALUE);
            // A parameter without an id or value attribute ends the whole loop. Parameters already
            // handled keep their writes, and later ones are not processed.
            if (idAttribute == null || valueAttribute == null)
            {
                return;
            }
            string xmlPluginParameterId = idAttribute.Value;
            string valueString = valueAttribute.Value;
            // The invariant culture means "0.5" parses and "0,5" does not. A parse failure throws
            // out of the method, and writes made for earlier parameters stay in place.
            if (!float.TryParse(valueString, NumberStyles.Float, CultureInfo.InvariantCulture, out var valueFloat))
            {
                throw new FormatException("Cannot parse '" + valueString + "' as float.");
            }
            switch (pluginName)
            {
                case "WaveCompressor":
                    {
                        DeviceSettingParameter deviceSettingParameter = DefaultPluginConstants.WaveCompressor.GetDeviceSettingParameterFromPluginParameterId(xmlPluginParameterId);
                        if (deviceSettingParameter == null)
                        {
                            break;
                        }
                        object confirmedDeviceParameterValue = _deviceSupport.GetConfirmedDeviceSettingsParameterByInputId(inInputID, deviceSettingParameter);
                        object newValue = CastValueToCorrectParameterType(deviceSettingParameter, valueFloat);
                        // Equal values mean no write, so repeated state updates with unchanged
                        // values do not reach the device. Because the values are boxed, a mismatch
                        // of type alone also counts as a difference.
                        if (!newValue.Equals(confirmedDeviceParameterValue))
                        {
                            // The DSP write notification for this parameter name is issued before
                            // the value is set.
                            _deviceSupport.NotifyWaveDSPWrite(inInputID.Id, deviceSettingParameter.Name);
                            _deviceSupport.SetDeviceSettingsParameterByInputId(inInputID, deviceSettingParameter, newValue);
                        }
                        break;
                    }
                case "WaveEQ":
                    {
                        DeviceSettingParameter deviceSettingParameter = DefaultPluginConstants.WaveEq.GetDeviceSettingParameterFromPluginParameterId(xmlPluginParameterId);
                        if (deviceSettingParameter == null)
                        {
                            break;
                        }
                        object confirmedDeviceParameterValue = _deviceSupport.GetConfirmedDeviceSettingsParameterByInputId(inInputID, deviceSettingParameter);
                        object newValue = CastValueToCorrectParameterType(deviceSettingParameter, valueFloat);
                        if (!newValue.Equals(confirmedDeviceParameterValue))
                        {
                            _deviceSupport.NotifyWaveDSPWrite(inInputID.Id, deviceSettingParameter.Name);
                            _deviceSupport.SetDeviceSettingsParameterByInputId(inInputID, deviceSettingParameter, newValue);
                        }
                        break;
                    }
                case "WaveExpander":
                    {
                        // The same compare-then-write logic is used as in the cases above, only
                        // with a nested if in place of the early break.
                        DeviceSettingParameter deviceSettingParameter = DefaultPluginConstants.WaveExpander.GetDeviceSettingParameterFromPluginParameterId(xmlPluginParameterId);
                        if (deviceSettingParameter != null)
                        {
                            object confirmedDeviceParameterValue = _deviceSupport.GetConfirmedDeviceSettingsParameterByInputId(inInputID, deviceSettingParameter);
                            object newValue = CastValueToCorrectParameterType(deviceSettingParameter, valueFloat);
                            if (!newValue.Equals(confirmedDeviceParameterValue))
                            {
                                _deviceSupport.NotifyWaveDSPWrite(inInputID.Id, deviceSettingParameter.Name);
                                _deviceSupport.SetDeviceSettingsParameterByInputId(inInputID, deviceSettingParameter, newValue);
                            }
                        }
                        break;
                    }
            }
        }
    }
    /// <summary>
    /// Only hardware inputs whose device model is neither virtual nor legacy react; every other
    /// input returns at once.
    /// </summary>
    private void SampleRecorderParameterChanged(IAudioInputModel input, string parameterId, float valueFloat)
    {
        if (!(input is IObvotoHardwareAudioInputModel hardwareInput) || hardwareInput.HardwareDevice.AudioDeviceModel is not IMMAudioDeviceModel deviceModel || deviceModel.WaveDeviceType == WaveDeviceType.Virtual || deviceModel.WaveDeviceType.IsLegacyDevice())
        {
            return;
        }
        // When this input is not the sound check's current input, or there is no sound check API,
        // the saved source selects are reset to -1. A later Playing = 0 then skips restoring them.
        if (input.InputId.Id != _soundCheckApi?.GetCurrentInputId())
        {
            _soundCheckInputSourceSelect = -1;
            _soundCheckHWOutputsSourceSelect = -1;
        }
        // XLR Pro devices use per-output-device routing in the software mixer instead of the
        // device source selects below.
        if (deviceModel.WaveDeviceType == WaveDeviceType.WaveXLRPro)
        {
            HandleXlrProSampleRecorderParameterChanged(input, parameterId, valueFloat);
            return;
        }

        // Only the values exactly 1 and 0 act: Recording = 1 sets the USB outputs source select to
        // 0, and Recording = 0 sets it to 2. The Playing checks below cannot match a Recording
        // change.
        if (parameterId == "Recording" && valueFloat == 1f)
        {
            _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.USBOutputsSourceSelect, 0);
        }
        else if (parameterId == "Recording" && valueFloat == 0f)
        {
            _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.USBOutputsSourceSelect, 2);
        }
        if (parameterId == "Playing" && valueFloat == 1f)
        {
            _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.IsSampleRecorderOn, true);
            // The current mix-input and hardware-output selects are saved before both are set to
            // 2. A missing device model saves -1, which disables the restore.
            _soundCheckInputSourceSelect = hardwareInput.HardwareDevice.AudioDeviceModel?.DeviceSettings.GetParameter<int>(DeviceSettingParameters.Device.MixInputsSourceSelect) ?? (-1);
            _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.MixInputsSourceSelect, 2);
            _soundCheckHWOutputsSourceSelect = hardwareInput.HardwareDevice.AudioDeviceModel?.DeviceSettings.GetParameter<int>(DeviceSettingParameters.Device.HWOutputsSourceSelect) ?? (-1);
            _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.HWOutputsSourceSelect, 2);
            return;
        }
        if (parameterId == "Playing" && valueFloat == 0f)
        {
            _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.IsSampleRecorderOn, false);
            // Only values saved as non-negative are written back. They are not reset afterwards,
            // so a second Playing = 0 writes them again.
            if (_soundCheckInputSourceSelect >= 0)
            {
                _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.MixInputsSourceSelect, _soundCheckInputSourceSelect);
            }
            if (_soundCheckHWOutputsSourceSelect >= 0)
            {
                _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.HWOutputsSourceSelect, _soundCheckHWOutputsSourceSelect);
            }
        }
    }
    /// <summary>
    /// XLR Pro Sound Check: while the sample plays, the selected XLR Pro output device is routed
    /// to the sample recorder source of the input, and the original routing is restored
    /// when the sample stops playing
    /// </summary>
    private void HandleXlrProSampleRecorderParameterChanged(IAudioInputModel input, string parameterId, float valueFloat)
    {
        // This keeps the same Recording behaviour as other devices, but each branch returns, and
        // Playing routes through the selected output device instead of the device source selects.
        if (parameterId == "Recording" && valueFloat == 1f)
        {
            _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.USBOutputsSourceSelect, 0);
            return;
        }
        if (parameterId == "Recording" && valueFloat == 0f)
        {
            _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.USBOutputsSourceSelect, 2);
            return;
        }
        if (parameterId == "Playing" && valueFloat == 1f)
        {
            _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.IsSampleRecorderOn, true);
            ApplyXlrProSampleRecorderOutputRouting(input);
            return;
        }
        if (parameterId == "Playing" && valueFloat == 0f)
        {
            _deviceSupport.SetDeviceSettingsParameterByInputId(input.InputId, DeviceSettingParameters.Device.IsSampleRecorderOn, false);
            RestoreAllXlrProSampleRecorderOutputRoutings();
        }
    }
    /// <summary>
    /// The output device is looked up by the input's SampleRecorderOutputDeviceId. SingleOrDefault
    /// throws if more than one device has that endpoint id. A missing device, or one that is not an
    /// XLR Pro output, only logs a warning.
    /// </summary>
    private void ApplyXlrProSampleRecorderOutputRouting(IAudioInputModel input)
    {
        MMWaveXlrProOutputDeviceModel outputDevice = _audioDeviceManager.GetAllAudioDevices().SingleOrDefault((IMMAudioDeviceModel dev) => dev.EndpointId == input.SampleRecorderOutputDeviceId) as MMWaveXlrProOutputDeviceModel;
        if (outputDevice == null)
        {
            _logger.LogWarning("Soundcheck (XLR Pro): selected sample recorder output is not an XLR Pro output; skipping hw_outputs source_select update.");
            return;
        }
        string setRelayRouting = AudioEngineCall.SetOutputRouting(outputDevice.WaveLinkDeviceId.Id);
        // An empty routing key from AudioEngineCall means nothing is saved or written for this
        // device.
        if (string.IsNullOrEmpty(setRelayRouting))
        {
            return;
        }
        string deviceId = outputDevice.WaveLinkDeviceId.Id;
        string inputInternalId = WaveDeviceDefinitions.GetInternalIdFromInputId(input.InputId.Id);
        int sampleRecorderSource = ((inputInternalId == "PCM_IN_01_C_02_SD2_Pro") ? 6 : 2);
        // The previous value is saved only the first time a device is routed. Repeated playback
        // before a restore therefore keeps the value from before the first playback: for example,
        // a device at 0 is saved as 0, and a second playback while it is routed leaves 0 saved.
        if (!_soundCheckXlrProOutputSourceSelect.ContainsKey(deviceId))
        {
            int previousValue = _audioEngine.GetSoftwareMixerIntValueForKey(setRelayRouting);
            _soundCheckXlrProOutputSourceSelect[deviceId] = previousValue;
            _logger.LogInformation("Soundcheck (XLR Pro): setting {Key} = {Value} (was {Previous}) for sample playback.", setRelayRouting, sampleRecorderSource, previousValue);
        }
        else
        {
            _logger.LogInformation("Soundcheck (XLR Pro): updating {Key} = {Value} for sample playback.", setRelayRouting, sampleRecorderSource);
        }
        _audioEngine.SetSoftwareMixerIntValueForKey(setRelayRouting, sampleRecorderSource);
    }
    private void RestoreAllXlrProSampleRecorderOutputRoutings()
    {
        // A snapshot of the saved values is iterated. A device whose routing key comes back empty
        // is not restored, but the Clear below still drops its saved value.
        foreach (var (deviceId, previousValue) in _soundCheckXlrProOutputSourceSelect.ToList())
        {
            string restoreSetRelayRouting = AudioEngineCall.SetOutputRouting(deviceId);
            if (!string.IsNullOrEmpty(restoreSetRelayRouting))
            {
                _logger.LogInformation("Soundcheck (XLR Pro): restoring {Key} = {Value} after sample playback.", restoreSetRelayRouting, previousValue);
                _audioEngine.SetSoftwareMixerIntValueForKey(restoreSetRelayRouting, previousValue);
            }
        }
        _soundCheckXlrProOutputSourceSelect.Clear();
    }
    /// <summary>
    /// Returns true only when the input's device name and the output device name end in the same
    /// text from their last "(" onward. Voxara, legacy and non-hardware inputs, and inputs without
    /// a device model, always get false, and on XLR Pro only the two listed internal ids can
    /// qualify.
    /// </summary>
    private static bool ShouldSampleRecorderUseASIO(IAudioInputModel input, string outputDeviceName)
    {
        if (input.WaveDeviceType == WaveDeviceType.ElmetecVoxara)
        {
            return false;
        }
        if (input.WaveDeviceType.IsLegacyDevice() || !(input is IObvotoHardwareAudioInputModel hardwareInput) || hardwareInput.HardwareDevice.AudioDeviceModel == null)
        {
            return false;
        }
        if (input.WaveDeviceType == WaveDeviceType.WaveXLRPro)
        {
            string internalDeviceId = WaveDeviceDefinitions.GetInternalIdFromInputId(input.InputId.Id);
            if (internalDeviceId != "PCM_IN_01_C_00_SD1_Pro" && internalDeviceId != "PCM_IN_01_C_02_SD2_Pro")
            {
                return false;
            }
        }
        int inputSerialStartIndex = hardwareInput.HardwareDevice.AudioDeviceModel.FriendlyName.LastIndexOf('(');
        int outputSerialStartIndex = outputDeviceName.LastIndexOf('(');
        // Example: "Mic (AB12)" and "Speakers (AB12)" both give "(AB12)" and match. A name without
        // "(" has an index of -1 and gives false.
        if (inputSerialStartIndex >= 0 && outputSerialStartIndex >= 0 && hardwareInput.HardwareDevice.AudioDeviceModel.FriendlyName.Substring(inputSerialStartIndex) == outputDeviceName.Substring(outputSerialStartIndex))
        {
            return true;
        }
        return false;
    }
    private EWLWAudioPlugin GetPluginByIdFromList(string pluginId)
    {
        // Reads the full plugin list on every call and picks the highest parsed version among
        // plugins with this id. MaxBy returns null when no plugin has the id.
        return GetAllAudioPlugins().Where((EWLWAudioPlugin plugin) => plugin.GetIdentifier() == pluginId).MaxBy(ParsePluginVersionSafe);
    }
    /// <summary>
    /// Builds a configuration from the newest version of the plugin: a new GUID string as its id,
    /// the display name in two fields, and that version's file name. It returns null, after
    /// logging, when the id is unknown.
    /// </summary>
    private EWLWFilterConfiguration GetNewFilterConfigurationForPluginId(string pluginId)
    {
        EWLWAudioPlugin audioPluginWithId = GetPluginByIdFromList(pluginId);
        if (audioPluginWithId == null)
        {
            _logger.LogError("Could not find AudioPluginWithId: {pluginId}.", pluginId);
            return null;
        }
        return new EWLWFilterConfiguration(Guid.NewGuid().ToString(), audioPluginWithId.GetIdentifier(), audioPluginWithId.GetDisplayName(), audioPluginWithId.GetDisplayName(), audioPluginWithId.GetCategory(), audioPluginWithId.GetVendor(), "", audioPluginWithId.GetFileName());
    }
    #endregion
}
