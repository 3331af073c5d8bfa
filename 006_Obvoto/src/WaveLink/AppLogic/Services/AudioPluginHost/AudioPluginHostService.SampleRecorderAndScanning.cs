/*
 * Forwards sound-check (sample recorder) parameter and output-device changes to the sound-check
 * API, pushes stored expander, compressor and EQ device settings into each open device's default
 * plugins, and wraps the plugin manager's scan, listing, crash and blacklist calls. The sample
 * recorder methods turn the input's output endpoint id into a friendly name and work out the ASIO
 * flag and XLR Pro channel on the calling thread, then enqueue the native call on
 * _hostDispatcherQueue. For legacy devices, starting playback mutes the input's active mixes and
 * records their ids in _soundCheckMutedInputMixes, and stopping unmutes those and empties the set.
 * Scans end with a crash check that feeds UpdateHostCrashState, which keeps the sorted crash list
 * under _pluginCrashStateLock and raises LastPluginScanCausedCrash only when that list changes.
 * Each plugin-manager wrapper logs an error and returns early with an empty, false or zero result
 * when _pluginManagerSoftware is null.
 */
using CommunityToolkit.WinUI;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;
using Obvoto.WaveLink.AppLogic.Definitions;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using WinRT;

namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

internal partial class AudioPluginHostService : IAudioPluginHostService, IInitializable, IDisposable, IAsyncDisposable
{
	/// <summary>
	/// SampleRecorderParameterChanged fires before the output device is resolved, so listeners are
	/// told of the change even when no output device is found and nothing reaches the plugin.
	/// </summary>
	public void SetSampleRecorderParameter(IAudioInputModel input, string parameterId, float value)
	{
		// Inputs without a plugin host API are ignored completely; no event is raised for them.
		if (GetPluginHostApiFromInputId(input.InputId.Id) == null) return;
		// The pattern binds hardwareInput for use inside the queued lambda, and the
		// AudioDeviceModel check is what the null-forgiving access to its FriendlyName further
		// down relies on.
		if (input is not IObvotoHardwareAudioInputModel hardwareInput || hardwareInput.HardwareDevice.AudioDeviceModel == null) return;
		SampleRecorderParameterChanged(input, parameterId, value);

		// Turns the stored endpoint id into a friendly name; an unknown id gives an empty string,
		// while two devices sharing the id make SingleOrDefault throw.
		string outputDevice = _audioDeviceManager.GetAllAudioDevices()
			.SingleOrDefault(dev => dev.EndpointId == input.SampleRecorderOutputDeviceId)?.FriendlyName
			?? string.Empty;

		// Without a resolvable output device every parameter is dropped here, including the
		// Position reset at the end of the method.
		if (string.IsNullOrEmpty(outputDevice))
			return;

		// Playing and Recording use the long SetParameter overload that carries the device names,
		// the plugin configuration list, the ASIO flag and the XLR Pro channel; all other ids use
		// the short three-argument overload.
		if (parameterId == "Playing" || parameterId == "Recording")
		{
			// Both values are computed now and captured by the lambda, so they reflect the input's
			// state at call time, not at the time the dispatcher runs the work.
			bool useASIO = ShouldSampleRecorderUseASIO(input, outputDevice);
			var (isXlrPro, xlrChannel) = GetXlrProChannelInfo(input);

			// TryEnqueue does not wait and its result is not checked; the native call runs later
			// on the host dispatcher thread.
			_hostDispatcherQueue.TryEnqueue(() =>
			{
				// The null-conditional on _soundCheckApi is evaluated when the lambda runs, not
				// when it is queued.
				_soundCheckApi?.SetParameter(
					parameterId,
					value,
					input.InputId.Id,
					hardwareInput.HardwareDevice.AudioDeviceModel!.FriendlyName,
					outputDevice,
					input.AllAudioPluginConfigurations.toListSC(),
					useASIO,
					isXlrPro,
					xlrChannel
				);
			});

			// For legacy hardware, we interop with the plugin directly, so we need to pass our graph config to the plugin
			if (hardwareInput.WaveDeviceType.IsLegacyDevice())
			{
				// Legacy devices get the value both through the sound-check API above and directly
				// on the "ObvotoSampleRecorder" default plugin.
				SetDefaultPluginParameter(input, "ObvotoSampleRecorder", parameterId, value);
				// Only Playing touches mix mute state; Recording on a legacy device just gets the
				// direct plugin parameter.
				if (parameterId == "Playing")
				{
					// Only exactly 1 counts as a start; any other value, such as 0 or 0.5, takes
					// the restore branch.
					if (value == 1f)
					{
						// The set is only cleared by the restore, so a second start without a stop
						// in between keeps the mixes of the first; those are muted by now and are
						// not added again.
						foreach (var mix in _audioMixer.Mixes)
						{
							// A mix is matched on this input, this mix and IsActive, so inactive
							// input mixes are never muted here.
							var inputMix = _audioMixer.InputMixes.FirstOrDefault(im => im.AudioInputId == input.InputId
								&& im.AudioMixId == mix.AudioMixId
								&& im.IsActive);
							// Mixes that are already muted are skipped, so the restore step never
							// unmutes a mix that was muted before the sound check.
							if (inputMix != null && !inputMix.IsMuted)
							{
								_logger.LogInformation("Soundcheck: Temporarily muting input mix {InputMixName} on Mix: {AudioMixId}", inputMix.AudioInputModel.FriendlyName, inputMix.AudioInputMixId.AudioMixId.Id);
								// The id is stored rather than the object, so the restore looks
								// the mix up again and copes with mixes replaced in the meantime.
								_soundCheckMutedInputMixes.Add(inputMix.AudioInputMixId);
								inputMix.IsMuted = true;
							}
						}
					}
					else
					{
						// Restore original mute state
						foreach (var inputMixId in _soundCheckMutedInputMixes)
						{
							// Ids whose input mix no longer exists are skipped silently.
							var inputMix = _audioMixer.InputMixes.FirstOrDefault(im => im.AudioInputMixId == inputMixId);
							if (inputMix != null)
							{
								_logger.LogInformation("Soundcheck: Restoring mute state of input mix {InputMixName} on Mix: {AudioMixId}", inputMix.AudioInputModel.FriendlyName, inputMix.AudioInputMixId.AudioMixId.Id);
								inputMix.IsMuted = false;
							}
						}
						// Cleared only after the loop, because changing the collection while
						// enumerating it would throw.
						_soundCheckMutedInputMixes.Clear();
					}
				}
			}
		}
		else
		{
			// All other parameters update plugin parameters, no need to update device or send current graph config.
			_hostDispatcherQueue.TryEnqueue(() =>
			{
				_soundCheckApi?.SetParameter(
					input.InputId.Id,
					parameterId,
					value
				);
			});
		}
		// Only a Position of zero is stored; any other position value leaves _soundCheckPosition
		// unchanged.
		if (parameterId == "Position" && value == 0) _soundCheckPosition = value;
	}

