/*
 * Exposes the device view model's derived display state, maps XLR Pro output endpoints and mix
 * maximizer settings to their backing properties, drives the auto-gain wizard, and applies device
 * and plugin-host events to the view model. Device and plugin events are filtered by this device's
 * input ID and then marshalled onto the dispatcher queue. While _isUpdatingFromDevice is set,
 * values coming from the device are applied without being written back to the device. Timestamped
 * queues filled by MarkChangedByUI let IsRecentlyChangedByUI recognise device echoes of recent UI
 * writes. Dispose detaches every handler subscribed elsewhere and releases the level-meter,
 * plugin-helper and lighting-sync objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Datatypes;
using static Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioMix;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Services.Mocks;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice
{
	public partial class ObvotoDevicePropertiesViewModel : ObservableObject, System.IDisposable
	{
		/// <summary>
		/// Holds the UI-side value; the device always receives ConvertDirectMonitorVolume of it,
		/// and TrueDirectMonitorVolume applies that same conversion when read or written.
		/// </summary>
		public float DirectMonitorVolume
		{
			get => _directMonitorVolume;
			set
			{
				// SetProperty returns false for an equal value, so assigning the current volume
				// again sends nothing to the device.
				if (SetProperty(ref _directMonitorVolume, value))
				{
					SetDevicePropertySafe(DeviceSettingParameters.Input.DirectMonitorVolume, ConvertDirectMonitorVolume(value));
				}
			}
		}

		public float TrueDirectMonitorVolume
		{
			get => ConvertDirectMonitorVolume(DirectMonitorVolume);
			set => DirectMonitorVolume = ConvertDirectMonitorVolume(value);
		}

		/// <summary>
		/// The property pattern yields false when SelectedXlrMicType is null as well as when its
		/// Value is another mic type.
		/// </summary>
		public bool IsCondenserMicForRecommendedGainSelected => SelectedXlrMicType is { Value: XlrMicType.Condenser };

		/// <summary>
		/// True in every phantom-power state except Idle, including WaitingForMicMuteConfirmation.
		/// </summary>
		public bool IsPhantomPowerApplying => PhantomMuteState != XLRPhantomMuteState.Idle;

		public string PhantomPowerStatusText => PhantomMuteState == XLRPhantomMuteState.WaitingForMicMuteConfirmation
			? LocalizedString.Get("ObvotoDevice_PhantomPower_ApplyingChanges_MicMuted")
			: LocalizedString.Get("ObvotoDevice_PhantomPower_ApplyingChanges");

		/// <summary>
		/// Writes true to whichever parameter _micDetectionParameter holds, through the same
		/// guarded write path the property setters use.
		/// </summary>
		public void ConfirmInlineBoostCompatibilityEnable() =>
			SetDevicePropertySafe(_micDetectionParameter, true);

		public void RevertInlineBoostCompatibilityEnable()
		{
			// The flag is raised only while the IsXLR1DetectionOff setter runs, and the finally
			// block clears it even if that setter throws.
			_isRevertingInlineBoostCompatibility = true;
			try
			{
				IsXLR1DetectionOff = false;
			}
			finally
			{
				_isRevertingInlineBoostCompatibility = false;
			}
		}

		/// <summary>
		/// Both WAVE_7HD variants show the high-power wording; every other device type shows the
		/// low-impedance wording.
		/// </summary>
		public string LowImpedanceModeTitle => WaveDeviceType is WaveDeviceType.WAVE_7HD or WaveDeviceType.WAVE_7HD_2
			? LocalizedString.Get("ObvotoDevice_HighPowerMode_Title")
			: LocalizedString.Get("ObvotoDevice_LowImpedanceMode_Title");

		public string LowImpedanceModeDescription => WaveDeviceType is WaveDeviceType.WAVE_7HD or WaveDeviceType.WAVE_7HD_2
			? LocalizedString.Get("ObvotoDevice_HighPowerMode_Description")
			: LocalizedString.Get("ObvotoDevice_LowImpedanceMode_Description");

		/// <summary>
		/// Recomputed through the device support service on every read with no caching, which is
		/// why the settings handler raises change notifications for it by name.
		/// </summary>
		public HardwareColorVariant HardwareColorVariant => _deviceSupportService.GetHardwareColorVariant(ObvotoDeviceInputModel.InputId.Id);

		public DeviceImageSelector DeviceImageSelector => new(HardwareColorVariant, HardwareType.Default);

		/// <summary>
		/// DeviceImageSelector and this Uri are rebuilt on each read from the current colour
		/// variant and device type.
		/// </summary>
		public Uri DeviceImageUri => new(Helpers.ResourceHelper.GetDeviceImagePathByWaveDeviceType(WaveDeviceType, DeviceImageSelector));

		/// <summary>
		/// The ??= operator creates the lighting view model once, on first access; the sync object
		/// it builds is kept so that Dispose can release it.
		/// </summary>
		public ObvotoDeviceLightingPropertiesViewModel LightingPropertiesViewModel => _lightingPropertiesViewModel ??= CreateLightingPropertiesViewModel();

		private ObvotoDeviceLightingPropertiesViewModel CreateLightingPropertiesViewModel()
		{
			// Copies _supportedParameters so that adding the lighting parameters does not change
			// the set used elsewhere for device updates.
			var subscriptions = new HashSet<DeviceSettingParameter>(_supportedParameters);
			subscriptions.UnionWith(DeviceSettingParameters.Lighting.All);
			_elmetecVoxaraLightingSync = new DeviceParameterSync(
				_deviceSupportService,
				ObvotoDeviceID,
				ObvotoDeviceInputModel.InputId.Id,
				subscriptions,
				_dispatcherQueueWrapper,
				_logger);
			return new ObvotoDeviceLightingPropertiesViewModel(_elmetecVoxaraLightingSync);
		}

		/// <summary>
		/// Devices that are not XLR devices count as always having a microphone; XLR devices need
		/// at least one mic input connected.
		/// </summary>
		public bool IsAnyMicrophoneConnected => !WaveDeviceType.IsXlrDevice() || IsMicrophone1Connected || IsMicrophone2Connected;

		public bool IsAnyHeadphoneConnected => IsHeadphone1Connected || IsHeadphone2Connected;

		public bool IsAnyHardwareEffectActive => IsLowcutOn || IsLowcutXlrOn || IsExpanderOn || IsCompressorOn || IsFourBandEqualizerOn || IsBetterMakerOn;

		/// <summary>
		/// Non-legacy devices always count as having output; a legacy device needs an active input
		/// mix whose AudioInputId equals this device's input.
		/// </summary>
		private bool HasOutput => !WaveDeviceType.IsLegacyDevice()
						  || _audioMixerService.InputMixes.Any(inputMix =>
												   inputMix.IsActive
												   && inputMix.AudioInputId == ObvotoDeviceInputModel.InputId);

		/// <summary>
		/// Legacy devices and NEKKO label the slider as a mic/PC mix, while all other devices label
		/// it as self-monitoring.
		/// </summary>
		public string DirectMonitorVolumeHeader =>
			(WaveDeviceType.IsLegacyDevice() || WaveDeviceType == WaveDeviceType.NEKKO)
				? LocalizedString.Get("ObvotoDevice_MicPcMix")
				: LocalizedString.Get("ObvotoDevice_SelfMonitoring");

		public IReadOnlyList<(double DeviceValue, double DecibelValue)> InputDecibelLookupTable { get; }

		public IReadOnlyList<(double DeviceValue, double DecibelValue)> OutputDecibelLookupTable { get; }

		/// <summary>
		/// First() and Last() throw InvalidOperationException on an empty table; the bounds come
		/// from the table's first and last rows, so their order sets which one is the minimum.
		/// </summary>
		public double GainDecibelMinValue => InputDecibelLookupTable.First().DecibelValue;

		public double GainDecibelMaxValue => InputDecibelLookupTable.Last().DecibelValue;

		/// <summary>
		/// The endpoint ID is first passed through GetXlrProOutputEndpointId and then matched
		/// against four fixed IDs, each tied to one output volume; any other ID throws
		/// ArgumentException naming both the endpoint ID and the output name.
		/// </summary>
		public float GetVolumeForXLRProOutput(IMMAudioDeviceModel xlrProOutput)
		 => PresentationFakeDeviceIdentity.GetXlrProOutputEndpointId(xlrProOutput.EndpointId) switch
		 {
			 "7e4f0be5-69bd-4b12-8b6d-0fca5334293d" => OutputVolumeHeadphone1,
			 "913c9c05-82cf-484c-91ab-bb0cb652323c" => OutputVolumeHeadphone2,
			 "591e2c93-8463-42f4-be4f-c3d5d800f9d8" => OutputVolumeLineOut,
			 "aab93e3d-4b95-4523-a473-8e8667f86c52" => OutputVolumeUSBOut,
			 _ => throw new System.ArgumentException($"Unknown XLR Pro output endpoint ID: {xlrProOutput.EndpointId}, output name: {xlrProOutput.Name}", nameof(xlrProOutput)),
		 };

		/// <summary>
		/// Uses the same four IDs as the getter, so a volume written for an endpoint is read back
		/// from the same property.
		/// </summary>
		public void SetVolumeForXLRProOutput(IMMAudioDeviceModel xlrProOutput, float volume)
		{
			switch (PresentationFakeDeviceIdentity.GetXlrProOutputEndpointId(xlrProOutput.EndpointId))
			{
				case "7e4f0be5-69bd-4b12-8b6d-0fca5334293d":
					OutputVolumeHeadphone1 = volume;
					break;
				case "913c9c05-82cf-484c-91ab-bb0cb652323c":
					OutputVolumeHeadphone2 = volume;
					break;
				case "591e2c93-8463-42f4-be4f-c3d5d800f9d8":
					OutputVolumeLineOut = volume;
					break;
				case "aab93e3d-4b95-4523-a473-8e8667f86c52":
					OutputVolumeUSBOut = volume;
					break;
				default:
					throw new System.ArgumentException($"Unknown XLR Pro output endpoint ID: {xlrProOutput.EndpointId}, output name: {xlrProOutput.Name}", nameof(xlrProOutput));
			}
		}

		/// <summary>
		/// Mute lookup follows the same ID-to-output mapping as the volume accessors.
		/// </summary>
		public bool GetIsMutedForXLRProOutput(IMMAudioDeviceModel xlrProOutput)
		 => PresentationFakeDeviceIdentity.GetXlrProOutputEndpointId(xlrProOutput.EndpointId) switch
		 {
			 "7e4f0be5-69bd-4b12-8b6d-0fca5334293d" => IsOutputHeadphone1Muted,
			 "913c9c05-82cf-484c-91ab-bb0cb652323c" => IsOutputHeadphone2Muted,
			 "591e2c93-8463-42f4-be4f-c3d5d800f9d8" => IsOutputLineOutMuted,
			 "aab93e3d-4b95-4523-a473-8e8667f86c52" => IsOutputUSBOutMuted,
			 _ => throw new System.ArgumentException($"Unknown XLR Pro output endpoint ID: {xlrProOutput.EndpointId}, output name: {xlrProOutput.Name}", nameof(xlrProOutput)),
		 };

		/// <summary>
		/// Unknown endpoints throw instead of being ignored, so callers receive a failure rather
		/// than a silent no-op.
		/// </summary>
		public void SetIsMutedForXLRProOutput(IMMAudioDeviceModel xlrProOutput, bool isMuted)
		{
			switch (PresentationFakeDeviceIdentity.GetXlrProOutputEndpointId(xlrProOutput.EndpointId))
			{
				case "7e4f0be5-69bd-4b12-8b6d-0fca5334293d":
					IsOutputHeadphone1Muted = isMuted;
					break;
				case "913c9c05-82cf-484c-91ab-bb0cb652323c":
					IsOutputHeadphone2Muted = isMuted;
					break;
				case "591e2c93-8463-42f4-be4f-c3d5d800f9d8":
					IsOutputLineOutMuted = isMuted;
					break;
				case "aab93e3d-4b95-4523-a473-8e8667f86c52":
					IsOutputUSBOutMuted = isMuted;
					break;
				default:
					throw new System.ArgumentException($"Unknown XLR Pro output endpoint ID: {xlrProOutput.EndpointId}, output name: {xlrProOutput.Name}", nameof(xlrProOutput));
			}
		}

		/// <summary>
		/// The fourth ID maps to IsUSBInConnected here, while the volume and mute accessors map it
		/// to the USB-out properties.
		/// </summary>
		public bool GetIsConnectedForXLRProOutput(IMMAudioDeviceModel xlrProOutput)
		 => PresentationFakeDeviceIdentity.GetXlrProOutputEndpointId(xlrProOutput.EndpointId) switch
		 {
			 "7e4f0be5-69bd-4b12-8b6d-0fca5334293d" => IsHeadphone1Connected,
			 "913c9c05-82cf-484c-91ab-bb0cb652323c" => IsHeadphone2Connected,
			 "591e2c93-8463-42f4-be4f-c3d5d800f9d8" => IsLineOutConnected,
			 "aab93e3d-4b95-4523-a473-8e8667f86c52" => IsUSBInConnected,
			 _ => throw new System.ArgumentException($"Unknown XLR Pro output endpoint ID: {xlrProOutput.EndpointId}, output name: {xlrProOutput.Name}", nameof(xlrProOutput)),
		 };

		/// <summary>
		/// Returns null when no mix has an exactly equal ID string, and each maximizer accessor
		/// below handles that null case.
		/// </summary>
		private IAudioMixModel GetMixModel(string mixID) =>
			_audioMixerService.Mixes.FirstOrDefault(m => m.AudioMixId.Id == mixID);

		/// <summary>
		/// Checks if the maximizer on the given mix is on (hardware). Inverts the bypassed property of the mix model.
		/// </summary>
		/// <param name="mixID"></param>
		/// <returns></returns>
		public bool GetIsMaximizerOnForMix(string mixID) => GetMixModel(mixID) is { } mix && !mix.GetMaximizerBypassed();

		/// <summary>
		/// Sets the maximizer on the given mix to the given value. Inverts the value and sets the bypassed property of the mix model.
		/// </summary>
		/// <param name="mixID"></param>
		/// <param name="isOn"></param>
		public void SetIsMaximizerOnForMix(string mixID, bool isOn) => GetMixModel(mixID)?.SetMaximizerBypassed(!isOn);

		/// <summary>
		/// Gets the current value of the maximizer on the given mix. The value is in the range of 0.0f to 1.0f.
		/// </summary>
		/// <param name="mixID"></param>
		/// <returns></returns>
		public float GetMaximizerValueForMix(string mixID) => (GetMixModel(mixID)?.GetMaximizerAmount() ?? 0) / 100f;

		/// <summary>
		/// Sets the value of the maximizer on the given mix to the given value. The value is expected to be in the range of 0.0f to 1.0f and will be converted to an integer percentage.
		/// </summary>
		/// <param name="mixID"></param>
		/// <param name="value"></param>
		public void SetMaximizerValueForMix(string mixID, float value) => GetMixModel(mixID)?.SetMaximizerAmount((int)(value * 100f));


		public bool StartAutoGainWizard()
		{
			// The source is set to Software before the start attempt so that results reported
			// during this run are attributed to the software trigger.
			_autoGainWizardTriggerSource = AutoGainWizardTriggerSource.Software;
			// Only an XLR Pro in the Mic2 sub-type uses the XPBACK_LINEIN trigger; every other
			// case uses the standard auto-gain trigger.
			var triggerEvent = WaveDeviceType == WaveDeviceType.WaveXLRPro && _xlrProSubType == XLRProSubType.Mic2
				? DeviceSettingParameterTriggerEvent.REQUEST_AUTO_GAIN_SETUP_TRIGGER_XPBACK_LINEIN
				: DeviceSettingParameterTriggerEvent.REQUEST_AUTO_GAIN_SETUP_TRIGGER;

			// An XLR Pro may refuse to start and return false; other devices go through a path
			// that always reports success.
			var started = WaveDeviceType == WaveDeviceType.WaveXLRPro
				? _deviceSupportService.TryStartXlrProAutoGainWizard(ObvotoDeviceID, triggerEvent)
				: StartAutoGainWizardForOtherDevices(triggerEvent);
			if (started)
			{
				StartedAutoGainWizard?.Invoke(this, System.EventArgs.Empty);
				return true;
			}

			// When the start fails, the source returns to Hardware so that a later run started
			// from the device is not reported as a software run.
			_autoGainWizardTriggerSource = AutoGainWizardTriggerSource.Hardware;
			return false;
		}

		private bool StartAutoGainWizardForOtherDevices(DeviceSettingParameterTriggerEvent triggerEvent)
		{
			_deviceSupportService.SetDeviceSettingsParameterByInputId(
				ObvotoDeviceID, DeviceSettingParameters.Device.TriggerEvent, (int)triggerEvent);
			// Success here means only that the trigger parameter was written, not that the device
			// accepted it.
			return true;
		}

		/// <summary>
		/// Cancelling leaves _autoGainWizardTriggerSource unchanged; it is reset only when a
		/// non-QuietWarning result arrives.
		/// </summary>
		public void CancelAutoGainWizard()
		{
			_deviceSupportService.SetDeviceSettingsParameterByInputId(
				ObvotoDeviceID, DeviceSettingParameters.Device.TriggerEvent, (int)DeviceSettingParameterTriggerEvent.REQUEST_AUTO_GAIN_CANCEL_TRIGGER);
		}

		public void Dispose()
		{
			_deviceSupportService.WaveDeviceSettingsUpdated -= OnWaveDeviceSettingsUpdated;
			_deviceSupportService.ReloadInputDevicesRequested -= OnReloadInputDevicesRequested;
			ObvotoDeviceInputModel.PropertyChanged -= OnObvotoDeviceInputModelPropertyChanged;
			// Both device models are optional, so they are checked for null before their handlers
			// are removed.
			if (ObvotoHardwareOutputDeviceModel != null)
				ObvotoHardwareOutputDeviceModel.MuteChanged -= OnObvotoHardwareOutputDeviceMuteChanged;
			if (_waveGoWdmInputDeviceModel != null)
				_waveGoWdmInputDeviceModel.MuteChanged -= OnObvotoHardwareInputDeviceMuteChanged;
			_audioPluginHostService.PluginBypassStateChanged -= OnPluginBypassStateChanged;
			_audioPluginHostService.DefaultPluginParameterChanged -= OnDefaultPluginParameterChanged;

			StopListeningToLevelMeterUpdates();

			_levelmeterNotification.Dispose();
			_defaultPluginsInitializationHelper.Dispose();
			// The lighting sync is created only when LightingPropertiesViewModel is first read, so
			// it may still be null here.
			_elmetecVoxaraLightingSync?.Dispose();
		}

		private void InitializeLegacyDevice()
		{
			if (WaveDeviceType.IsLegacyDevice())
			{
				// Legacy devices always use non-linear direct-monitor volume and exclude VST
				// effects from direct monitoring.
				IsDirectMonitorVolumeLinear = false;
				AreVstEffectsIncludedInDirectMonitoring = false;
			}
		}

		private void UpdateVoiceFocusValueFromDevice()
		{
			var enhancementValue = GetDefaultPluginParameter("VoiceFocus", "Enhancement");
			// A negative result is treated as no value and replaced by 0.9; for example, -1
			// becomes 0.9, while 0 is kept as 0.
			VoiceFocusValue = enhancementValue >= 0f ? enhancementValue : 0.9f;
		}

		private void UpdateSupportedPropertiesFromDevice()
		{
			// A device that is not present is not queried, and its properties keep their current
			// values.
			if (ObvotoDeviceInputModel.IsPresent)
			{
				// Raising the flag lets each property setter tell that the value came from the
				// device, so nothing is written back; finally clears the flag even if a read
				// throws.
				_isUpdatingFromDevice = true;
				try
				{
					foreach (var supportedParameter in _supportedParameters)
					{
						UpdatePropertyFromDevice(supportedParameter);
					}

					// NEKKO also reads its LCD direction and lighting parameters, including each
					// mute and unmute ring colour channel, in this same pass.
					if (WaveDeviceType == WaveDeviceType.NEKKO)
					{
						UpdatePropertyFromDevice(DeviceSettingParameters.Display.LcdDirection);
						UpdatePropertyFromDevice(DeviceSettingParameters.Lighting.LedBrightness);
						UpdatePropertyFromDevice(DeviceSettingParameters.Lighting.IsMuteIndicatorOn);
						UpdatePropertyFromDevice(DeviceSettingParameters.Lighting.MuteRingColorR);
						UpdatePropertyFromDevice(DeviceSettingParameters.Lighting.MuteRingColorG);
						UpdatePropertyFromDevice(DeviceSettingParameters.Lighting.MuteRingColorB);
						UpdatePropertyFromDevice(DeviceSettingParameters.Lighting.UnmuteRingColorR);
						UpdatePropertyFromDevice(DeviceSettingParameters.Lighting.UnmuteRingColorG);
						UpdatePropertyFromDevice(DeviceSettingParameters.Lighting.UnmuteRingColorB);
					}

				}
				finally
				{
					_isUpdatingFromDevice = false;
				}
			}
		}

		private void UpdateDefaultPluginSettings()
		{
			// Voice Focus is ON when the plugin is ENABLED (bypass = false)
			IsVoiceFocusOn = !GetDefaultPluginBypassState("VoiceFocus");
			UpdateVoiceFocusValueFromDevice();
		}

		private void OnPluginBypassStateChanged(object sender, PluginBypassStateUpdate e)
		{
			// The plugin host reports changes for every input, so events for other inputs are
			// dropped.
			if (e.InputId != ObvotoDeviceInputModel.InputId.Id)
			{
				return;
			}

			ApplyFromDevice(() =>
			{
				// Voice Focus is ON when the plugin is ENABLED (bypass = false), so invert the bypass value
				IsVoiceFocusOn = !GetDefaultPluginBypassState("VoiceFocus");
			});
		}

		private void OnDefaultPluginParameterChanged(object sender, DefaultPluginParameterUpdate e)
		{
			// Only the VoiceFocus Enhancement parameter for this input is applied; every other
			// plugin parameter event is ignored.
			if (e.InputId != ObvotoDeviceInputModel.InputId.Id || e.PluginName != "VoiceFocus" || e.ParameterId != "Enhancement")
			{
				return;
			}

			ApplyFromDevice(() =>
			{
				// The comparison is done as float, so an equal value does not assign the property
				// or raise a change notification.
				var didChangeValue = (float)VoiceFocusValue != e.Value;
				if (didChangeValue)
				{
					VoiceFocusValue = e.Value;
				}
			});
		}

		/// <summary>
		/// Callbacks from the audio plugin host arrive on a background thread. Apply the change to the
		/// view model on the UI thread while suppressing change-notified bindings from writing back to the device.
		/// </summary>
		private void ApplyFromDevice(System.Action apply)
		{
			_dispatcherQueueWrapper.TryEnqueue(() =>
			{
				// The previous flag value is restored instead of false, so a callback that runs
				// during another device-driven update keeps that outer update protected.
				var wasUpdatingFromDevice = _isUpdatingFromDevice;
				_isUpdatingFromDevice = true;
				try
				{
					apply();
				}
				finally
				{
					_isUpdatingFromDevice = wasUpdatingFromDevice;
				}
			});
		}

		private void OnWaveDeviceSettingsUpdated(object sender, WaveDeviceSettingUpdate e)
		{
			// The settings event fires for every input, so only this device's input is handled.
			if (e.inputId != ObvotoDeviceInputModel.InputId.Id)
			{
				return;
			}

			// PnP may have re-applied firmware version from cache. If so, force a change notification
			// even when the value is identical.
			if (_firmwareVersionNeedsRefresh)
			{
				// The flag is cleared before the refresh is queued, so each refresh request
				// produces exactly one set of notifications.
				_firmwareVersionNeedsRefresh = false;
				_dispatcherQueueWrapper.TryEnqueue(() =>
				{
					OnPropertyChanged(nameof(FirmwareVersion));
					OnPropertyChanged(nameof(HardwareColorVariant));
					OnPropertyChanged(nameof(DeviceImageUri));
				});
			}

			if (e.parameter == DeviceSettingParameters.Device.AutoGainWizardProgress)
			{
				// Progress is raised on the thread that delivered the settings event, not through
				// the dispatcher queue.
				AutoGainWizardProgress?.Invoke(this, (int)e.value);
				return;
			}

			if (e.parameter == DeviceSettingParameters.Device.AutoGainWizardResult)
			{
				var result = (AutoGainWizardResult)e.value;
				var eventArgs = new AutoGainWizardCompletedEventArgs(result, _autoGainWizardTriggerSource);
				AutoGainWizardCompleted?.Invoke(this, eventArgs);
				// After a QuietWarning the trigger source is kept, so a follow-up result from the
				// same run reports the same source; any other result resets it to Hardware.
				if (result is not AutoGainWizardResult.QuietWarning)
				{
					_autoGainWizardTriggerSource = AutoGainWizardTriggerSource.Hardware;
				}
				// Wizard progress and result parameters return early and never reach
				// UpdatePropertyFromDevice.
				return;
			}

			// Responses are applied with forceApply set, while other sources are passed with it
			// cleared.
			var forceApply = e.Source == WaveDeviceSettingSource.Response;
			_dispatcherQueueWrapper.TryEnqueue(() =>
			{
				_isUpdatingFromDevice = true;
				try
				{
					UpdatePropertyFromDevice(e.parameter, e.value, forceApply);
				}
				finally
				{
					// Unlike ApplyFromDevice, this resets the flag to false unconditionally once
					// the update finishes.
					_isUpdatingFromDevice = false;
				}
			});
		}

		/// <summary>
		/// Checks whether the device event should be ignored because the UI just wrote
		/// a value for this parameter and the echo is still in flight. Each matching
		/// timestamp entry is consumed on a hit, so a burst of alternating-value writes
		/// still leaves newer UI entries intact for their own echoes.
		/// </summary>
		private bool IsRecentlyChangedByUI(DeviceSettingParameter parameter, object eventValue)
		{
			if (!_lastUIChangeTimestamps.TryGetValue(parameter, out var queue))
			{
				return false;
			}

			var now = Stopwatch.GetTimestamp();
			// Entries whose age in Stopwatch ticks is at least SuppressDeviceUpdateTicks are
			// pruned; for example, an entry stamped at tick 1000 is dropped once now reaches 1000
			// + SuppressDeviceUpdateTicks.
			queue.RemoveAll(entry => (now - entry.Timestamp) >= SuppressDeviceUpdateTicks);

			if (queue.Count == 0)
			{
				// Removing an empty queue keeps the dictionary from holding parameters with no
				// recent UI writes.
				_lastUIChangeTimestamps.Remove(parameter);
				return false;
			}

			// A float on either side suppresses the event whatever its value, so float echoes are
			// matched by timing alone and not by exact equality.
			if (eventValue is float || queue.Exists(entry => entry.Value is float))
			{
				return true;
			}

			// A null event value suppresses whenever a live entry exists; otherwise some entry
			// must be equal to the event's value. A match returns true without removing entries
			// from the queue.
			return eventValue is not null
				? queue.Exists(entry => Equals(entry.Value, eventValue))
				: true;
		}

		/// <summary>
		/// Marks the given parameter as recently changed by the UI (before device update).
		/// Called from setters to prevent race conditions with device responses.
		/// </summary>
		private void MarkChangedByUI(DeviceSettingParameter parameter, object value)
		{
			// The queue is created on the first write to a parameter and reused afterwards.
			if (!_lastUIChangeTimestamps.TryGetValue(parameter, out var queue))
			{
				queue = [];
				_lastUIChangeTimestamps[parameter] = queue;
			}

			// Each write appends its own timestamped entry, so several quick writes to the same
			// parameter are all kept until they age out.
			queue.Add((Stopwatch.GetTimestamp(), value));
		}
	}
}
