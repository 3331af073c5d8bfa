/*
 * Forwards each view-model property change to the connected device. CommunityToolkit's generated
 * setters call these partial OnXChanged hooks, and most hooks pass the new value, sometimes
 * converted, to SetDevicePropertySafe with the matching device setting parameter. A few hooks pick
 * the parameter by device type or subtype, write to a WDM input or hardware output model instead,
 * raise an event, or go to the default-plugin helpers. The _isUpdatingFromDevice flag is shared
 * with the code that applies device readings, and some hooks check it so those readings are not
 * written back. Colors are sent as three separate R, G and B writes, and some values are rescaled
 * or inverted first.
 */
#nullable enable

using System;
using Windows.UI;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.Configuration;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public partial class ObvotoDevicePropertiesViewModel : ObservableObject, IDisposable
{
    /// <summary>
    /// Stopwatch.Frequency is the number of Stopwatch ticks per second, so this value is one second
    /// in Stopwatch ticks.
    /// </summary>
    private static readonly long SuppressDeviceUpdateTicks = Stopwatch.Frequency;

    partial void OnIsInputMutedChanged(bool value)
    {
        // When a WDM input model is present, mute goes to that model instead of a device
        // parameter. The return stops IsMuteOn from also being sent.
        if (_waveGoWdmInputDeviceModel != null)
        {
            // When the change came from the device, writing it back would only echo the device's
            // own state, so the model is left alone.
            if (!_isUpdatingFromDevice)
            {
                _waveGoWdmInputDeviceModel.Mute = value;
            }
            return;
        }

        SetDevicePropertySafe(DeviceSettingParameters.Input.IsMuteOn, value);
    }

    partial void OnGainChanged(float value)
    {
        // The XLR Pro 2 subtype of WaveLinkXLR takes the same slider value as InputVolume. Every
        // other device or subtype receives it as Gain.
        if (WaveDeviceType == WaveDeviceType.WaveLinkXLR && _xlrProSubType == XLRProSubType.XLRPro2)
        {
            SetDevicePropertySafe(DeviceSettingParameters.Input.InputVolume, value);
        }
        else
        {
            SetDevicePropertySafe(DeviceSettingParameters.Input.Gain, value);
        }
    }

    partial void OnOutputVolumeChanged(float value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.OutputVolume, value);

        // On WaveLink4, output mute follows the volume: 0 sets IsOutputMuted to true and any other
        // value, such as 0.5, sets it to false. Setting the property can in turn run
        // OnIsOutputMutedChanged.
        if (WaveDeviceType == WaveDeviceType.WaveLink4)
        {
            IsOutputMuted = value == 0;
        }
    }

    partial void OnOutputVolumeHeadphone1Changed(float value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.OutputVolumeHeadphone1, value);
    }

    partial void OnOutputVolumeHeadphone2Changed(float value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.OutputVolumeHeadphone2, value);
    }

    partial void OnOutputVolumeLineOutChanged(float value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.OutputVolumeLineOut, value);
    }

    partial void OnIsOutputMutedChanged(bool value)
    {
        // Legacy devices are muted through the hardware output model. Nothing is sent if that
        // model is null or the change came from the device. Non-legacy devices get the
        // IsOutputMuteOn parameter.
        if (WaveDeviceTypeExtensions.IsLegacyDevice(WaveDeviceType))
        {
            if (ObvotoHardwareOutputDeviceModel != null && !_isUpdatingFromDevice)
            {
                ObvotoHardwareOutputDeviceModel.Mute = value;
            }
        }
        else
        {
            SetDevicePropertySafe(DeviceSettingParameters.Output.IsOutputMuteOn, value);
        }
    }

    partial void OnIsOutputHeadphone1MutedChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.IsOutputMuteOnHeadphone1, value);
    }

    partial void OnIsOutputHeadphone2MutedChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.IsOutputMuteOnHeadphone2, value);
    }

    partial void OnIsOutputLineOutMutedChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.IsOutputMuteOnLineOut, value);
    }

    partial void OnOutputVolumeUSBOutChanged(float value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.OutputVolumeUSBOut, value);
    }

    partial void OnIsOutputUSBOutMutedChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.IsOutputMuteOnUSBOut, value);
    }

    partial void OnIsOutputUSBOutGainLockOnChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.IsOutputGainLockOnUSBOut, value);
    }

    partial void OnIsDirectMonitorVolumeLinearChanged(bool value)
    {
        // MixerMode receives the inverse of the flag: linear (true) sends false, and non-linear
        // sends true.
        SetDevicePropertySafe(DeviceSettingParameters.Device.MixerMode, !value);
    }

    partial void OnAreVstEffectsIncludedInDirectMonitoringChanged(bool value)
    {
        // The selector is numeric: including VST effects sends 2, and excluding them sends 1.
        SetDevicePropertySafe(DeviceSettingParameters.Device.MixInputsSourceSelect, value ? 2 : 1);
    }

    partial void OnIsPhantomPowerOnChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Input.IsPhantomPowerOn, value);
    }

    partial void OnIsXLR1DetectionOffChanged(bool value)
    {
        // Changes read from the device, or made while an inline boost compatibility change is
        // being reverted, must not trigger another request or write.
        if (_isUpdatingFromDevice || _isRevertingInlineBoostCompatibility)
        {
            return;
        }

        // Turning detection off writes nothing to the device here. It only raises
        // InlineBoostCompatibilityEnableRequested. Turning detection back on writes false to
        // _micDetectionParameter directly.
        if (value)
        {
            InlineBoostCompatibilityEnableRequested?.Invoke(this, EventArgs.Empty);
        }
        else
        {
            SetDevicePropertySafe(_micDetectionParameter, false);
        }
    }

    partial void OnIsLowImpedanceModeOnChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.IsLowImpedanceOn, value);
    }

    partial void OnIsLowImpedanceModeOnHeadphone1Changed(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone1, value);
    }

    partial void OnIsLowImpedanceModeOnHeadphone2Changed(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone2, value);
    }

    partial void OnIsLowcutOnChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Input.IsLowCutOn, value);
    }

    partial void OnIsLowcutXlrOnChanged(bool value)
    {
        // With no selected cutoff, the higher one (120 Hz) is used.
        SetLowcutXlrForDevice(value, SelectedLowcutXlrValue?.Value ?? Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues.Hz120);
    }

    partial void OnSelectedLowcutXlrValueChanged(EnumViewModel<LowcutXlrValues> value)
    {
        // A null selection falls back to 120 Hz, both for the device and for the stored setting.
        var lowcutXlrValue = value?.Value ?? Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues.Hz120;
        // The cutoff is sent to the device only while the XLR low cut is on, but the chosen value
        // is always stored in settings as an int.
        if (IsLowcutXlrOn)
        {
            SetLowcutXlrForDevice(true, lowcutXlrValue);
        }
        _settingsService.Set(WaveLinkSettings.LatestLowcutFilterXlrValue, (int)lowcutXlrValue);
    }

    partial void OnIsClipguardOnChanged(bool value)
    {
        // The device parameter is numeric and inverted: Clipguard on sends 0, and off sends 2.
        SetDevicePropertySafe(DeviceSettingParameters.Input.IsClipGuardOn, value ? 0 : 2);
    }

    partial void OnShowClipguardIndicatorChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Input.IsClipGuardIndicatorOn, value);
    }

    partial void OnIsGainLockOnChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Input.IsGainLockOn, value);
    }

    partial void OnSelectedDialFunctionChanged(EnumViewModel<WaveDeviceDefinitions.DialFunction> value)
    {
        // A null selection sends nothing. The same guard is used for the LED and OLED direction
        // selections below.
        if (value != null)
        {
            SetDevicePropertySafe(DeviceSettingParameters.Device.DialFunctionSelect, value);
        }
    }

    partial void OnIsExpanderOnChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Expander.Exp_Enabled, value);
    }

    partial void OnIsCompressorOnChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Compressor.Comp_Enabled, value);
    }

    partial void OnIsFourBandEqualizerOnChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Equalizer.Eq_Enabled, value);
    }

    partial void OnIsBetterMakerOnChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Device.IsBetterMakerOn, value);
    }

    partial void OnBetterMakerValueChanged(double value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Device.BetterMakerKnob, ConvertNormalizedToPercent(value));
    }

    partial void OnSelectedLedDirectionChanged(EnumViewModel<LedDirection> value)
    {
        if (value != null)
        {
            // The enum is sent as its integer value.
            SetDevicePropertySafe(DeviceSettingParameters.LED.LedDirection, (int)value.Value);
        }
    }

    partial void OnSelectedOledDirectionChanged(EnumViewModel<LedDirection> value)
    {
        if (value != null)
        {
            SetDevicePropertySafe(DeviceSettingParameters.Display.LcdDirection, (int)value.Value);
        }
    }

    partial void OnVoxaraLedBrightnessChanged(double value)
    {
        // The normalized brightness becomes a rounded percentage, for example 0.456 → 45.6 → 46.
        SetDevicePropertySafe(DeviceSettingParameters.Lighting.LedBrightness, (int)Math.Round(value * 100));
    }

    partial void OnVoxaraMuteIndicatorEnabledChanged(bool value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Lighting.IsMuteIndicatorOn, value);
    }

    partial void OnVoxaraMuteRingColorChanged(Color value)
    {
        // Each channel is a separate parameter write, and the alpha of the color is not sent. The
        // other color hooks below follow the same pattern.
        SetDevicePropertySafe(DeviceSettingParameters.Lighting.MuteRingColorR, value.R);
        SetDevicePropertySafe(DeviceSettingParameters.Lighting.MuteRingColorG, value.G);
        SetDevicePropertySafe(DeviceSettingParameters.Lighting.MuteRingColorB, value.B);
    }

    partial void OnVoxaraUnmuteRingColorChanged(Color value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.Lighting.UnmuteRingColorR, value.R);
        SetDevicePropertySafe(DeviceSettingParameters.Lighting.UnmuteRingColorG, value.G);
        SetDevicePropertySafe(DeviceSettingParameters.Lighting.UnmuteRingColorB, value.B);
    }

    partial void OnLedBrightnessChanged(double value)
    {
        // The normalized value is scaled to 0–255 and truncated, not rounded, for example 0.5 →
        // 127.5 → 127.
        int brightness = (int)(value * 255);

        foreach (var parameter in new[]
        {
            DeviceSettingParameters.LED.LedBrightnessWhite,
            DeviceSettingParameters.LED.LedBrightnessRed,
            DeviceSettingParameters.LED.GeneralBrightness
        })
        {
            // Only the brightness channels that appear in _supportedParameters are written, so one
            // slider drives whichever of white, red and general brightness the device has.
            if (_supportedParameters.Contains(parameter))
            {
                SetDevicePropertySafe(parameter, brightness);
            }
        }
    }

    partial void OnGeneralColorChanged(Color value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.LED.LedGeneralColorR, value.R);
        SetDevicePropertySafe(DeviceSettingParameters.LED.LedGeneralColorG, value.G);
        SetDevicePropertySafe(DeviceSettingParameters.LED.LedGeneralColorB, value.B);
    }

    partial void OnMuteColorChanged(Color value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.LED.LedMuteColorR, value.R);
        SetDevicePropertySafe(DeviceSettingParameters.LED.LedMuteColorG, value.G);
        SetDevicePropertySafe(DeviceSettingParameters.LED.LedMuteColorB, value.B);
    }

    partial void OnGainReductionColorChanged(Color value)
    {
        SetDevicePropertySafe(DeviceSettingParameters.LED.LedGainReductionColorR, value.R);
        SetDevicePropertySafe(DeviceSettingParameters.LED.LedGainReductionColorG, value.G);
        SetDevicePropertySafe(DeviceSettingParameters.LED.LedGainReductionColorB, value.B);
    }

    partial void OnMuteBackgroundColorChanged(Color value)
    {
        // Convert the legacy RGB values to WRGB. This is necessary to not lose the muted background when the legacy
        // color pickers are changed.
        uint wrgb = GetWRGBFromColor(value);
        // The 32-bit WRGB value is passed as an int because that is the type the parameter write
        // takes here.
        SetDevicePropertySafe(DeviceSettingParameters.LED.MuteBackground, (int)wrgb);
    }

    partial void OnIsVoiceFocusOnChanged(bool value)
    {
        // The plugin's bypass state is the inverse of the switch: VoiceFocus on means bypass
        // false.
        SetDefaultPluginBypassStateSafe("VoiceFocus", !value);
    }

    partial void OnVoiceFocusValueChanged(double value)
    {
        // A negative enhancement value sends nothing to the plugin. Any value of zero or above is
        // sent as a float.
        if (value < 0)
        {
            return;
        }
        SetDefaultPluginParameterSafe("VoiceFocus", "Enhancement", (float)value);
    }
}
