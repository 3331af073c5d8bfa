using System.Collections.Concurrent;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.Hid;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Services.Hid;
using Microsoft.Extensions.Logging;
using static Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

internal partial class DeviceSupportService : IDeviceSupportService, IConfigurationChangeSource, IDisposable
{
    // This is what sets pot value, but also used to turn green light indicator on and off. The problem is that HID input with a pot will also emit green light status.
    // we are doing something here that is dumb but effective; We are using all indicators(LED|MIC|MIX) not as actual color but as toggle to turn light indicator on/off.
    // LED.Mix is used to determine the state of COL.TG light, which is ON whenever there is HID input  has a non 0 value then LED.Mix))
    // Everything else works as "as advertised/intended"
    // index doesn't matter LEDs are just defined 0 - 3
    #region LedGainLockKnobRingRGB 

    /// <summary>
    /// LED.Blue
    /// </summary>
    private void SetLedGeneralColorB(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType, int ledGeneralColorB)
    {
        // Blue is written to the mic, mix and headphone LED keys together, so those three share
        // one blue value.
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMicColorB), ledGeneralColorB);
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMixColorB), ledGeneralColorB);
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedHPColorB), ledGeneralColorB);
    }

    #endregion
    #region LedMuteColorR 

    /// <summary>
    /// LED.MUTE.RGB.R
    /// </summary>
    private int GetLedMuteColorR(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMuteColorR));
    }

    /// <summary>
    /// LED.MUTE.RGB.R
    /// </summary>
    private void SetLedMuteColorR(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType, int ledMuteColorR)
    {
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMuteColorR), ledMuteColorR);
    }

    #endregion

    #region LedMuteColorG 

    /// <summary>
    /// LED.MUTE.RGB.G
    /// </summary>
    private int GetLedMuteColorG(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMuteColorG));
    }

    /// <summary>
    /// LED.MUTE.RGB.G
    /// </summary>
    private void SetLedMuteColorG(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType, int ledMuteColorG)
    {
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMuteColorG), ledMuteColorG);
    }

    #endregion

    #region LedMuteColorB 

    /// <summary>
    /// LED.MUTE.RGB.B
    /// </summary>
    private int GetLedMuteColorB(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMuteColorB));
    }

    /// <summary>
    /// LED.MUTE.RGB.B
    /// </summary>
    private void SetLedMuteColorB(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType, int ledMuteColorB)
    {
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMuteColorB), ledMuteColorB);
    }

    #endregion

    #region LedGainReductionColorR

    /// <summary>
    /// LED.RING.RGB.R
    /// </summary>
    /// <param name="deviceHandle"></param>
    /// <param name="waveDeviceType"></param>
    /// <returns></returns>
    private int GetLedGainReductionColorR(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedGainReductionColorR));
    }

    /// <summary>
    /// LED.RING.RGB.R
    /// </summary>
    /// <param name="deviceHandle"></param>
    /// <param name="waveDeviceType"></param>
    /// <param name="ledGainReductionColorR"></param>
    private void SetLedGainReductionColorR(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType, int ledGainReductionColorR)
    {
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedGainReductionColorR), ledGainReductionColorR);
    }
    #endregion

    #region LedGainReductionColorG 
    /// <summary>
    /// LED.RING.RGB.G
    /// </summary>
    /// <param name="deviceHandle"></param>
    /// <param name="waveDeviceType"></param>
    /// <returns></returns>
    private int GetLedGainReductionColorG(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedGainReductionColorG));
    }

    /// <summary>
    /// LED.RING.RGB.G
    /// </summary>
    /// <param name="deviceHandle"></param>
    /// <param name="waveDeviceType"></param>
    /// <param name="ledGainReductionColorG"></param>
    private void SetLedGainReductionColorG(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType, int ledGainReductionColorG)
    {
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedGainReductionColorG), ledGainReductionColorG);
    }
    #endregion

    #region LedGainReductionColorB 
    /// <summary>
    /// LED.RING.RGB.B
    /// </summary>
    /// <param name="deviceHandle"></param>
    /// <param name="waveDeviceType"></param>
    /// <returns></returns>
    private int GetLedGainReductionColorB(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedGainReductionColorB));
    }

    /// <summary>
    /// LED.RING.RGB.B
    /// </summary>
    /// <param name="deviceHandle"></param>
    /// <param name="waveDeviceType"></param>
    /// <param name="ledGainReductionColorB"></param>
    private void SetLedGainReductionColorB(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType, int ledGainReductionColorB)
    {
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedGainReductionColorB), ledGainReductionColorB);
    }
    #endregion

    #region gainLockLightOn 

    /// <summary>
    /// COM.LGT.MACKIE
    /// </summary>
    private bool GetIsGainReductionOn(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType)
    {
        // The key is per device type only, not per input, so every input of a device shares this
        // light state.
        return _audioEngine.GetBoolValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.IsGainReductionLedOn));
    }

    /// <summary>
    /// COM.LGT.MACKIE
    /// </summary>
    private void SetIsGainReductionOn(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType, bool isGainReductionOn)
    {
        _audioEngine.SetBoolValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.IsGainReductionLedOn), isGainReductionOn);
    }
    #endregion
    #region GeneralBrightness 

    /// <summary>
    /// COL.GN.Level
    /// </summary>
    private int GetGeneralBrightness(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.LED.IndicatorBrightness));
    }

    /// <summary>
    /// COL.GN.Level
    /// </summary>
    private void SetGeneralBrightness(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int brightness)
    {
        // One brightness value is written to the indicator, background and mute brightness keys,
        // so all three always stay equal when set through here.
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType,
            DeviceSettingParameters.LED.IndicatorBrightness), brightness);

        // should not matter what light toggle, all toggles are the same
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType,
            DeviceSettingParameters.LED.BackgroundBrightness), brightness);

        // Only the indicator key is read back by GetGeneralBrightness; the other two are assumed
        // to match it.
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType,
            DeviceSettingParameters.LED.MuteBrightness), brightness);
    }
    #endregion
    #region MuteBackground 

    /// <summary>
    /// COL.MU.ON
    /// </summary>
    private int GetMuteBackground(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.LED.MuteBackground));
    }

    /// <summary>
    /// COL.MU.ON
    /// </summary>
    private void SetMuteBackground(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int muteBackground)
    {
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.LED.MuteBackground), muteBackground);
    }
    #endregion

    #region IsBetterMakerOn 

    /// <summary>
    /// DEVICE.BM.On
    /// </summary>
    private bool GetIsBetterMakerForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId inputId)
    {
        // The key includes the input id, so each input of a stereo device can hold its own value.
        return _audioEngine.GetBoolValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.IsBetterMakerOn, inputId));
    }

    /// <summary>
    /// DEVICE.BM.On
    /// </summary>
    private void SetIsBetterMakerForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, bool isBetterMakerOn, AudioInputId inputId)
    {
        _audioEngine.SetBoolValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.IsBetterMakerOn, inputId), isBetterMakerOn);
    }
    #endregion
    #region BetterMakerKnob

    /// <summary>
    /// DEVICE.REQ.ACTIVE
    /// </summary>
    private int GetBetterMakerKnobForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId inputId)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.BetterMakerKnob, inputId));
    }

    /// <summary>
    /// DEVICE.REQ.ACTIVE
    /// </summary>
    private void SetBetterMakerKnobForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int Amount, AudioInputId inputId)
    {
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.BetterMakerKnob, inputId), Amount);
    }
    #endregion

    #region IsSampleRecorderOn 

    /// <summary>
    /// DEVICE.SR.On
    /// </summary>
    private bool GetIsSampleRecorderForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId inputId)
    {
        return _audioEngine.GetBoolValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.IsSampleRecorderOn, inputId));
    }

    /// <summary>
    /// DEVICE.SR.On
    /// </summary>
    private void SetIsSampleRecorderForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, bool isSampleRecorderOn, AudioInputId inputId)
    {
        _audioEngine.SetBoolValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.IsSampleRecorderOn, inputId), isSampleRecorderOn);
    }
    #endregion

    #region IsVSTEnabled 

    /// <summary>
    /// DEVICE.EQ.On
    /// </summary>
    private bool GetIsVSTEnabled(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId inputId)
    {
        return _audioEngine.GetBoolValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.IsVSTEnabled, inputId));
    }

    /// <summary>
    /// DEVICE.EQ.On
    /// </summary>
    private void SetIsVSTEnabled(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, bool VSTEnabled, AudioInputId inputId)
    {
        _audioEngine.SetBoolValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.IsVSTEnabled, inputId), VSTEnabled);
    }
    #endregion

    #region TriggerAutoGain 

    /// <summary>
    /// DEVICE.TRIGGER.ON
    /// </summary>
    private int GetTriggerEvent(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.TriggerEvent));
    }

    /// <summary>
    /// DEVICE.TRIGGER.ON
    /// </summary>
    private void SetTriggerEvent(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int triggerAutoGain)
    {
        // The value is cast from a TriggerEvent member by callers such as the standalone sync;
        // each write is a one-off trigger, not a stored setting.
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.TriggerEvent), triggerAutoGain);
    }
    #endregion

    #region StandaloneSync

    /// <summary>
    /// Schedules a debounced sync of all standalone parameters for all connected XLR Pro devices.
    /// Call this after config restoration to ensure firmware is correct.
    /// </summary>
    public void ScheduleXLRProStandaloneSync()
    {
        // With no mixer or no inputs there is nothing to schedule, so the call is a no-op rather
        // than an error.
        if (_audioMixer.Value?.Inputs == null) { return; }

        // Deduplicate by device handle — stereo mode creates two inputs (E0, E1) per physical device
        var scheduledHandles = new HashSet<EWLW_DEVICE_HANDLE>();

        foreach (var input in _audioMixer.Value.Inputs)
        {
            // Only WaveXLRPro inputs take part; other device types never get a standalone sync
            // from this method.
            if (input.WaveDeviceType != WaveDeviceType.WaveXLRPro) { continue; }

            // Inputs whose handle cannot be resolved are skipped; a sync cannot be addressed to a
            // device without a handle.
            var handle = _audioEngine.GetDeviceHandleByInputId(input.InputId.Id);
            if (handle == null) { continue; }

            // HashSet.Add returns false for a handle already seen, so a device that exposes two
            // inputs gets one timer, not two racing syncs.
            if (!scheduledHandles.Add(handle)) { continue; }

            ScheduleXLRProStandaloneSync(handle, input.WaveDeviceType);
        }
    }

    /// <summary>
    /// Schedules a <see cref="DeviceSettingParameterTriggerEvent.SyncStandaloneParameters"/> write after a debounce delay.
    /// Re-scheduling cancels any pending sync for the same device handle.
    /// </summary>
    private void ScheduleXLRProStandaloneSync(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        lock (_standaloneSyncLock)
        {
            // Once Dispose has run, no new timer may be created, since nothing would ever dispose
            // it or flush its write.
            if (_disposed) { return; }

            // A pending timer for this handle is pushed back instead of replaced, so a burst of
            // calls yields a single write StandaloneSyncDebounceMs after the last call.
            if (_standaloneSyncTimers.TryGetValue(deviceHandle, out var existing))
            {
                // The stored device type is kept; the one passed on this call is not used when a
                // timer already exists.
                existing.Timer.Change(StandaloneSyncDebounceMs, Timeout.Infinite);
                return;
            }

            // One-shot timer: period Timeout.Infinite means the callback fires once unless Change
            // is called again.
            var timer = new Timer(_ => ExecuteStandaloneSync(deviceHandle, deviceType), null,
                StandaloneSyncDebounceMs, Timeout.Infinite);
            // The device type is stored with the timer so Dispose can flush without looking the
            // device up again.
            _standaloneSyncTimers[deviceHandle] = (timer, deviceType);
        }
    }

    /// <summary>
    /// Timer callback that writes StandaloneSync trigger via BeginUpdate/EndUpdate.
    /// </summary>
    private void ExecuteStandaloneSync(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        // The entry is removed under the lock before the write, so a schedule arriving during the
        // write creates a fresh timer rather than rescheduling this spent one.
        lock (_standaloneSyncLock)
        {
            // If Dispose already ran it has flushed this device, so a late timer callback must not
            // write a second time.
            if (_disposed) { return; }
            if (_standaloneSyncTimers.Remove(deviceHandle, out var entry))
            {
                // Disposing the timer from inside its own callback is allowed; the callback is
                // already running and will finish.
                entry.Timer.Dispose();
            }
        }

        // The write happens outside the lock so a slow device call does not block scheduling for
        // other devices.
        try
        {
            // The sync is a single trigger write; the firmware is told to take the current
            // standalone parameters.
            SetTriggerEvent(deviceHandle, deviceType, (int)DeviceSettingParameterTriggerEvent.SyncStandaloneParameters);
            _logger.LogInformation("Synced standalone parameters for XLR Pro device {handle}", deviceHandle);
        }
        catch (Exception ex)
        {
            // Failures are logged, not rethrown; an exception escaping a timer callback would end
            // the process.
            _logger.LogWarning(ex, "Failed to sync standalone parameters for XLR Pro device {handle}", deviceHandle);
        }
    }

    /// <summary>
    /// Cancels any pending standalone sync timer for the specified device handle.
    /// Called when a device disconnects to prevent writes to a removed device.
    /// </summary>
    internal void CancelStandaloneSyncForDevice(EWLW_DEVICE_HANDLE deviceHandle)
    {
        lock (_standaloneSyncLock)
        {
            // Removing without writing drops the pending sync; a callback already running past its
            // lock check can still perform its write.
            if (_standaloneSyncTimers.Remove(deviceHandle, out var entry))
            {
                entry.Timer.Dispose();
            }
        }
    }

    /// <summary>
    /// Disposes the standalone sync timer. Called during application teardown.
    /// </summary>
    public void Dispose()
    {
        lock (_standaloneSyncLock)
        {
            // Set first, under the same lock the schedule and callback paths take, so neither can
            // add or act on a timer after this point.
            _disposed = true;
            foreach (var cancellation in _legacySettingsReassertCancellations.Values)
            {
                // Pending legacy reassert work is cancelled before the flush so it does not write
                // to devices during teardown.
                CancelIgnoringDisposed(cancellation);
            }
            _legacySettingsReassertCancellations.Clear();

            // Flush pending standalone syncs immediately before disposing
            // Capture deviceHandle + deviceType from the tuple to avoid desync with _audioMixer
            foreach (var (deviceHandle, entry) in _standaloneSyncTimers)
            {
                var (timer, deviceType) = entry;
                // The timer is stopped before disposal so its callback is not started while the
                // flush below writes the same trigger.
                timer.Change(Timeout.Infinite, Timeout.Infinite);
                timer.Dispose();

                // Each device is flushed in its own try so one failing device does not stop the
                // rest from being synced.
                try
                {
                    // Pending syncs are written now instead of dropped, so settings changed
                    // shortly before shutdown still reach the firmware.
                    SetTriggerEvent(deviceHandle, deviceType, (int)DeviceSettingParameterTriggerEvent.SyncStandaloneParameters);
                    _logger.LogInformation("Flushed standalone sync for XLR Pro device {handle} during shutdown", deviceHandle);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "Failed to flush standalone sync for XLR Pro device {handle}", deviceHandle);
                }
            }
            // Cleared after the loop; removing entries while enumerating the dictionary would
            // throw.
            _standaloneSyncTimers.Clear();
        }

        // Event handlers are detached outside the lock; these calls do not touch the timer map.
        _audioDeviceManager.PostHibernationRecoveryCompleted -= OnPostHibernationRecoveryCompleted;
        _voxaraParameterService.ParameterChanged -= OnHidParameterChanged;
        _hidDeviceRegistry.DeviceConnected -= OnHidDeviceConnected;
    }
    #endregion

    #region AutoGainWizard

    private int GetAutoGainWizardProgress(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        // Read-only: wizard progress and result are reported by the device and there is no setter
        // here.
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.AutoGainWizardProgress));
    }

    private int GetAutoGainWizardResult(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.AutoGainWizardResult));
    }
    #endregion
    #region MixInputsSourceSelect

    /// <summary>
    /// KNOB.MIX.INPUTS.SOURCE
    /// </summary>
    private int GetMixInputsSourceSelect(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.MixInputsSourceSelect));
    }

    /// <summary>
    /// KNOB.MIX.INPUTS.SOURCE
    /// </summary>
    private void SetMixInputsSourceSelect(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int mixInputsSourceSelect)
    {
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.MixInputsSourceSelect), mixInputsSourceSelect);
    }

    #endregion

    #region HWOutputsSourceSelect

    /// <summary>
    /// KNOB.HARDWARE.OUTPUTS.SOURCE
    /// </summary>
    private int GetHWOutputsSourceSelect(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.HWOutputsSourceSelect));
    }

    /// <summary>
    /// KNOB.HARDWARE.OUTPUTS.SOURCE
    /// </summary>
    private void SetHWOutputsSourceSelect(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int hwOutputsSourceSelect)
    {
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.HWOutputsSourceSelect), hwOutputsSourceSelect);
    }

    #endregion
    #region USBOutputsSourceSelect 
    /// <summary>
    /// KNOB.USB.OUTPUTS.SOURCE
    /// </summary>
    private int GetUSBOutputsSourceSelect(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId inputId)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.USBOutputsSourceSelect, inputId));
    }

    /// <summary>
    /// KNOB.USB.OUTPUTS.SOURCE
    /// </summary>
    private void SetUSBOutputsSourceSelect(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int usbOutputsSourceSelect, AudioInputId inputId)
    {
        // Like the getter, the setter keys on the input id, so reads and writes resolve to the
        // same key for the same input.
        _audioEngine.SetIntValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.USBOutputsSourceSelect, inputId), usbOutputsSourceSelect);
    }
    #endregion

    #region Expander

    /// <summary>
    /// Get whether the expander is enabled (Exp_Enabled, CMD 542)
    /// </summary>
    private bool GetExpanderEnabledForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
    {
        return _audioEngine.GetBoolValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_Enabled, audioInputId));
    }

    /// <summary>
    /// Set whether the expander is enabled (Exp_Enabled, CMD 542)
    /// </summary>
    private void SetExpanderEnabledForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, bool expEnabled, AudioInputId audioInputId)
    {
        _audioEngine.SetBoolValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_Enabled, audioInputId),
            expEnabled);
    }

    /// <summary>
    /// Get the expander threshold in dB (Exp_ThresholdDb, CMD 543)
    /// </summary>
    private int GetExpanderThresholdForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_ThresholdDb, audioInputId));
    }

    /// <summary>
    /// Set the expander threshold in dB (Exp_ThresholdDb, CMD 543)
    /// </summary>
    private void SetExpanderThresholdForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int expThresholdDb, AudioInputId audioInputId)
    {
        _audioEngine.SetIntValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_ThresholdDb, audioInputId),
            expThresholdDb);
    }

    /// <summary>
    /// Get the expander ratio (Exp_Ratio, CMD 544)
    /// </summary>
    private float GetExpanderRatioForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
    {
        // The trailing false is passed to the engine unchanged; the setter uses the same flag so
        // reads and writes match.
        return _audioEngine.GetFloatValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_Ratio, audioInputId),
            false);
    }

    /// <summary>
    /// Set the expander ratio (Exp_Ratio, CMD 544)
    /// </summary>
    private void SetExpanderRatioForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, float expRatio, AudioInputId audioInputId)
    {
        // Keep this flag equal to the one in GetExpanderRatioForHandle, or the ratio may be
        // written and read differently.
        _audioEngine.SetFloatValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_Ratio, audioInputId),
            expRatio,
            false);
    }

    /// <summary>
    /// Get the expander attack time in ms (Exp_AttackMs, CMD 545)
    /// </summary>
    private int GetExpanderAttackForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_AttackMs, audioInputId));
    }

    /// <summary>
    /// Set the expander attack time in ms (Exp_AttackMs, CMD 545)
    /// </summary>
    private void SetExpanderAttackForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int expAttackMs, AudioInputId audioInputId)
    {
        _audioEngine.SetIntValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_AttackMs, audioInputId),
            expAttackMs);
    }

    /// <summary>
    /// Get the expander release time in ms (Exp_ReleaseMs, CMD 546)
    /// </summary>
    private int GetExpanderReleaseForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_ReleaseMs, audioInputId));
    }

    /// <summary>
    /// Set the expander release time in ms (Exp_ReleaseMs, CMD 546)
    /// </summary>
    private void SetExpanderReleaseForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int expReleaseMs, AudioInputId audioInputId)
    {
        _audioEngine.SetIntValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_ReleaseMs, audioInputId),
            expReleaseMs);
    }

    /// <summary>
    /// Get the expander max reduction in dB (Exp_MaxReductionDb, CMD 547)
    /// </summary>
    private int GetExpanderMaxReductionForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
    {
        return _audioEngine.GetIntValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Expander.Exp_MaxReductionDb, audioInputId));
    }

    #endregion
}
