/*
 * Routes one change of a device setting for one input of a Wave device to the matching hardware
 * setter on the owning DeviceSupportService. SetParameter rejects parameters outside the handler's
 * supported set, normalises the value, and records it in the owner's UI lock map under the key
 * (input id, parameter name). It then walks a fixed chain of parameter checks and calls the one
 * setter whose check matches. It logs the value when it differs from the last value set for the
 * same key and, for a WaveXLRPro, schedules a standalone sync. Errors raised after the UI lock
 * write are caught and logged as warnings rather than passed to the caller.
 */
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Microsoft.Extensions.Logging;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

internal partial class DeviceSupportService : IDeviceSupportService, IConfigurationChangeSource, IDisposable
{
    private sealed partial class WaveDeviceParameterHandler : IDeviceParameterHandler
    {
        /// <summary>
        /// Applies one parameter value to the device behind _deviceHandle for input _inputId. It
        /// returns nothing and does not rethrow failures from the dispatch, so the outcome shows
        /// only in the owner's state (_deviceParameterUILock, _lastSetParameterValues) and in its
        /// log entries.
        /// </summary>
        public void SetParameter(DeviceSettingParameter parameter, object value)
        {
            // The support check runs before quantising or locking, so a rejected parameter leaves
            // both _deviceParameterUILock and _lastSetParameterValues untouched.
            if (!_supportedParameters.Contains(parameter))
            {
                // Logged as an error and not thrown; apart from this log entry the caller gets no
                // signal that the parameter was rejected.
                _owner._logger.LogError("Could not set parameter: {parameterName}, for input with ID: {inputId}", parameter.Name, _inputId);
                return;
            }

            // The value is replaced by the result of QuantizeFloatParameter before anything else
            // uses it. The UI lock entry, the typed value handed to a setter, and the value
            // compared and logged below are therefore all this normalised value.
            value = QuantizeFloatParameter(parameter, value);
            // The lock entry is written before the dispatch and outside the try block, so it is
            // set even when no branch matches or the device call throws. A later call for the same
            // input and parameter overwrites it. The key is the same (input id, parameter name)
            // pair used for _lastSetParameterValues further down.
            _owner._deviceParameterUILock[(_inputId.Id, parameter.Name)] = value;

            // Everything from here on runs inside one try. An ArgumentException from the final
            // else and any exception from an owner setter both end in the same warning log, and
            // both skip the last-value update and the XLR Pro sync for that call.
            try
            {
                // Branches are checked top to bottom and the first IsMatch that returns true wins.
                // Each branch names one parameter definition and the type of the out value its
                // setter expects, for example bool for mute and float for gain. Changing a
                // branch's out type changes the type its setter receives.
                if (parameter.IsMatch(DeviceSettingParameters.Input.IsMuteOn, value, out bool mute))
                {
                    // Mute, gain and input volume setters also receive _inputId. Several later
                    // setters, such as the headphone and line-out ones, get only the handle and
                    // the device type.
                    _owner.SetMuteForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, mute, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Input.Gain, value, out float gain))
                {
                    _owner.SetGainForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, gain, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Input.InputVolume, value, out float inputVolume))
                {
                    _owner.SetInputVolumeForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, inputVolume, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.OutputVolume, value, out float outputVolume))
                {
                    // OutputVolume passes _inputId like the input-side setters above. The
                    // per-destination output volumes after it (headphone 1, headphone 2, line out,
                    // USB out) do not.
                    _owner.SetOutputVolumeForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputVolume, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.OutputVolumeHeadphone1, value, out float outputVolumeHp1))
                {
                    // Each output destination has its own owner setter rather than one setter
                    // taking an index, unlike the equalizer bands further down, which share
                    // setters and pass a band number.
                    _owner.SetOutputVolumeHeadphone1ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputVolumeHp1);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.OutputVolumeHeadphone2, value, out float outputVolumeHp2))
                {
                    _owner.SetOutputVolumeHeadphone2ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputVolumeHp2);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.OutputVolumeLineOut, value, out float outputVolumeLineOut))
                {
                    _owner.SetOutputVolumeLineOutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputVolumeLineOut);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.IsOutputMuteOn, value, out bool outputMute))
                {
                    // IsOutputMuteOn has its own setter next to the per-destination mutes. A
                    // general output mute and a headphone mute are therefore separate parameters
                    // with separate lock and last-value keys.
                    _owner.SetOutputMuteForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputMute);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.IsOutputMuteOnHeadphone1, value, out bool outputMuteHp1))
                {
                    _owner.SetOutputMuteHeadphone1ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputMuteHp1);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.IsOutputMuteOnHeadphone2, value, out bool outputMuteHp2))
                {
                    _owner.SetOutputMuteHeadphone2ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputMuteHp2);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.IsOutputMuteOnLineOut, value, out bool outputMuteLineOut))
                {
                    _owner.SetOutputMuteLineOutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputMuteLineOut);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.OutputVolumeUSBOut, value, out float outputVolumeUSBOut))
                {
                    // The USB-out volume, mute and gain lock form their own group. The gain lock
                    // here is a separate parameter from IsGainLockOn further down, whose setter
                    // also takes _inputId.
                    _owner.SetOutputVolumeUSBOutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputVolumeUSBOut);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.IsOutputMuteOnUSBOut, value, out bool outputMuteUSBOut))
                {
                    _owner.SetOutputMuteUSBOutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputMuteUSBOut);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.IsOutputGainLockOnUSBOut, value, out bool outputGainLockUSBOut))
                {
                    _owner.SetOutputGainLockUSBOutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, outputGainLockUSBOut);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.MixerMode, value, out bool isMixerMode))
                {
                    // Device-level settings such as mixer mode are passed with the handle and
                    // device type only.
                    _owner.SetMixerModeForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, isMixerMode);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Input.DirectMonitorVolume, value, out float directMonitorVolume))
                {
                    _owner.SetDirectMonitorVolumeForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, directMonitorVolume);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Input.IsClipGuardOn, value, out int clipGuard))
                {
                    // Clip guard is read as an int, while the clip guard indicator below is a
                    // bool. The setting reaches its setter as a numeric value, not as an on/off
                    // flag.
                    _owner.SetClipGuardForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, clipGuard, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Input.IsClipGuardIndicatorOn, value, out bool clipGuardIndicator))
                {
                    _owner.SetClipGuardIndicatorForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, clipGuardIndicator, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Input.IsLowCutOn, value, out bool lowCut))
                {
                    _owner.SetLowCutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, lowCut, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Input.IsLowCut1On, value, out bool lowCut1))
                {
                    // IsLowCut1On and IsLowCut2On have their own setters without _inputId,
                    // separate from the IsLowCutOn branch above, which passes the input id.
                    _owner.SetIsLowCut1OnForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, lowCut1);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Input.IsLowCut2On, value, out bool lowCut2))
                {
                    _owner.SetIsLowCut2OnForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, lowCut2);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Input.IsPhantomPowerOn, value, out bool phantomPower))
                {
                    // Phantom power is a bool flag and its setter receives _inputId.
                    _owner.SetPhantomPowerForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, phantomPower, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Connection.IsXLR1DetectionOff, value, out bool isXLR1DetectionOff))
                {
                    // Both XLR detection branches call the same setter. The only argument that
                    // differs between the two calls is the parameter definition passed third,
                    // which tells the setter which detection flag is being changed.
                    _owner.SetMicDetectionDisabledForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, DeviceSettingParameters.Connection.IsXLR1DetectionOff, isXLR1DetectionOff, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Connection.IsXLR2DetectionOff, value, out bool isXLR2DetectionOff))
                {
                    _owner.SetMicDetectionDisabledForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, DeviceSettingParameters.Connection.IsXLR2DetectionOff, isXLR2DetectionOff, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.IsLowImpedanceOn, value, out bool isLowImpedanceOn))
                {
                    // IsLowImpedanceOn and the two headphone variants are bool flags passed with
                    // the handle and device type only.
                    _owner.SetIsLowImpedanceForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, isLowImpedanceOn);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone1, value, out bool isLowImpedanceOnHeadphone1))
                {
                    _owner.SetIsLowImpedanceOnHeadphone1ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, isLowImpedanceOnHeadphone1);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone2, value, out bool isLowImpedanceOnHeadphone2))
                {
                    _owner.SetIsLowImpedanceOnHeadphone2ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, isLowImpedanceOnHeadphone2);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Input.IsGainLockOn, value, out bool gainLock))
                {
                    _owner.SetGainLockForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, gainLock, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.DialFunctionSelect, value, out int dialFunction))
                {
                    // DialFunctionSelect, TriggerEvent and the three source-select parameters
                    // arrive as int. Their setters drop the ForHandle suffix but take the same
                    // handle and device type arguments.
                    _owner.SetDialFunctionSelect(_deviceHandle, _hardwareInput.WaveDeviceType, dialFunction);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.IsBetterMakerOn, value, out bool isBetterMaker))
                {
                    // IsBetterMakerOn is a bool and BetterMakerKnob an int. Both setters receive
                    // _inputId, as do the sample recorder and VST switches after them.
                    _owner.SetIsBetterMakerForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, isBetterMaker, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.BetterMakerKnob, value, out int betterMakerValue))
                {
                    _owner.SetBetterMakerKnobForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, betterMakerValue, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.IsSampleRecorderOn, value, out bool isSampleRecorder))
                {
                    _owner.SetIsSampleRecorderForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, isSampleRecorder, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.IsVSTEnabled, value, out bool isVSTEnabled))
                {
                    _owner.SetIsVSTEnabled(_deviceHandle, _hardwareInput.WaveDeviceType, isVSTEnabled, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.TriggerEvent, value, out int triggerEventMode))
                {
                    // TriggerEvent is the one parameter excluded from the XLR Pro standalone sync
                    // at the end of this method.
                    _owner.SetTriggerEvent(_deviceHandle, _hardwareInput.WaveDeviceType, triggerEventMode);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.MixInputsSourceSelect, value, out int mixSource))
                {
                    _owner.SetMixInputsSourceSelect(_deviceHandle, _hardwareInput.WaveDeviceType, mixSource);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.HWOutputsSourceSelect, value, out int hwSource))
                {
                    _owner.SetHWOutputsSourceSelect(_deviceHandle, _hardwareInput.WaveDeviceType, hwSource);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.USBOutputsSourceSelect, value, out int usbSource))
                {
                    // USBOutputsSourceSelect is the only one of the three source selects whose
                    // setter also receives _inputId.
                    _owner.SetUSBOutputsSourceSelect(_deviceHandle, _hardwareInput.WaveDeviceType, usbSource, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedBrightnessWhite, value, out int ledBrightnessWhite))
                {
                    // Each LED colour channel is its own parameter with its own int setter. A full
                    // colour change therefore arrives as three separate SetParameter calls, each
                    // with its own lock entry and log check and, on a WaveXLRPro, its own sync
                    // scheduling.
                    _owner.SetLedBrightnessWhite(_deviceHandle, _hardwareInput.WaveDeviceType, ledBrightnessWhite);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedBrightnessRed, value, out int ledBrightnessRed))
                {
                    _owner.SetLedBrightnessRed(_deviceHandle, _hardwareInput.WaveDeviceType, ledBrightnessRed);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedGeneralColorR, value, out int ledGeneralColorR))
                {
                    _owner.SetLedGeneralColorR(_deviceHandle, _hardwareInput.WaveDeviceType, ledGeneralColorR);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedGeneralColorG, value, out int ledGeneralColorG))
                {
                    _owner.SetLedGeneralColorG(_deviceHandle, _hardwareInput.WaveDeviceType, ledGeneralColorG);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedGeneralColorB, value, out int ledGeneralColorB))
                {
                    _owner.SetLedGeneralColorB(_deviceHandle, _hardwareInput.WaveDeviceType, ledGeneralColorB);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedMuteColorR, value, out int ledMuteColorR))
                {
                    _owner.SetLedMuteColorR(_deviceHandle, _hardwareInput.WaveDeviceType, ledMuteColorR);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedMuteColorG, value, out int ledMuteColorG))
                {
                    _owner.SetLedMuteColorG(_deviceHandle, _hardwareInput.WaveDeviceType, ledMuteColorG);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedMuteColorB, value, out int ledMuteColorB))
                {
                    _owner.SetLedMuteColorB(_deviceHandle, _hardwareInput.WaveDeviceType, ledMuteColorB);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedGainReductionColorR, value, out int ledGainReductionColorR))
                {
                    _owner.SetLedGainReductionColorR(_deviceHandle, _hardwareInput.WaveDeviceType, ledGainReductionColorR);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedGainReductionColorG, value, out int ledGainReductionColorG))
                {
                    _owner.SetLedGainReductionColorG(_deviceHandle, _hardwareInput.WaveDeviceType, ledGainReductionColorG);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedGainReductionColorB, value, out int ledGainReductionColorB))
                {
                    _owner.SetLedGainReductionColorB(_deviceHandle, _hardwareInput.WaveDeviceType, ledGainReductionColorB);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.IsGainReductionLedOn, value, out bool gainReductionMetering))
                {
                    _owner.SetIsGainReductionOn(_deviceHandle, _hardwareInput.WaveDeviceType, gainReductionMetering);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.GeneralBrightness, value, out int generalBrightness))
                {
                    // GeneralBrightness, MuteBackground and LedDirection are ints handed straight
                    // to their setters; this method does no range check on them.
                    _owner.SetGeneralBrightness(_deviceHandle, _hardwareInput.WaveDeviceType, generalBrightness);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.MuteBackground, value, out int muteBackground))
                {
                    _owner.SetMuteBackground(_deviceHandle, _hardwareInput.WaveDeviceType, muteBackground);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.LED.LedDirection, value, out int ledDirection))
                {
                    _owner.SetLedDirection(_deviceHandle, _hardwareInput.WaveDeviceType, ledDirection);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Expander.Exp_Enabled, value, out bool expEnabled))
                {
                    _owner.SetExpanderEnabledForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, expEnabled, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Expander.Exp_ThresholdDb, value, out int expThreshold))
                {
                    // Expander threshold, attack, release and max reduction are ints while
                    // Exp_Ratio is a float. The compressor below takes its ratio as an int.
                    _owner.SetExpanderThresholdForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, expThreshold, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Expander.Exp_Ratio, value, out float expRatio))
                {
                    _owner.SetExpanderRatioForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, expRatio, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Expander.Exp_AttackMs, value, out int expAttack))
                {
                    _owner.SetExpanderAttackForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, expAttack, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Expander.Exp_ReleaseMs, value, out int expRelease))
                {
                    _owner.SetExpanderReleaseForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, expRelease, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Expander.Exp_MaxReductionDb, value, out int expMaxReduction))
                {
                    _owner.SetExpanderMaxReductionForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, expMaxReduction, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Compressor.Comp_Enabled, value, out bool compEnabled))
                {
                    _owner.SetCompressorEnabledForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, compEnabled, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Compressor.Comp_ThresholdDb, value, out int compThreshold))
                {
                    _owner.SetCompressorThresholdForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, compThreshold, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Compressor.Comp_Ratio, value, out int compRatio))
                {
                    _owner.SetCompressorRatioForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, compRatio, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Compressor.Comp_AttackMs, value, out int compAttack))
                {
                    _owner.SetCompressorAttackForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, compAttack, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Compressor.Comp_ReleaseMs, value, out int compRelease))
                {
                    _owner.SetCompressorReleaseForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, compRelease, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Compressor.Comp_MakeupGainDb, value, out int compMakeupGain))
                {
                    _owner.SetCompressorMakeupGainForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, compMakeupGain, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Eq_Enabled, value, out bool eqEnabled))
                {
                    // Eq_Enabled switches the equalizer as a whole. Each band also has its own
                    // IsEnabled flag, handled in the band branches below.
                    _owner.SetEqEnabledForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, eqEnabled, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band1_Type, value, out int eqBand1Type))
                {
                    // The four equalizer bands share five setters and pass the band number, 1 to
                    // 4, as the first argument. Another band would need five more branches with
                    // the next number.
                    _owner.SetEqBandTypeForHandle(1, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand1Type, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band1_IsEnabled, value, out bool eqBand1Enabled))
                {
                    _owner.SetEqBandEnabledForHandle(1, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand1Enabled, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band1_FrequencyHz, value, out int eqBand1Frequency))
                {
                    _owner.SetEqBandFrequencyForHandle(1, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand1Frequency, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band1_GainDb, value, out float eqBand1Gain))
                {
                    // Band gain and Q are floats, band type and frequency are ints. Because
                    // QuantizeFloatParameter ran at the start, the value these branches read is
                    // its output, not the raw argument.
                    _owner.SetEqBandGainForHandle(1, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand1Gain, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band1_QFactor, value, out float eqBand1Q))
                {
                    _owner.SetEqBandQForHandle(1, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand1Q, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band2_Type, value, out int eqBand2Type))
                {
                    _owner.SetEqBandTypeForHandle(2, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand2Type, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band2_IsEnabled, value, out bool eqBand2Enabled))
                {
                    _owner.SetEqBandEnabledForHandle(2, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand2Enabled, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band2_FrequencyHz, value, out int eqBand2Frequency))
                {
                    _owner.SetEqBandFrequencyForHandle(2, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand2Frequency, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band2_GainDb, value, out float eqBand2Gain))
                {
                    _owner.SetEqBandGainForHandle(2, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand2Gain, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band2_QFactor, value, out float eqBand2Q))
                {
                    _owner.SetEqBandQForHandle(2, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand2Q, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band3_Type, value, out int eqBand3Type))
                {
                    _owner.SetEqBandTypeForHandle(3, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand3Type, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band3_IsEnabled, value, out bool eqBand3Enabled))
                {
                    _owner.SetEqBandEnabledForHandle(3, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand3Enabled, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band3_FrequencyHz, value, out int eqBand3Frequency))
                {
                    _owner.SetEqBandFrequencyForHandle(3, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand3Frequency, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band3_GainDb, value, out float eqBand3Gain))
                {
                    _owner.SetEqBandGainForHandle(3, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand3Gain, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band3_QFactor, value, out float eqBand3Q))
                {
                    _owner.SetEqBandQForHandle(3, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand3Q, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band4_Type, value, out int eqBand4Type))
                {
                    _owner.SetEqBandTypeForHandle(4, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand4Type, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band4_IsEnabled, value, out bool eqBand4Enabled))
                {
                    _owner.SetEqBandEnabledForHandle(4, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand4Enabled, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band4_FrequencyHz, value, out int eqBand4frequency))
                {
                    _owner.SetEqBandFrequencyForHandle(4, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand4frequency, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band4_GainDb, value, out float eqBand4Gain))
                {
                    _owner.SetEqBandGainForHandle(4, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand4Gain, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Equalizer.Band4_QFactor, value, out float eqBand4Q))
                {
                    _owner.SetEqBandQForHandle(4, _deviceHandle, _hardwareInput.WaveDeviceType, eqBand4Q, _inputId);
                }
                else if (parameter.IsMatch(DeviceSettingParameters.Device.AutoGainWizardProgress, value, out int _)
                    || parameter.IsMatch(DeviceSettingParameters.Device.AutoGainWizardResult, value, out int _))
                {
                    // no support yet, just filter here
                    return;
                }
                else
                {
                    // Reached by any parameter that passed the _supportedParameters check but
                    // matches none of the branches. The exception is caught by the catch below and
                    // only logged, and the UI lock value written above remains.
                    throw new ArgumentException("Device does not support parameter " + parameter.Name, nameof(parameter));
                }

                (string inputId, string parameterName) key = (_inputId.Id, parameter.Name);

                // Reached only after a setter returned normally. The AutoGainWizard branch returns
                // before this, so those values are never recorded, logged or followed by a sync.
                // The first value for a key is always logged, and after that only changes are:
                // setting Gain to 0.5 twice logs once, then 0.6 logs again. Equals compares the
                // boxed values, so an int 1 and a float 1 count as different.
                if (!_owner._lastSetParameterValues.TryGetValue(key, out object? lastValue) || !Equals(value, lastValue))
                {
                    // The stored value is the normalised one, so the next call compares against
                    // the normalised value from this call.
                    _owner._lastSetParameterValues[key] = value;
                    _owner._logger.LogInformation("Set DeviceParameter: {parameterName} to: {parameterValue} of Device {inputId}", parameter.Name, value, _inputId);
                }

                // WaveXLR pro: ensure the WXLR pro is actually synced standalone. SetParams without calling this should NOT work
                // in the device at this point. However UI can also set it so let's try indeed to issue a call to be safe and
                // make sure all parameters are written properly and have meaningful values.
                if (_hardwareInput.WaveDeviceType == WaveDeviceType.WaveXLRPro && parameter != DeviceSettingParameters.Device.TriggerEvent) // not TriggerEvent -> causes flicker (better to force-trigger when switching devices).
                {
                    // Runs after the last-value bookkeeping and only on the success path; an
                    // exception from the setter, or from anything earlier in the try, skips it.
                    _owner.ScheduleXLRProStandaloneSync(_deviceHandle, _hardwareInput.WaveDeviceType);
                }
            }
            catch (Exception ex)
            {
                // Logged at warning level, unlike the error at the top for unsupported parameters.
                // The exception is not rethrown, so SetParameter returns normally after any
                // failure inside the try.
                _owner._logger.LogWarning(ex, "Could not set parameter: {parameterName}, for input with ID: {inputId}.", parameter.Name, _inputId);
            }
        }
    }
}
