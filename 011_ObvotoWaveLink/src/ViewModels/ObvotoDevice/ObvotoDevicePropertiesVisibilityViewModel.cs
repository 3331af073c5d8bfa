/*
 * Works out which controls a device settings page shows for one device, using its device type, its
 * XLRProSubType and the set of setting parameters the device supports. The constructor fixes all
 * three once. ElmetecVoxara and WaveGo get an empty parameter set. Other types use the live
 * hardware device found by ID, or default settings built from the type when no device is found.
 * Most Show* properties are recomputed on every read from this fixed data, and the effect-related
 * ones delegate to a ChannelEffectCapabilities built from it. Only ShowClipguardIndicator also
 * reads mutable state from the properties view model, so that view model's PropertyChanged is
 * forwarded until Dispose detaches the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public class ObvotoDevicePropertiesVisibilityViewModel : ObservableObject, IDisposable
{
    private readonly WaveDeviceType _waveDeviceType;
    private readonly XLRProSubType _xlrProSubType;
    private readonly IReadOnlySet<DeviceSettingParameter> _supportedParameters;
    private readonly ObvotoDevicePropertiesViewModel _obvotoDevicePropertiesViewModel;
    private readonly ChannelEffectCapabilities _channelEffectCapabilities;

    public ObvotoDevicePropertiesVisibilityViewModel(
        string obvotoDeviceID,
        WaveDeviceType waveDeviceType,
        XLRProSubType xlrProSubType,
        IAudioDeviceManager audioDeviceManager,
        ObvotoDevicePropertiesViewModel obvotoDevicePropertiesViewModel)
    {
        // Stays null for NoWaveDevice or when the lookup finds nothing, which sends control to the
        // default-settings branch below.
        IMMAudioDeviceModel hardwareDevice = null;

        if (waveDeviceType == WaveDeviceType.ElmetecVoxara)
        {
            // With an empty set every Contains-based property is false for this type, so its
            // visible controls come only from type checks such as ShowLightingTab,
            // ShowDirectMonitor and ShowOledDirection.
            _supportedParameters = new HashSet<DeviceSettingParameter>();
            _waveDeviceType = WaveDeviceType.ElmetecVoxara;
        }
        else if (waveDeviceType == WaveDeviceType.WaveGo)
        {
            // Same empty set. For WaveGo the one type-based difference in this class is that
            // ShowHardwareIdentityRows becomes false.
            _supportedParameters = new HashSet<DeviceSettingParameter>();
            _waveDeviceType = WaveDeviceType.WaveGo;
        }
        else
        {
            // NoWaveDevice skips the lookup entirely and falls through to default settings created
            // from NoWaveDevice itself.
            if (waveDeviceType != WaveDeviceType.NoWaveDevice)
            {
                hardwareDevice = audioDeviceManager.GetWaveHardwareInputDeviceWithInputId(obvotoDeviceID);
            }

            if (hardwareDevice != null)
            {
                _supportedParameters = hardwareDevice.DeviceSettings.SupportedParameters;
                // The type comes from the connected hardware and may differ from the
                // waveDeviceType argument; every Is* property below uses this stored value.
                _waveDeviceType = hardwareDevice.WaveDeviceType;
            }
            else
            {
                // Without a live device, the supported parameters come from default settings for
                // the requested type, so visibility still matches that model.
                _supportedParameters = waveDeviceType.CreateDeviceSettings().SupportedParameters;
                _waveDeviceType = waveDeviceType;
            }
        }

        _xlrProSubType = xlrProSubType;
        _obvotoDevicePropertiesViewModel = obvotoDevicePropertiesViewModel;
        // Must run after _waveDeviceType, _xlrProSubType and _supportedParameters are set. It is
        // built only once, so the effect visibilities never change for this instance.
        _channelEffectCapabilities = ChannelEffectCapabilities.CreateLocal(_waveDeviceType, _xlrProSubType, _supportedParameters);

        // The properties view model keeps a reference to this object through this handler until
        // Dispose removes it.
        obvotoDevicePropertiesViewModel.PropertyChanged += OnObvotoDevicePropertiesChanged;
    }

    private bool IsObvotoWave1 => _waveDeviceType == WaveDeviceType.Wave1;

    private bool IsObvotoWave3 => _waveDeviceType == WaveDeviceType.Wave3;

    private bool IsObvotoWave3Mk2 => _waveDeviceType == WaveDeviceType.Wave3MK2;

    private bool IsObvotoWaveXLR => _waveDeviceType == WaveDeviceType.WaveXLR;

    private bool IsObvotoWaveXlrMk2 => _waveDeviceType == WaveDeviceType.WaveXLRMk2;

    private bool IsObvotoXlrDock => _waveDeviceType == WaveDeviceType.WaveXLRDock;

    private bool IsObvotoXlrMk2Dock => _waveDeviceType == WaveDeviceType.WaveXLRMk2Dock;

    private bool IsObvotoWaveNeo => _waveDeviceType == WaveDeviceType.WaveNeo;

    private bool IsObvotoXlrPro => _waveDeviceType == WaveDeviceType.WaveXLRPro;

    private bool IsObvotoElmetecVoxara => _waveDeviceType == WaveDeviceType.ElmetecVoxara;

    private bool IsObvotoWaveGo => _waveDeviceType == WaveDeviceType.WaveGo;

    /// <summary>
    /// Checks only the sub-type, not the device type. An XLRPro2 or XLRPro2FW2 sub-type hides both
    /// clipguard rows even when the parameter is supported.
    /// </summary>
    private bool IsObvotoXlrProAndDoesNotSupportDSP => _xlrProSubType == XLRProSubType.XLRPro2 || _xlrProSubType == XLRProSubType.XLRPro2FW2;

    public bool ShowHardwareEffectsSection => _channelEffectCapabilities.ShowHardwareEffectsSection;

    public bool ShowLightingTab => IsObvotoElmetecVoxara;

    /// <summary>
    /// The section is shown when at least one of its colour, brightness or Voxara parts is visible.
    /// </summary>
    public bool ShowLEDIndicatorsSection => ShowLEDColorSection || ShowLEDBrightnessInLEDIndicatorsSection || ShowVoxaraLEDIndicatorsSection;

    public bool ShowLEDColorSection => ShowLEDGeneralColor || ShowLEDMuteColor || ShowLEDGainReductionColor || ShowLEDMuteBackgroundColor;

    public bool ShowVoxaraLEDIndicatorsSection => IsObvotoElmetecVoxara;

    public bool ShowPhantomPower => _supportedParameters.Contains(DeviceSettingParameters.Input.IsPhantomPowerOn);

    /// <summary>
    /// Each device needs its own detection flag. For example, an XLR Pro with sub-type Mic2 is
    /// shown only if IsXLR2DetectionOff is supported, and IsXLR1DetectionOff is ignored for it.
    /// </summary>
    public bool ShowInlineBoostCompatibility => ((IsObvotoWaveXlrMk2 || IsObvotoXlrMk2Dock)
                                                 && _supportedParameters.Contains(DeviceSettingParameters.Connection.IsXLR1DetectionOff))
                                                || (IsObvotoXlrPro
                                                    && _xlrProSubType == XLRProSubType.Mic1
                                                    && _supportedParameters.Contains(
                                                        DeviceSettingParameters.Connection.IsXLR1DetectionOff))
                                                || (IsObvotoXlrPro
                                                    && _xlrProSubType == XLRProSubType.Mic2
                                                    && _supportedParameters.Contains(
                                                        DeviceSettingParameters.Connection.IsXLR2DetectionOff));

    public bool ShowLowImpedanceMode => _supportedParameters.Contains(DeviceSettingParameters.Output.IsLowImpedanceOn);

    public bool ShowLowcutOnOff => _channelEffectCapabilities.ShowLowcutOnOff;

    public bool ShowLowcutXLR => _channelEffectCapabilities.ShowLowcutXLR;

    public bool ShowClipguard => _supportedParameters.Contains(DeviceSettingParameters.Input.IsClipGuardOn) && !IsObvotoXlrProAndDoesNotSupportDSP;

    /// <summary>
    /// Requires support and clipguard currently on. Toggling IsClipguardOn on the properties view
    /// model raises a change for this property through OnObvotoDevicePropertiesChanged.
    /// </summary>
    public bool ShowClipguardIndicator =>
        _supportedParameters.Contains(DeviceSettingParameters.Input.IsClipGuardIndicatorOn)
        && _obvotoDevicePropertiesViewModel.IsClipguardOn && !IsObvotoXlrProAndDoesNotSupportDSP;

    /// <summary>
    /// True for Voxara even though its parameter set is empty.
    /// </summary>
    public bool ShowDirectMonitor => IsObvotoElmetecVoxara || _supportedParameters.Contains(DeviceSettingParameters.Input.DirectMonitorVolume);

    public bool ShowOutputMute => _supportedParameters.Contains(DeviceSettingParameters.Output.IsOutputMuteOn);

    public bool ShowGainLock => _supportedParameters.Contains(DeviceSettingParameters.Input.IsGainLockOn);

    public bool ShowOledDirection => IsObvotoElmetecVoxara;

    public bool ShowExpander => _channelEffectCapabilities.ShowExpander;

    public bool ShowCompressor => _channelEffectCapabilities.ShowCompressor;

    public bool ShowFourBandEqualizer => _channelEffectCapabilities.ShowFourBandEqualizer;

    public bool ShowBetterMaker => _channelEffectCapabilities.ShowBetterMaker;

    public bool ShowAutoGain => _supportedParameters.Contains(DeviceSettingParameters.Device.AutoGainWizardProgress);

    public bool ShowDialFunction => _supportedParameters.Contains(DeviceSettingParameters.Device.DialFunctionSelect);

    public bool ShowLEDDirection => IsObvotoWave3;

    /// <summary>
    /// All three R, G and B parameters must be supported. A device that supports only some of them
    /// hides the picker.
    /// </summary>
    public bool ShowLEDGeneralColor => _supportedParameters.Contains(DeviceSettingParameters.LED.LedGeneralColorR)
                                       && _supportedParameters.Contains(DeviceSettingParameters.LED.LedGeneralColorG)
                                       && _supportedParameters.Contains(DeviceSettingParameters.LED.LedGeneralColorB);

    public bool ShowLEDMuteColor => _supportedParameters.Contains(DeviceSettingParameters.LED.LedMuteColorR)
                                    && _supportedParameters.Contains(DeviceSettingParameters.LED.LedMuteColorG)
                                    && _supportedParameters.Contains(DeviceSettingParameters.LED.LedMuteColorB);

    public bool ShowLEDGainReductionColor => _supportedParameters.Contains(DeviceSettingParameters.LED.LedGainReductionColorR)
                                             && _supportedParameters.Contains(DeviceSettingParameters.LED.LedGainReductionColorG)
                                             && _supportedParameters.Contains(DeviceSettingParameters.LED.LedGainReductionColorB);

    public bool ShowLEDMuteBackgroundColor => _supportedParameters.Contains(DeviceSettingParameters.LED.MuteBackground);

    /// <summary>
    /// Brightness is placed by device type. WaveNeo shows it here, while WaveXLR, WaveXlrMk2 and
    /// Wave3Mk2 show it in the LED indicators section. Other types hide it in both places even when
    /// the parameters are supported.
    /// </summary>
    public bool ShowLEDBrightnessInGeneralSection => ShowLEDBrightness && IsObvotoWaveNeo;

    public bool ShowLEDBrightnessInLEDIndicatorsSection => ShowLEDBrightness && (IsObvotoWaveXLR || IsObvotoWaveXlrMk2 || IsObvotoWave3Mk2);

    public bool ShowHeadphonesConnectionState =>
        _supportedParameters.Contains(DeviceSettingParameters.Connection.IsHeadphone1Connected)
        || _supportedParameters.Contains(DeviceSettingParameters.Connection.IsHeadphone2Connected);

    public bool ShowFirmwareVersion => !IsObvotoWaveNeo;

    public bool ShowHardwareIdentityRows => !IsObvotoWaveGo;

    public bool ShowSelfMonitoringOptions => _supportedParameters.Contains(DeviceSettingParameters.Device.MixerMode)
                                             || _supportedParameters.Contains(DeviceSettingParameters.Device.MixInputsSourceSelect);

    /// <summary>
    /// True when any one of the three brightness parameters is supported.
    /// </summary>
    private bool ShowLEDBrightness => _supportedParameters.Contains(DeviceSettingParameters.LED.LedBrightnessWhite)
                                      || _supportedParameters.Contains(DeviceSettingParameters.LED.LedBrightnessRed)
                                      || _supportedParameters.Contains(DeviceSettingParameters.LED.GeneralBrightness);

    public void Dispose()
    {
        // Must be called, or the properties view model keeps this instance alive and keeps
        // invoking the handler.
        _obvotoDevicePropertiesViewModel.PropertyChanged -= OnObvotoDevicePropertiesChanged;
    }

    private void OnObvotoDevicePropertiesChanged(object sender, PropertyChangedEventArgs e)
    {
        // Only IsClipguardOn is forwarded, because every other Show* property depends solely on
        // values fixed in the constructor.
        if (e.PropertyName == nameof(ObvotoDevicePropertiesViewModel.IsClipguardOn))
        {
            OnPropertyChanged(nameof(ShowClipguardIndicator));
        }
    }
}
