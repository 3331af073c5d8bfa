/*
 * Reads one setting from a Wave device. GetParameter matches a DeviceSettingParameter to the
 * getter for it on the owning DeviceSupportService and returns that getter's result as an object.
 * The handler holds what each read needs: _deviceHandle, _hardwareInput (its WaveDeviceType goes
 * to every getter) and _inputId for settings tied to one input. _owner performs the read itself. A
 * parameter outside _supportedParameters yields null before any matching, and a supported
 * parameter with no branch here raises ArgumentException. A new readable parameter therefore needs
 * both an entry in the supported set and a branch in this chain.
 */
using System;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
internal partial class DeviceSupportService
{
    private sealed partial class WaveDeviceParameterHandler : IDeviceParameterHandler
    {
        /// <summary>
        /// Returns the current value of one setting as an object, so numbers and flags arrive boxed
        /// and the caller must cast to the type the matching owner getter returns. The method keeps
        /// no state of its own. Each branch forwards to _owner and returns at once, so at most one
        /// getter runs per call. The branches are ordered only for reading. Because every branch
        /// returns, order never changes which getter is picked, but a parameter near the end, such
        /// as a band 4 equalizer value, is compared against every earlier one first.
        /// </summary>
        public object GetParameter(DeviceSettingParameter parameter)
        {
            // This gate comes before any matching, so for a parameter this device does not offer,
            // no owner getter is called. The caller gets null rather than an exception.
            if (!_supportedParameters.Contains(parameter))
            {
                // Null here means "not supported by this device". Callers cannot tell it apart
                // from a getter that itself returns null for a supported parameter.
                return null;
            }