	/// <summary>
	/// Unlike SetSampleRecorderParameter, this does not stop on an unresolved output device; an
	/// unknown endpoint id is sent as an empty device name.
	/// </summary>
	public void SetSampleRecorderOutputDevice(IAudioInputModel input)
	{
		if (GetPluginHostApiFromInputId(input.InputId.Id) == null) return;
		// This method is a no-op for non-hardware inputs.
		if (input is not IObvotoHardwareAudioInputModel) return;

		string outputDevice = _audioDeviceManager.GetAllAudioDevices()
			.SingleOrDefault(dev => dev.EndpointId == input.SampleRecorderOutputDeviceId)?.FriendlyName
			?? string.Empty;

		// ASIO flag and XLR Pro channel are computed the same way as for Playing and Recording, so
		// both entry points hand the native side the same routing inputs.
		bool useASIO = ShouldSampleRecorderUseASIO(input, outputDevice);
		var (isXlrPro, xlrChannel) = GetXlrProChannelInfo(input);

		// Restore ALL existing per-device XLR Pro output routing before applying new routing.
		// Handles channel 1↔2 switching (only one device can own a monitor output at a time).
		if (isXlrPro)
		{
			// The restore must run before the apply; in the reverse order the new routing for this
			// input would be undone by the restore.
			RestoreAllXlrProSampleRecorderOutputRoutings();
			ApplyXlrProSampleRecorderOutputRouting(input);
		}

		// Fire-and-forget like the parameter path; the routing changes above have already happened
		// synchronously when this work item runs.
		_hostDispatcherQueue.TryEnqueue(() =>
		{
			// Update device for plugin host playback
			_soundCheckApi?.SetOutputDevice(input.InputId.Id, outputDevice, input.AllAudioPluginConfigurations.toListSC(), useASIO, isXlrPro, xlrChannel);
		});
	}

