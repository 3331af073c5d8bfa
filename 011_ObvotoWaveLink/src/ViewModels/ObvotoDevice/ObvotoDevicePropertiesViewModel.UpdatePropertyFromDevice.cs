/*
 * Copies one device setting into the matching bindable property of this view model. The setting
 * can arrive as a pushed event value or be re-read from the stored device state. Before any branch
 * runs, updates that would echo a recent UI change are dropped, unless the caller forces them. The
 * parameter is matched against a fixed else-if chain, and only the first matching branch runs. A
 * parameter that matches no branch changes nothing. Settings split across several parameters, such
 * as RGB colours and the XLR low-cut pair, are rebuilt from all their stored parts whenever any
 * one part changes.
 */
using System;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.Configuration;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.ViewModels.Navigation;
using Windows.UI;
using Obvoto.BaseClasses.WinUI;
using static Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public partial class ObvotoDevicePropertiesViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// The result comes from eventValue only when it is a boxed value of the type the branch
    /// expects. When eventValue is null or of another type, the `as` cast yields null and the
    /// branch reads the stored value through GetDeviceProperty instead.
    /// </summary>
    private void UpdatePropertyFromDevice(DeviceSettingParameter deviceSettingParameter, object eventValue = null, bool forceApply = false)
    {
        // Forcing bypasses suppression only for non-float values. With forceApply true and
        // eventValue 0.5f, isForcedApply is false, so the gain or volume update can still be
        // suppressed. With a bool, an int or null, `is not float` holds and the force takes
        // effect.
        bool isForcedApply = forceApply && eventValue is not float;
        // A suppressed update returns before any property is touched, so a value the user just set
        // is not replaced by the device's report of that same parameter.
        if (!isForcedApply && IsRecentlyChangedByUI(deviceSettingParameter, eventValue))
        {
            // The log line names the parameter, the dropped value and the device id, which lets
            // suppressed echoes be traced per device.
            _logger.LogDebug("[DeviceSync] SUPPRESSED device update {Parameter}={Value} on {InputId} (recently changed by UI)", deviceSettingParameter.Name, eventValue, ObvotoDeviceID.Id);
            return;
        }

        // This runs only after the suppression check has been skipped, so clearing the record
        // never hides the current update.
        if (isForcedApply)
        {
            // Removes the recorded UI-change time for this parameter, so that record no longer
            // exists for later calls.
            _lastUIChangeTimestamps.Remove(deviceSettingParameter);
        }

        if (deviceSettingParameter == DeviceSettingParameters.Input.IsMuteOn)
        {
            // A boxed int such as 1 is not a bool?, so it falls back to the stored device value
            // rather than being read as true.
            IsInputMuted = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.IsOutputMuteOn)
        {
            IsOutputMuted = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.IsOutputMuteOnHeadphone1)
        {
            IsOutputHeadphone1Muted = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.IsOutputMuteOnHeadphone2)
        {
            IsOutputHeadphone2Muted = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.IsOutputMuteOnLineOut)
        {
            IsOutputLineOutMuted = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.IsOutputMuteOnUSBOut)
        {
            IsOutputUSBOutMuted = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.IsOutputGainLockOnUSBOut)
        {
            IsOutputUSBOutGainLockOn = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Input.Gain && _xlrProSubType != XLRProSubType.XLRPro2)
        {
            // On every subtype except XLRPro2, Gain mirrors the Input.Gain parameter. On XLRPro2
            // an Input.Gain event matches neither gain branch and reaches no other branch, so it
            // has no effect here.
            Gain = eventValue as float? ?? GetDeviceProperty<float>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Input.InputVolume && _xlrProSubType == XLRProSubType.XLRPro2)
        {
            // On XLRPro2 the same Gain property is fed from InputVolume instead, so both subtypes
            // bind to one property.
            Gain = eventValue as float? ?? GetDeviceProperty<float>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.OutputVolume)
        {
            OutputVolume = eventValue as float? ?? GetDeviceProperty<float>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.OutputVolumeHeadphone1)
        {
            OutputVolumeHeadphone1 = eventValue as float? ?? GetDeviceProperty<float>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.OutputVolumeHeadphone2)
        {
            OutputVolumeHeadphone2 = eventValue as float? ?? GetDeviceProperty<float>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.OutputVolumeLineOut)
        {
            OutputVolumeLineOut = eventValue as float? ?? GetDeviceProperty<float>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.OutputVolumeUSBOut)
        {
            OutputVolumeUSBOut = eventValue as float? ?? GetDeviceProperty<float>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Input.DirectMonitorVolume)
        {
            // The raw float is read first and converted separately, because the bound property
            // holds the result of ConvertDirectMonitorVolume, not the device number.
            var volume = eventValue as float? ?? GetDeviceProperty<float>(deviceSettingParameter);
            DirectMonitorVolume = ConvertDirectMonitorVolume(volume);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Input.IsPhantomPowerOn)
        {
            IsPhantomPowerOn = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == _micDetectionParameter)
        {
            // Matched against a field rather than a fixed parameter, so which setting lands here
            // depends on how that field was set. The stored fallback is read through the same
            // field.
            IsXLR1DetectionOff = eventValue as bool? ?? GetDeviceProperty<bool>(_micDetectionParameter);
        }
        else if (deviceSettingParameter == _phantomMuteStateParameter)
        {
            // The int is cast straight to the enum with no range check, so an unknown number
            // becomes an unnamed XLRPhantomMuteState value.
            PhantomMuteState = (XLRPhantomMuteState)(eventValue as int? ?? GetDeviceProperty<int>(_phantomMuteStateParameter));
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.IsLowImpedanceOn)
        {
            IsLowImpedanceModeOn = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone1)
        {
            IsLowImpedanceModeOnHeadphone1 = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone2)
        {
            IsLowImpedanceModeOnHeadphone2 = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Input.IsLowCutOn)
        {
            IsLowcutOn = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Input.IsLowCut1On || deviceSettingParameter == DeviceSettingParameters.Input.IsLowCut2On)
        {
            // Both flags are re-read from stored state and eventValue is ignored, because the XLR
            // low-cut band is encoded across the pair. A change to either flag must decode the two
            // together.
            var lowCut1 = GetDeviceProperty<bool>(DeviceSettingParameters.Input.IsLowCut1On);
            var lowCut2 = GetDeviceProperty<bool>(DeviceSettingParameters.Input.IsLowCut2On);
            var decoded = LowcutXlrBandEncoding.Decode(lowCut1, lowCut2);
            // A null decode means the pair encodes no band, so low-cut reads as off.
            IsLowcutXlrOn = decoded.HasValue;
            // When off, the selection falls back to the last saved low-cut value from settings.
            // The control therefore still shows a band to return to.
            SelectedLowcutXlrValue = decoded ?? (LowcutXlrValues)_settingsService.Get<int>(WaveLinkSettings.LatestLowcutFilterXlrValue);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Input.IsClipGuardOn)
        {
            int value = eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter);
            // The device value is inverted in sense: 0 means clip guard on, and any other number,
            // for example 1, means off.
            IsClipguardOn = value == 0;
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Input.IsClipGuardIndicatorOn)
        {
            ShowClipguardIndicator = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Input.IsGainLockOn)
        {
            IsGainLockOn = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Device.DialFunctionSelect)
        {
            // The int is cast directly to DialFunction, so the device numbering must match the
            // enum's values.
            SelectedDialFunction = (DialFunction)(eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter));
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Expander.Exp_Enabled)
        {
            IsExpanderOn = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Compressor.Comp_Enabled)
        {
            IsCompressorOn = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Equalizer.Eq_Enabled)
        {
            IsFourBandEqualizerOn = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Device.IsBetterMakerOn)
        {
            IsBetterMakerOn = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Device.BetterMakerKnob)
        {
            // The knob arrives as an int percent and is stored only after
            // ConvertPercentToNormalized rescales it.
            var knobPercent = eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter);
            BetterMakerValue = ConvertPercentToNormalized(knobPercent);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Device.MixerMode)
        {
            var mixerMode = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
            // Mixer mode true gives non-linear direct-monitor volume, and false gives linear.
            IsDirectMonitorVolumeLinear = !mixerMode;
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Device.MixInputsSourceSelect)
        {
            // Only source value 2 counts as VST effects included. Every other number, for example
            // 0 or 1, sets the property to false.
            AreVstEffectsIncludedInDirectMonitoring = (eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter)) == 2;
        }
        else if (deviceSettingParameter == DeviceSettingParameters.LED.LedBrightnessWhite)
        {
            var brightness = eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter);
            // Dividing by 255d, a double, avoids integer division: 255 gives 1.0 and 128 gives
            // about 0.502. The white, red and general brightness parameters all write this one
            // property, so the last of them to arrive wins.
            LedBrightness = brightness / 255d;
        }
        else if (deviceSettingParameter == DeviceSettingParameters.LED.LedBrightnessRed)
        {
            var brightness = eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter);
            LedBrightness = brightness / 255d;
        }
        else if (deviceSettingParameter == DeviceSettingParameters.LED.GeneralBrightness)
        {
            var brightness = eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter);
            LedBrightness = brightness / 255d;
        }
        else if (deviceSettingParameter == DeviceSettingParameters.LED.LedGeneralColorR || deviceSettingParameter == DeviceSettingParameters.LED.LedGeneralColorG || deviceSettingParameter == DeviceSettingParameters.LED.LedGeneralColorB)
        {
            // A change to any one channel re-reads all three stored channels and ignores
            // eventValue, so the colour is always rebuilt whole.
            var r = GetDeviceProperty<int>(DeviceSettingParameters.LED.LedGeneralColorR);
            var g = GetDeviceProperty<int>(DeviceSettingParameters.LED.LedGeneralColorG);
            var b = GetDeviceProperty<int>(DeviceSettingParameters.LED.LedGeneralColorB);

            // Alpha is fixed at 255, so the colour is opaque. In an unchecked context the byte
            // casts keep only the low 8 bits, so a stored 300 would become 44.
            GeneralColor = Color.FromArgb(255, (byte)r, (byte)g, (byte)b);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.LED.LedMuteColorR || deviceSettingParameter == DeviceSettingParameters.LED.LedMuteColorG || deviceSettingParameter == DeviceSettingParameters.LED.LedMuteColorB)
        {
            // Same whole-colour rebuild as the general colour, here for the mute colour.
            var r = GetDeviceProperty<int>(DeviceSettingParameters.LED.LedMuteColorR);
            var g = GetDeviceProperty<int>(DeviceSettingParameters.LED.LedMuteColorG);
            var b = GetDeviceProperty<int>(DeviceSettingParameters.LED.LedMuteColorB);
            MuteColor = Color.FromArgb(255, (byte)r, (byte)g, (byte)b);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.LED.LedGainReductionColorR || deviceSettingParameter == DeviceSettingParameters.LED.LedGainReductionColorG || deviceSettingParameter == DeviceSettingParameters.LED.LedGainReductionColorB)
        {
            // Same rebuild for the gain-reduction colour. Each of the three channel parameters
            // routes into this single branch.
            var r = GetDeviceProperty<int>(DeviceSettingParameters.LED.LedGainReductionColorR);
            var g = GetDeviceProperty<int>(DeviceSettingParameters.LED.LedGainReductionColorG);
            var b = GetDeviceProperty<int>(DeviceSettingParameters.LED.LedGainReductionColorB);

            GainReductionColor = Color.FromArgb(255, (byte)r, (byte)g, (byte)b);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.LED.MuteBackground)
        {
            // The packed WRGB value arrives as an int and is reinterpreted as uint before
            // GetColorFromWRGB unpacks it. In an unchecked context, -1 becomes 0xFFFFFFFF.
            var wrgb = eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter);
            MuteBackgroundColor = GetColorFromWRGB((uint)wrgb);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.LED.LedDirection)
        {
            var ledDirection = eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter);
            // The int is cast directly to LedDirection with no range check.
            SelectedLedDirection = (LedDirection)ledDirection;
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Display.LcdDirection)
        {
            var displayDirection = eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter);
            // The display direction reuses the LedDirection enum, so both settings share one
            // numbering.
            SelectedOledDirection = (LedDirection)displayDirection;
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Lighting.LedBrightness)
        {
            var brightness = eventValue as int? ?? GetDeviceProperty<int>(deviceSettingParameter);
            // This brightness is scaled by 100, not 255, unlike the LED branches above: 50 gives
            // 0.5 and 100 gives 1.0.
            VoxaraLedBrightness = brightness / 100d;
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Lighting.IsMuteIndicatorOn)
        {
            // A plain bool passthrough with the usual stored-value fallback.
            VoxaraMuteIndicatorEnabled = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Lighting.MuteRingColorR || deviceSettingParameter == DeviceSettingParameters.Lighting.MuteRingColorG || deviceSettingParameter == DeviceSettingParameters.Lighting.MuteRingColorB)
        {
            // The mute ring colour is rebuilt from all three stored channels on any channel
            // change, with opaque alpha.
            var r = GetDeviceProperty<int>(DeviceSettingParameters.Lighting.MuteRingColorR);
            var g = GetDeviceProperty<int>(DeviceSettingParameters.Lighting.MuteRingColorG);
            var b = GetDeviceProperty<int>(DeviceSettingParameters.Lighting.MuteRingColorB);
            VoxaraMuteRingColor = Color.FromArgb(255, (byte)r, (byte)g, (byte)b);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Lighting.UnmuteRingColorR || deviceSettingParameter == DeviceSettingParameters.Lighting.UnmuteRingColorG || deviceSettingParameter == DeviceSettingParameters.Lighting.UnmuteRingColorB)
        {
            // The unmute ring colour follows the same full re-read, so a single channel update
            // never leaves the colour partly stale.
            var r = GetDeviceProperty<int>(DeviceSettingParameters.Lighting.UnmuteRingColorR);
            var g = GetDeviceProperty<int>(DeviceSettingParameters.Lighting.UnmuteRingColorG);
            var b = GetDeviceProperty<int>(DeviceSettingParameters.Lighting.UnmuteRingColorB);
            VoxaraUnmuteRingColor = Color.FromArgb(255, (byte)r, (byte)g, (byte)b);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Connection.IsXLR1Connected)
        {
            // The connection flags take the pushed bool when present and otherwise fall back to
            // the stored state.
            IsMicrophone1Connected = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Connection.IsXLR2Connected)
        {
            IsMicrophone2Connected = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Connection.IsLineInConnected)
        {
            IsLineInConnected = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Connection.IsUSBInConnected)
        {
            IsUSBInConnected = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Connection.IsHeadphone1Connected)
        {
            IsHeadphone1Connected = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Connection.IsHeadphone2Connected)
        {
            IsHeadphone2Connected = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
        else if (deviceSettingParameter == DeviceSettingParameters.Connection.IsLineOutConnected)
        {
            // The last branch. A parameter that reaches past it matches nothing and leaves all
            // properties unchanged.
            IsLineOutConnected = eventValue as bool? ?? GetDeviceProperty<bool>(deviceSettingParameter);
        }
    }
}