            // Check each parameter
            if (DeviceSettingParameters.Input.IsMuteOn == parameter)
            {
                // Input settings pass _inputId so the owner reads the value for the input this
                // handler was built for. Two handlers on the same device handle with different
                // input ids can therefore report different mute, gain or volume values.
                return _owner.GetMuteForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Input.Gain == parameter)
            {
                return _owner.GetGainForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Input.InputVolume == parameter)
            {
                return _owner.GetInputVolumeForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // Output settings pass only the handle and device type, with no _inputId. Every
            // handler on the same device handle reads the same output volume and mute values,
            // whatever input it was created for.
            if (DeviceSettingParameters.Output.OutputVolume == parameter)
            {
                return _owner.GetOutputVolumeForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Each physical output has its own getter: headphone 1, headphone 2, line out and USB
            // out. No output index argument is used. Supporting another output means adding
            // another owner getter and branch, not passing a new number.
            if (DeviceSettingParameters.Output.OutputVolumeHeadphone1 == parameter)
            {
                return _owner.GetOutputVolumeHeadphone1ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Output.OutputVolumeHeadphone2 == parameter)
            {
                return _owner.GetOutputVolumeHeadphone2ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Output.OutputVolumeLineOut == parameter)
            {
                return _owner.GetOutputVolumeLineOutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Output.OutputVolumeUSBOut == parameter)
            {
                return _owner.GetOutputVolumeUSBOutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // The general output mute and the per-output mutes below are separate parameters with
            // separate getters. Reading one does not read or combine the others.
            if (DeviceSettingParameters.Output.IsOutputMuteOn == parameter)
            {
                return _owner.GetOutputMuteForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Output.IsOutputMuteOnHeadphone1 == parameter)
            {
                return _owner.GetOutputMuteHeadphone1ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Output.IsOutputMuteOnHeadphone2 == parameter)
            {
              return _owner.GetOutputMuteHeadphone2ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Output.IsOutputMuteOnLineOut == parameter)
            {
                return _owner.GetOutputMuteLineOutForHandle (_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Output.IsOutputMuteOnUSBOut == parameter)
            {
                return _owner.GetOutputMuteUSBOutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Although it is listed with the outputs, this gain-lock reading takes no input id. It
            // differs from the input gain lock further down, which does pass _inputId.
            if (DeviceSettingParameters.Output.IsOutputGainLockOnUSBOut == parameter)
            {
                return _owner.GetOutputGainLockUSBOutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Device-level settings such as mixer mode are read per handle and device type only.
            if (DeviceSettingParameters.Device.MixerMode == parameter)
            {
                return _owner.GetMixerModeForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // DirectMonitorVolume belongs to the Input group but is read without _inputId. The
            // value is per device, not per input, even though the parameter's group suggests
            // otherwise.
            if (DeviceSettingParameters.Input.DirectMonitorVolume == parameter)
            {
                return _owner.GetDirectMonitorVolumeForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Clip guard, its indicator and the general low cut are read per input and pass
            // _inputId. The numbered low-cut parameters that follow do not.
            if (DeviceSettingParameters.Input.IsClipGuardOn == parameter)
            {
                return _owner.GetClipGuardForHandle(_deviceHandle, _hardwareInput.WaveDeviceType,
                    _inputId);
            }

            if (DeviceSettingParameters.Input.IsClipGuardIndicatorOn == parameter)
            {
                return _owner.GetClipGuardIndicatorForHandle(_deviceHandle, _hardwareInput.WaveDeviceType,
                    _inputId);
            }

            if (DeviceSettingParameters.Input.IsLowCutOn == parameter)
            {
                return _owner.GetLowCutForHandle(_deviceHandle, _hardwareInput.WaveDeviceType,
                    _inputId);
            }

            // For low cut 1 and 2 the channel is fixed by which owner getter is called, not by
            // _inputId. These two values are the same for every handler on the same device.
            if (DeviceSettingParameters.Input.IsLowCut1On == parameter)
            {
                return _owner.GetIsLowCut1OnForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Input.IsLowCut2On == parameter)
            {
                return _owner.GetIsLowCut2OnForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Connection states are read per device with no input id. Each jack (XLR 1, XLR 2,
            // line in, USB in, headphones 1 and 2, line out) has its own getter.
            if (DeviceSettingParameters.Connection.IsXLR1Connected == parameter)
            {
                return _owner.GetIsXLR1ConnectedForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Connection.IsXLR2Connected == parameter)
            {
                return _owner.GetIsXLR2ConnectedForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Connection.IsLineInConnected == parameter)
            {
                return _owner.GetIsLineInConnectedForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Connection.IsUSBInConnected == parameter)
            {
                return _owner.GetIsUSBInConnectedForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Connection.IsHeadphone1Connected == parameter)
            {
                return _owner.GetIsHeadphone1ConnectedForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Connection.IsHeadphone2Connected == parameter)
            {
                return _owner.GetIsHeadphone2ConnectedForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Connection.IsLineOutConnected == parameter)
            {
                return _owner.GetIsLineOutConnectedForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Phantom power is read per input and passes _inputId, unlike the numbered XLR
            // phantom-mute states further down.
            if (DeviceSettingParameters.Input.IsPhantomPowerOn == parameter)
            {
                return _owner.GetPhantomPowerForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // The two detection-off parameters share one owner getter. The parameter constant
            // itself is passed along with _inputId, and the owner uses it to tell XLR1 from XLR2.
            // Swapping the constant between these two branches would report the other connector's
            // state.
            if (DeviceSettingParameters.Connection.IsXLR1DetectionOff == parameter)
            {
                return _owner.GetMicDetectionDisabledForHandle(_deviceHandle, 
                    _hardwareInput.WaveDeviceType, DeviceSettingParameters.Connection.IsXLR1DetectionOff, _inputId);
            }

            // This mirrors the XLR1 branch and differs only in the constant passed. The constant,
            // not _inputId alone, decides which connector is read.
            if (DeviceSettingParameters.Connection.IsXLR2DetectionOff == parameter)
            {
                return _owner.GetMicDetectionDisabledForHandle(_deviceHandle,
                    _hardwareInput.WaveDeviceType, DeviceSettingParameters.Connection.IsXLR2DetectionOff, _inputId);
            }

            // Phantom-mute state has one getter per XLR connector and takes no input id. The
            // connector is fixed by the getter chosen.
            if (DeviceSettingParameters.Input.XLR1PhantomMuteState == parameter)
            {
                return _owner.GetXLR1PhantomPowerMutedForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Input.XLR2PhantomMuteState == parameter)
            {
                return _owner.GetXLR2PhantomPowerMutedForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Low impedance has a general flag and one flag per headphone output, each with its
            // own getter and no input id.
            if (DeviceSettingParameters.Output.IsLowImpedanceOn == parameter)
            {
                return _owner.GetIsLowImpedanceForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone1 == parameter)
            {
                return _owner.GetIsLowImpedanceOnHeadphone1ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone2 == parameter)
            {
                return _owner.GetIsLowImpedanceOnHeadphone2ForHandle(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // The input gain lock passes _inputId. Each input keeps its own lock state, separate
            // from the USB-out gain lock read above.
            if (DeviceSettingParameters.Input.IsGainLockOn == parameter)
            {
                return _owner.GetGainLockForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // The getters from here on have no "ForHandle" suffix but are called the same way,
            // with the device handle and device type.
            if (DeviceSettingParameters.Device.DialFunctionSelect == parameter)
            {
                return _owner.GetDialFunctionSelect(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // These Device-group parameters (the BetterMaker switch and knob, and the sample
            // recorder) still pass _inputId, so each is read per input despite its group.
            if (DeviceSettingParameters.Device.IsBetterMakerOn == parameter)
            {
                return _owner.GetIsBetterMakerForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Device.BetterMakerKnob == parameter)
            {
                return _owner.GetBetterMakerKnobForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Device.IsSampleRecorderOn == parameter)
            {
                return _owner.GetIsSampleRecorderForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // The VST flag is read per input as well.
            if (DeviceSettingParameters.Device.IsVSTEnabled == parameter)
            {
                return _owner.GetIsVSTEnabled(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // Trigger event and the two auto-gain wizard values are read per device only. Progress
            // and result come from separate getters, so a caller wanting both makes two calls, and
            // the two reads are not done together.
            if (DeviceSettingParameters.Device.TriggerEvent == parameter)
            {
                return _owner.GetTriggerEvent(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Device.AutoGainWizardProgress == parameter)
            {
                return _owner.GetAutoGainWizardProgress(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Device.AutoGainWizardResult == parameter)
            {
                return _owner.GetAutoGainWizardResult(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Of the three source-select parameters, only the USB outputs one passes _inputId. Mix
            // inputs and hardware outputs are read per device.
            if (DeviceSettingParameters.Device.MixInputsSourceSelect == parameter)
            {
                return _owner.GetMixInputsSourceSelect(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Device.HWOutputsSourceSelect == parameter)
            {
                return _owner.GetHWOutputsSourceSelect(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.Device.USBOutputsSourceSelect == parameter)
            {
                return _owner.GetUSBOutputsSourceSelect(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // LED readings take only the handle and device type. White and red brightness come
            // from separate getters.
            if (DeviceSettingParameters.LED.LedBrightnessWhite == parameter)
            {
                return _owner.GetLedBrightnessWhite(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.LED.LedBrightnessRed == parameter)
            {
                return _owner.GetLedBrightnessRed(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Each colour is read one channel at a time. A full general colour takes three
            // GetParameter calls (R, G, B), and each goes through the whole chain up to its
            // branch.
            if (DeviceSettingParameters.LED.LedGeneralColorR == parameter)
            {
                return _owner.GetLedGeneralColorR(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.LED.LedGeneralColorG == parameter)
            {
                return _owner.GetLedGeneralColorG(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.LED.LedGeneralColorB == parameter)
            {
                return _owner.GetLedGeneralColorB(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Mute colour channels follow the same one-channel-per-call pattern as the general
            // colour.
            if (DeviceSettingParameters.LED.LedMuteColorR == parameter)
            {
                return _owner.GetLedMuteColorR(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.LED.LedMuteColorG == parameter)
            {
                return _owner.GetLedMuteColorG(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.LED.LedMuteColorB == parameter)
            {
                return _owner.GetLedMuteColorB(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Gain-reduction colour channels are read one per call, like the colours above.
            if (DeviceSettingParameters.LED.LedGainReductionColorR == parameter)
            {
                return _owner.GetLedGainReductionColorR(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.LED.LedGainReductionColorG == parameter)
            {
                return _owner.GetLedGainReductionColorG(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.LED.LedGainReductionColorB == parameter)
            {
                return _owner.GetLedGainReductionColorB(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Whether the gain-reduction LED is on is separate from its colour channels and uses
            // its own getter.
            if (DeviceSettingParameters.LED.IsGainReductionLedOn == parameter)
            {
                return _owner.GetIsGainReductionOn(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // General brightness, mute background and LED direction complete the LED group. Each
            // is a single device-wide value.
            if (DeviceSettingParameters.LED.GeneralBrightness == parameter)
            {
                return _owner.GetGeneralBrightness(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.LED.MuteBackground == parameter)
            {
                return _owner.GetMuteBackground(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            if (DeviceSettingParameters.LED.LedDirection == parameter)
            {
                return _owner.GetLedDirection(_deviceHandle, _hardwareInput.WaveDeviceType);
            }

            // Expander settings (enabled, threshold, ratio, attack, release, maximum reduction)
            // are all read per input through _inputId. Each value comes from its own getter rather
            // than a single combined read.
            if (DeviceSettingParameters.Expander.Exp_Enabled == parameter)
            {
                return _owner.GetExpanderEnabledForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Expander.Exp_ThresholdDb == parameter)
            {
                return _owner.GetExpanderThresholdForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Expander.Exp_Ratio == parameter)
            {
                return _owner.GetExpanderRatioForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Expander.Exp_AttackMs == parameter)
            {
                return _owner.GetExpanderAttackForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Expander.Exp_ReleaseMs == parameter)
            {
                return _owner.GetExpanderReleaseForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Expander.Exp_MaxReductionDb == parameter)
            {
                return _owner.GetExpanderMaxReductionForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // Compressor settings follow the same per-input pattern as the expander, with makeup
            // gain in place of maximum reduction.
            if (DeviceSettingParameters.Compressor.Comp_Enabled == parameter)
            {
                return _owner.GetCompressorEnabledForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Compressor.Comp_ThresholdDb == parameter)
            {
                return _owner.GetCompressorThresholdForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Compressor.Comp_Ratio == parameter)
            {
                return _owner.GetCompressorRatioForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Compressor.Comp_AttackMs == parameter)
            {
                return _owner.GetCompressorAttackForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Compressor.Comp_ReleaseMs == parameter)
            {
                return _owner.GetCompressorReleaseForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Compressor.Comp_MakeupGainDb == parameter)
            {
                return _owner.GetCompressorMakeupGainForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // The equalizer master switch is read per input. The band settings below are read per
            // input and per band.
            if (DeviceSettingParameters.Equalizer.Eq_Enabled == parameter)
            {
                return _owner.GetEqEnabledForHandle(_deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // Band getters take the band number as their first argument, ahead of the handle. The
            // number is a literal in each branch: 1 here, 2 to 4 below. One owner getter per
            // property serves every band, so a branch with the wrong literal would read the wrong
            // band.
            if (DeviceSettingParameters.Equalizer.Band1_Type == parameter)
            {
                return _owner.GetEqBandTypeForHandle(1, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band1_IsEnabled == parameter)
            {
                return _owner.GetEqBandEnabledForHandle(1, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band1_FrequencyHz == parameter)
            {
                return _owner.GetEqBandFrequencyForHandle(1, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band1_GainDb == parameter)
            {
                return _owner.GetEqBandGainForHandle(1, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band1_QFactor == parameter)
            {
                return _owner.GetEqBandQForHandle(1, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // Band 2 uses the same five getters as band 1 with the literal 2. The other arguments
            // are unchanged.
            if (DeviceSettingParameters.Equalizer.Band2_Type == parameter)
            {
                return _owner.GetEqBandTypeForHandle(2, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band2_IsEnabled == parameter)
            {
                return _owner.GetEqBandEnabledForHandle(2, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band2_FrequencyHz == parameter)
            {
                return _owner.GetEqBandFrequencyForHandle(2, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band2_GainDb == parameter)
            {
                return _owner.GetEqBandGainForHandle(2, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band2_QFactor == parameter)
            {
                return _owner.GetEqBandQForHandle(2, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // Band 3 repeats the pattern with the literal 3.
            if (DeviceSettingParameters.Equalizer.Band3_Type == parameter)
            {
                return _owner.GetEqBandTypeForHandle(3, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band3_IsEnabled == parameter)
            {
                return _owner.GetEqBandEnabledForHandle(3, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band3_FrequencyHz == parameter)
            {
                return _owner.GetEqBandFrequencyForHandle(3, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band3_GainDb == parameter)
            {
                return _owner.GetEqBandGainForHandle(3, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band3_QFactor == parameter)
            {
                return _owner.GetEqBandQForHandle(3, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // Band 4 is the last band handled. Its parameters are compared after every other
            // branch, so reading them costs the most comparisons.
            if (DeviceSettingParameters.Equalizer.Band4_Type == parameter)
            {
                return _owner.GetEqBandTypeForHandle(4, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band4_IsEnabled == parameter)
            {
                return _owner.GetEqBandEnabledForHandle(4, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band4_FrequencyHz == parameter)
            {
                return _owner.GetEqBandFrequencyForHandle(4, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band4_GainDb == parameter)
            {
                return _owner.GetEqBandGainForHandle(4, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            if (DeviceSettingParameters.Equalizer.Band4_QFactor == parameter)
            {
                return _owner.GetEqBandQForHandle(4, _deviceHandle, _hardwareInput.WaveDeviceType, _inputId);
            }

            // This is reached only when the parameter passed the supported check above but matched
            // no branch. A parameter added to _supportedParameters without a branch here fails
            // with this exception rather than returning null, and the message carries the
            // parameter's Name.
            throw new ArgumentException("Device does not support parameter " + parameter.Name, nameof(parameter));
        }
    }
}