	/// <summary>
	/// Returns whether the device is an XLR Pro and which monitor output channel (1 or 2).
	/// </summary>
	private static (bool isXlrPro, int channel) GetXlrProChannelInfo(IAudioInputModel input)
	{
		// Any input that is not an XLR Pro gets channel 0 and the non-XLR path everywhere the
		// tuple is used.
		if (input.WaveDeviceType != WaveDeviceType.WaveXLRPro)
			return (false, 0);

		string internalId = WaveDeviceDefinitions.GetInternalIdFromInputId(input.InputId.Id);
		// Only these two internal ids map to channels 1 and 2; an XLR Pro input with any other
		// internal id falls through to (false, 0) and is treated like a non-XLR device.
		if (internalId == "PCM_IN_01_C_00_SD1_Pro")
			return (true, 1);
		if (internalId == "PCM_IN_01_C_02_SD2_Pro")
			return (true, 2);
		return (false, 0);
	}

	/// <summary>
	/// Initializes our DSP Plugin 
	/// </summary>
	public void InitialiseDSPPluginParametersFromHardware()
	{
		// Runs synchronously on the calling thread, device by device, using the settings currently
		// stored by _deviceSupport.
		foreach (OpenDeviceInfo openDevice in _audioEngine.GetOpenDeviceInfos())
		{
			// The product id is compared as a formatted hex string, so FOUR_CHAR_HEX must yield
			// four uppercase-free digits matching this literal exactly.
			if (openDevice.Pid.ToString(FOUR_CHAR_HEX) == "0096") // WaveMic, we have no control over this device
			{
				continue;
			}
			// Inputs belong to a device when their id contains its serial, compared
			// case-insensitively with the current culture; an input id containing two devices'
			// serials would be configured twice.
			foreach (IAudioInputModel? audioInput in InputsWithDevices().Where(input => input.InputId.Id.Contains(openDevice.Serial, StringComparison.CurrentCultureIgnoreCase)))
			{
				EWLWPluginManagerApi? managerApi = GetPluginHostApiFromInputId(audioInput.InputId.Id);
				// Inputs without a plugin host API or without an audio device model are skipped
				// without logging.
				if (managerApi == null || audioInput.AudioDeviceModel == null)
					continue;

				// The internal id serves both as the device key and as the prefix of the plugin
				// name, so an id X addresses plugins X_WaveExpander, X_WaveCompressor and
				// X_WaveEQ.
				string internalId = GetInternalIdFromInputId(audioInput.InputId.Id);

				// Boolean settings are sent as 1f or 0f; integer settings below widen implicitly
				// to the float parameter value.
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "enabled", _deviceSupport.GetDeviceSettingsParameterByInputId<bool>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Expander.Exp_Enabled) ? 1f : 0f);
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "max_reduction_dB", _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Expander.Exp_MaxReductionDb));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "threshold_dB",      _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Expander.Exp_ThresholdDb));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "ratio",             _deviceSupport.GetDeviceSettingsParameterByInputId<float>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Expander.Exp_Ratio));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "attack_ms",          _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Expander.Exp_AttackMs));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveExpander", "release_ms",         _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Expander.Exp_ReleaseMs));

				// Compressor parameters follow the same pattern, keyed by the plugin name suffix
				// and the native parameter name strings, which must match the plugin's own names
				// exactly.
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "enabled",          _deviceSupport.GetDeviceSettingsParameterByInputId<bool>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Compressor.Comp_Enabled) ? 1f : 0f);
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "threshold_dB",      _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Compressor.Comp_ThresholdDb));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "attack_ms",         _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Compressor.Comp_AttackMs));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "release_ms",        _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Compressor.Comp_ReleaseMs));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "ratio",            _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Compressor.Comp_Ratio));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveCompressor", "makeup_gain_dB",   _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Compressor.Comp_MakeupGainDb));

				// The EQ takes a global enable plus five parameters for each of its four bands,
				// with band numbers embedded in the parameter name strings.
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "enabled",                _deviceSupport.GetDeviceSettingsParameterByInputId<bool>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Eq_Enabled) ? 1f : 0f);
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 1 Filter Enabled",  _deviceSupport.GetDeviceSettingsParameterByInputId<bool>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band1_IsEnabled) ? 1f : 0f);
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 1 Filter Type",     _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band1_Type));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 1 Filter Frequency",_deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band1_FrequencyHz));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 1 Filter Gain",     _deviceSupport.GetDeviceSettingsParameterByInputId<float>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band1_GainDb));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 1 Filter Quality",  _deviceSupport.GetDeviceSettingsParameterByInputId<float>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band1_QFactor));

				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 2 Filter Enabled",  _deviceSupport.GetDeviceSettingsParameterByInputId<bool>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band2_IsEnabled) ? 1f : 0f);
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 2 Filter Type",     _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band2_Type));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 2 Filter Frequency",_deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band2_FrequencyHz));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 2 Filter Gain",     _deviceSupport.GetDeviceSettingsParameterByInputId<float>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band2_GainDb));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 2 Filter Quality",  _deviceSupport.GetDeviceSettingsParameterByInputId<float>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band2_QFactor));

				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 3 Filter Enabled",  _deviceSupport.GetDeviceSettingsParameterByInputId<bool>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band3_IsEnabled) ? 1f : 0f);
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 3 Filter Type",     _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band3_Type));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 3 Filter Frequency",_deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band3_FrequencyHz));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 3 Filter Gain",     _deviceSupport.GetDeviceSettingsParameterByInputId<float>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band3_GainDb));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 3 Filter Quality",  _deviceSupport.GetDeviceSettingsParameterByInputId<float>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band3_QFactor));

				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 4 Filter Enabled",  _deviceSupport.GetDeviceSettingsParameterByInputId<bool>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band4_IsEnabled) ? 1f : 0f);
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 4 Filter Type",     _deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band4_Type));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 4 Filter Frequency",_deviceSupport.GetDeviceSettingsParameterByInputId<int>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band4_FrequencyHz));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 4 Filter Gain",     _deviceSupport.GetDeviceSettingsParameterByInputId<float>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band4_GainDb));
				managerApi.SetDefaultPluginParameter(internalId, internalId + "_WaveEQ", "Band 4 Filter Quality",  _deviceSupport.GetDeviceSettingsParameterByInputId<float>(audioInput.InputId, WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters.Equalizer.Band4_QFactor));
			}
		}
	}

	/// <summary>
	/// Gets the currently available plugins
	/// </summary>
	/// <returns>EWLWAudioPluginList of available plugins.</returns>
	public EWLWAudioPluginList GetAllAudioPlugins()
	{
		// Returns a new empty list and leaves the cached _pluginList unchanged.
		if (_pluginManagerSoftware == null)
		{
			_logger.LogError("No plugin manager available to retrieve audio plugins.");
			return new();
		}

		// Get our plugin definitions available to us after say a plugin scan.
		_pluginList = _pluginManagerSoftware.GetAvailablePlugins();

		// Get our outdated plugin list:
		if (_outdatedPluginFilesToIgnore != null && _outdatedPluginFilesToIgnore.Any())
		{
			// Iterate through our plugin list and remove any outdated plugins.
			EWLWAudioPluginList newFilteredPluginList = new();
			// The filter compares each plugin's file name against the ignore list; _pluginList
			// keeps the unfiltered result while the caller receives the filtered copy.
			foreach (var plugin in _pluginList)
			{
				if (!_outdatedPluginFilesToIgnore.Contains(plugin.GetFileName()))
				{
					newFilteredPluginList.Add(plugin);
				}
			}
			// A fresh list is returned, so callers modifying it do not affect _pluginList.
			return newFilteredPluginList;
		}
		// Otherwise just return the unfiltered list
		return _pluginList;
	}

	/// <summary>
	/// Write our JSON plugin graph to file. Used only for debugging and support purposes.
	/// </summary>
	public void WriteGraphJsonToFile(string outputFilePath)
	{
		// Without a manager no file is written and the caller gets no error beyond the log entry.
		if (_pluginManagerSoftware == null)
		{
			_logger.LogError("No plugin manager available to write graph JSON.");
			return;
		}
		_pluginManagerSoftware.WriteGraphJsonToFile(outputFilePath);
	}

	/// <summary>
	/// Check if the most recent scan completed without crashing.
	/// </summary>
	private void CheckIfLastScanSucceeded()
	{
		if (_pluginManagerSoftware == null)
		{
			_logger.LogError("No plugin manager available to check for crash result.");
			return;
		}

		// The native result is copied into a List before it is normalized and stored.
		List<string> hostCrashPlugins = _pluginManagerSoftware.GetPluginsThatCrashedHost().ToList();
		// A completed scan always asks for the event and the log, though UpdateHostCrashState
		// still suppresses an unchanged list.
		UpdateHostCrashState(hostCrashPlugins, shouldEmitEvent: true, shouldLogWhenEmitted: true);
	}

	/// <summary>
	/// Use this for an initial Scan at startup. Dispatches a call to M_Scan Plugins in a queue-based task.
	/// </summary>
	public async Task ScanForPluginsAsync(PluginFormat formatToScan = PluginFormat.All, bool abortIfScanInProgress = false)
	{
		// Scans queue behind a running one by default; only abortIfScanInProgress makes a running
		// scan block a new request.
		if (_pluginManagerSoftware == null)
		{
			_logger.LogError("No plugin manager available to scan for audio plugins.");
			return;
		}

		// ScanInProgress is read on the calling thread before anything is queued.
		if (_scannerCallback.ScanInProgress && abortIfScanInProgress)
		{
			// Already have a scan in progress, don't need to bother.
			// This avoids piling up scans from multiple dropped files.
			_logger.LogInformation("Scan not added to queue. Plugin scan already in progress.");
			return;
		}

		// The awaited task completes only after both the rescan and the crash check have run in
		// the same dispatcher work item, so the check sees this scan's result.
		await _hostDispatcherQueue.EnqueueAsync(() =>
			{
				// Scan the available plugins: a full rescan of the format, not only new plugins, with
				// the scanner callback on so that its progress reaches OnPluginScanProgressChanged.
				_pluginManagerSoftware.ReScanPlugins(PluginFormatExtensions.ToNativeString(formatToScan), inDoCallback: true);

				// Check if our scan completed without crashing:
				CheckIfLastScanSucceeded();
			});
	}

	/// <summary>
	/// Updates PluginCausedCrash from a scan result and decides, under the lock, whether to raise
	/// LastPluginScanCausedCrash; logging and the event run after the lock is released.
	/// </summary>
	private void UpdateHostCrashState(List<string> hostCrashPlugins, bool shouldEmitEvent, bool shouldLogWhenEmitted)
	{
		List<string>? hostCrashPluginsCopyToEmit = null;
		bool shouldLog = false;

		lock (_pluginCrashStateLock)
		{
			// Blank paths are dropped, duplicates removed and the rest sorted ignoring case, e.g.
			// ["B.dll", "a.dll", "A.DLL", ""] becomes ["a.dll", "B.dll"], so the same set in any
			// order compares equal.
			List<string> normalizedHostCrashPlugins = hostCrashPlugins
				.Where(path => !string.IsNullOrWhiteSpace(path))
				.Distinct(StringComparer.OrdinalIgnoreCase)
				.OrderBy(path => path, StringComparer.OrdinalIgnoreCase)
				.ToList();

			// An empty result is stored as null, not as an empty list.
			PluginCausedCrash = normalizedHostCrashPlugins.Count > 0 ? normalizedHostCrashPlugins : null;

			if (PluginCausedCrash == null)
			{
				// Clearing the last emitted list means that a later scan reporting the same
				// crashes raises the event again.
				_lastEmittedHostCrashPluginList = null;
				return;
			}

			// With shouldEmitEvent false the crash state is still updated, but the last emitted
			// list is left untouched.
			if (!shouldEmitEvent)
				return;

			// The list is joined with "|" and compared ignoring case, so an unchanged set of
			// crashing plugins does not raise the event twice.
			string hostCrashPluginList = string.Join("|", PluginCausedCrash);
			if (string.Equals(hostCrashPluginList, _lastEmittedHostCrashPluginList, StringComparison.OrdinalIgnoreCase))
			{
				return;
			}

			_lastEmittedHostCrashPluginList = hostCrashPluginList;
			// A copy is taken inside the lock so handlers receive a list that is not the one
			// stored in PluginCausedCrash.
			hostCrashPluginsCopyToEmit = PluginCausedCrash.ToList();
			shouldLog = shouldLogWhenEmitted;
		}

		if (hostCrashPluginsCopyToEmit == null)
			return;

		if (shouldLog)
			_logger.LogError("Last plugin scan caused crash in Wave Link. Broken Plugin(s): {BrokenPluginPaths}", string.Join(", ", hostCrashPluginsCopyToEmit));

		// Handlers run on the thread that called UpdateHostCrashState, here the host dispatcher
		// thread after a scan.
		LastPluginScanCausedCrash?.Invoke(this, hostCrashPluginsCopyToEmit);
	}

	/// <summary>
	/// Scan plugins in directory, including sub-directories.
	/// </summary>
	public async Task<EWLWAudioPluginList> ScanForPluginsInDirectoryAsync(string inPluginDirectoryPath, PluginFormat pluginFormat)
	{
		if (_pluginManagerSoftware == null)
		{
			_logger.LogError("No plugin manager available to scan for audio plugins.");
			return new();
		}

		// The directory scan runs on the host dispatcher queue and is awaited for its result.
		EWLWAudioPluginList result = await _hostDispatcherQueue.EnqueueAsync(()
			=> _pluginManagerSoftware.ScanPluginsInDirectory(inPluginDirectoryPath, pluginFormat.ToNativeString(), /* keepInternalPluginsCopy */ true));

		// An empty result is only logged as a warning; the empty list is still returned.
		if (result.Count == 0)
		{
			_logger.LogWarning("No plugins found in <{}>.", inPluginDirectoryPath);
		}
		return result;
	}

	/// <summary>
	/// Returns the last scan incompatible plugin filenames
	/// </summary>
	public List<string> GetIncompatiblePluginFilenames()
	{
		if (_pluginManagerSoftware == null)
		{
			_logger.LogError("No plugin manager available to get incompatible plugins.");
			return [];
		}
		// The native filename collection is copied into a new List on each call.
		return _pluginManagerSoftware.GetIncompatibleFilenames().ToList();
	}

	public List<string> GetInstrumentPluginFilenames()
	{
		if (_pluginManagerSoftware == null)
		{
			_logger.LogError("No plugin manager available to get instrument plugins.");
			return [];
		}
		// Same pattern as the incompatible list: a fresh copy of the manager's instrument
		// filenames.
		return _pluginManagerSoftware.GetInstrumentPluginFilenames().ToList();
	}

	/// <summary>
	/// Returns the last scan broken plugin filenames
	/// </summary>
	public List<string> GetBrokenPluginFilenames()
	{
		if (_pluginManagerSoftware == null)
		{
			_logger.LogError("No plugin manager available to get broken plugins.");
			return [];
		}
		// Same pattern again: a fresh copy of the broken plugin filenames from the last scan.
		return _pluginManagerSoftware.GetBrokenPluginFilenames().ToList();
	}

	/// <summary>
	/// Validates the directory path doesn't conflict with any existing plugin paths as a sanity check.
	/// </summary>
	public bool IsPluginDirectoryPathReasonable(string pathToScan)
	{
		// A missing manager yields false, which callers see the same as a path judged
		// unreasonable.
		if (_pluginManagerSoftware == null)
		{
			_logger.LogError("No plugin manager available to check plugin scan path.");
			return false;
		}
		return _pluginManagerSoftware.IsPluginDirectoryPathReasonable(pathToScan);
	}

	/// <summary>
	/// Clears broken-plugin bookkeeping values stored by the plugin host/manager.
	/// </summary>
	public async Task<int> ClearAllBlacklistedPluginsAsync()
	{
		if (_pluginManagerSoftware == null)
		{
			_logger.LogError("No plugin manager available to clear blacklisted plugins.");
			return 0;
		}

		// A running scan makes this return 0, the same value as having nothing to clear.
		if (_scannerCallback.ScanInProgress)
		{
			_logger.LogWarning("Cannot clear blacklisted plugins while performing plugin scan.");
			return 0;
		}

		// Clearing runs on the host dispatcher queue like the scans, and the count comes back
		// through the awaited task.
		return await _hostDispatcherQueue.EnqueueAsync(() =>
		{
			int clearedCount = _pluginManagerSoftware.ClearAllBlacklistedPlugins();
			_logger.LogInformation("Cleared {Count} blacklisted plugin(s).", clearedCount);
			return clearedCount;
		});
	}
}
