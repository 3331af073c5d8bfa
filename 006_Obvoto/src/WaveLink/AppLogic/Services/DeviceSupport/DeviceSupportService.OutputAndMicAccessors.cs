/*
 * Reads and writes per-device output, input, connection, dial and LED settings for a device
 * handle. Each accessor turns a setting parameter into a key with
 * DeviceSettingKeys.GetKeyForParameter and passes that key to the typed bool, int or float getter
 * or setter of _audioEngine. The accessors are private helpers of the partial DeviceSupportService
 * class, and the only state they touch is the _audioEngine field. None of them caches a value, so
 * every get goes back to the engine. Most are one-to-one pass-throughs, but some translate values:
 * legacy clip guard is stored as a bool but exposed as an int, LED direction is a bool exposed as
 * 0 or 1, and the general LED color setters write one value to three keys while the getters read
 * only the mic key.
 */
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Services.Configuration;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

internal partial class DeviceSupportService : IDeviceSupportService, IConfigurationChangeSource, IDisposable
{
    /// <summary>
    /// Sets the output mute for headphone 1.
    /// </summary>
    private void SetOutputMuteHeadphone1ForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool inMute
    )
    {
        // The key depends on both deviceType and the parameter, so the same handle with a
        // different device type resolves to a different key; the mute value is written unchanged.
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsOutputMuteOnHeadphone1
            ),
            inMute
        );
    }

    /// <summary>
    /// Reads the headphone 2 mute flag under the key built for this device type; the setter below
    /// uses the same parameter, so a written value reads back here.
    /// </summary>
    private bool GetOutputMuteHeadphone2ForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType
    )
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsOutputMuteOnHeadphone2
            )
        );
    }

    private void SetOutputMuteHeadphone2ForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool inMute
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsOutputMuteOnHeadphone2
            ),
            inMute
        );
    }

    /// <summary>
    /// Line-out mute read; no inputId is passed, so the key is per device type only, not per input.
    /// </summary>
    private bool GetOutputMuteLineOutForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsOutputMuteOnLineOut
            )
        );
    }

    /// <summary>
    /// Sets the line-out output mute.
    /// </summary>
    private void SetOutputMuteLineOutForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool inMute
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsOutputMuteOnLineOut
            ),
            inMute
        );
    }

    private float GetOutputVolumeUSBOutForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        // The trailing true argument is also passed by the matching setter for this key; keep the
        // read and write calls in step when changing it.
        return _audioEngine.GetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.OutputVolumeUSBOut
            ),
            true
        );
    }

    private void SetOutputVolumeUSBOutForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        float volume
    )
    {
        // Same trailing true as the read in GetOutputVolumeUSBOutForHandle; the float volume is
        // passed through without clamping or range check.
        _audioEngine.SetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.OutputVolumeUSBOut
            ),
            volume,
            true
        );
    }

    /// <summary>
    /// USB out mute is stored under its own key, separate from the USB out volume key, and is read
    /// as a plain bool.
    /// </summary>
    private bool GetOutputMuteUSBOutForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsOutputMuteOnUSBOut
            )
        );
    }

    private void SetOutputMuteUSBOutForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool mute
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsOutputMuteOnUSBOut
            ),
            mute
        );
    }

    /// <summary>
    /// USB out gain lock, a bool passed straight through from the engine and independent of the
    /// per-input gain lock key.
    /// </summary>
    private bool GetOutputGainLockUSBOutForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsOutputGainLockOnUSBOut
            )
        );
    }

    private void SetOutputGainLockUSBOutForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool gainLock
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsOutputGainLockOnUSBOut
            ),
            gainLock
        );
    }

    /// <summary>
    /// Mixer mode is a device-wide parameter from the Device group stored as a bool; no input or
    /// output selector goes into the key.
    /// </summary>
    private bool GetMixerModeForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.MixerMode)
        );
    }

    private void SetMixerModeForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool inMixerMode
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.MixerMode),
            inMixerMode
        );
    }

    /// <summary>
    /// Direct monitor volume is a float read with the same trailing true argument as the USB out
    /// volume, and its setter passes the same argument.
    /// </summary>
    private float GetDirectMonitorVolumeForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.DirectMonitorVolume
            ),
            true
        );
    }

    /// <summary>
    /// Writes the float unchanged with the trailing true argument matching
    /// GetDirectMonitorVolumeForHandle.
    /// </summary>
    private void SetDirectMonitorVolumeForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        float MicrophoneDirectMonitorVolume
    )
    {
        _audioEngine.SetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.DirectMonitorVolume
            ),
            MicrophoneDirectMonitorVolume,
            true
        );
    }

    /// <summary>
    /// Returns the clip guard state as an int for every device, hiding that legacy devices store it
    /// as a bool. The inputId is folded into the key, so each input has its own setting.
    /// </summary>
    private int GetClipGuardForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        AudioInputId inputId
    )
    {
        // The legacy check is made per call against the handle, so the same method serves both
        // kinds of device.
        if (_audioEngine.IsLegacyDevice(deviceHandle))
        {
            // The legacy bool maps inversely: true gives 0 and false gives 2. A legacy device can
            // therefore only report 0 or 2, never 1 or any other value.
            return _audioEngine.GetBoolValueForKey(
                deviceHandle,
                DeviceSettingKeys.GetKeyForParameter(
                    deviceType,
                    DeviceSettingParameters.Input.IsClipGuardOn,
                    inputId
                )
            )
                ? 0
                : 2;
        }
        else
        {
            // Non-legacy devices return the stored int as is, with no mapping or range check here.
            return _audioEngine.GetIntValueForKey(
                deviceHandle,
                DeviceSettingKeys.GetKeyForParameter(
                    deviceType,
                    DeviceSettingParameters.Input.IsClipGuardOn,
                    inputId
                )
            );
        }
    }

    /// <summary>
    /// The clip guard indicator is a bool on every device, with no legacy branch, and is keyed per
    /// input like the clip guard itself.
    /// </summary>
    private bool GetClipGuardIndicatorForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        AudioInputId inputId
    )
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.IsClipGuardIndicatorOn,
                inputId
            )
        );
    }

    /// <summary>
    /// Inverse of GetClipGuardForHandle. Legacy devices keep only whether the value was 0, so
    /// callers should pass values the getter can produce.
    /// </summary>
    private void SetClipGuardForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        int inMicrophoneClipGuard,
        AudioInputId inputId
    )
    {
        if (_audioEngine.IsLegacyDevice(deviceHandle))
        {
            // Only 0 stores true; every other value stores false. Example: writing 1 to a legacy
            // device stores false, and GetClipGuardForHandle then returns 2, not 1.
            _audioEngine.SetBoolValueForKey(
                deviceHandle,
                DeviceSettingKeys.GetKeyForParameter(
                    deviceType,
                    DeviceSettingParameters.Input.IsClipGuardOn,
                    inputId
                ),
                inMicrophoneClipGuard == 0
            );
        }
        else
        {
            // Non-legacy devices store the int unchanged, so a value of 1 reads back as 1.
            _audioEngine.SetIntValueForKey(
                deviceHandle,
                DeviceSettingKeys.GetKeyForParameter(
                    deviceType,
                    DeviceSettingParameters.Input.IsClipGuardOn,
                    inputId
                ),
                inMicrophoneClipGuard
            );
        }
    }

    /// <summary>
    /// No legacy branch: the indicator is written as a bool for every device type, keyed by
    /// inputId.
    /// </summary>
    private void SetClipGuardIndicatorForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool inMicrophoneClipGuardIndicator,
        AudioInputId inputId
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.IsClipGuardIndicatorOn,
                inputId
            ),
            inMicrophoneClipGuardIndicator
        );
    }

    /// <summary>
    /// Per-input low cut flag. The IsLowCut1On and IsLowCut2On accessors below use separate
    /// parameters without an inputId, so they address different keys from this one.
    /// </summary>
    private bool GetLowCutForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        AudioInputId inputId
    )
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.IsLowCutOn,
                inputId
            )
        );
    }

    /// <summary>
    /// Writes the per-input low cut flag under the same parameter and inputId key that
    /// GetLowCutForHandle reads.
    /// </summary>
    private void SetLowCutForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool MicrophoneLowCut,
        AudioInputId inputId
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.IsLowCutOn,
                inputId
            ),
            MicrophoneLowCut
        );
    }

    /// <summary>
    /// Low cut for the first channel, a device-level key with no inputId.
    /// </summary>
    private bool GetIsLowCut1OnForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.IsLowCut1On
            )
        );
    }

    private void SetIsLowCut1OnForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool isLowCut1On
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Input.IsLowCut1On),
            isLowCut1On
        );
    }

    /// <summary>
    /// Low cut for the second channel, its own device-level key, independent of the first.
    /// </summary>
    private bool GetIsLowCut2OnForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.IsLowCut2On
            )
        );
    }

    private void SetIsLowCut2OnForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool isLowCut2On
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Input.IsLowCut2On),
            isLowCut2On
        );
    }

    /// <summary>
    /// Connection flags are only read here; each returns the engine's bool for one jack from the
    /// Connection parameter group.
    /// </summary>
    private bool GetIsXLR1ConnectedForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Connection.IsXLR1Connected)
        );
    }

    private bool GetIsXLR2ConnectedForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Connection.IsXLR2Connected)
        );
    }

    private bool GetIsLineInConnectedForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Connection.IsLineInConnected
            )
        );
    }

    /// <summary>
    /// USB input connection state, read as a plain bool with no input selector.
    /// </summary>
    private bool GetIsUSBInConnectedForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Connection.IsUSBInConnected)
        );
    }

    /// <summary>
    /// Headphone 1 connection state; headphone 2 has a separate key in the next method.
    /// </summary>
    private bool GetIsHeadphone1ConnectedForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Connection.IsHeadphone1Connected
            )
        );
    }

    private bool GetIsHeadphone2ConnectedForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Connection.IsHeadphone2Connected
            )
        );
    }

    private bool GetIsLineOutConnectedForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Connection.IsLineOutConnected
            )
        );
    }

    /// <summary>
    /// Phantom power on or off is a per-input bool. The XLR phantom mute states below are ints read
    /// from fixed XLR1 and XLR2 keys with no inputId.
    /// </summary>
    private bool GetPhantomPowerForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        AudioInputId inputId
    )
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.IsPhantomPowerOn,
                inputId
            )
        );
    }

    /// <summary>
    /// Returns the raw int mute state for XLR1 phantom power; the value is not mapped or
    /// range-checked here.
    /// </summary>
    private int GetXLR1PhantomPowerMutedForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Input.XLR1PhantomMuteState)
        );
    }

    /// <summary>
    /// Same as the XLR1 read but from the XLR2 key; the int is returned unchanged.
    /// </summary>
    private int GetXLR2PhantomPowerMutedForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Input.XLR2PhantomMuteState)
        );
    }

    /// <summary>
    /// Writes the per-input phantom power flag unchanged under the same parameter and inputId key
    /// as GetPhantomPowerForHandle.
    /// </summary>
    private void SetPhantomPowerForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool phantomPower,
        AudioInputId inputId
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.IsPhantomPowerOn,
                inputId
            ),
            phantomPower
        );
    }

    /// <summary>
    /// Unlike the other accessors, the caller picks the bool parameter. This method reads whatever
    /// bool setting that parameter names, combined with deviceType and inputId into the key.
    /// </summary>
    private bool GetMicDetectionDisabledForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        DeviceSettingParameter<bool> parameter,
        AudioInputId inputId
    )
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, parameter, inputId)
        );
    }

    /// <summary>
    /// Writes the caller-chosen bool parameter; to read it back, pass the same parameter and
    /// inputId to GetMicDetectionDisabledForHandle.
    /// </summary>
    private void SetMicDetectionDisabledForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        DeviceSettingParameter<bool> parameter,
        bool value,
        AudioInputId inputId
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, parameter, inputId),
            value
        );
    }

    /// <summary>
    /// Device-wide low impedance flag, separate from the per-headphone keys in the next two pairs
    /// of accessors; writing one key leaves the others as they were at this level.
    /// </summary>
    private bool GetIsLowImpedanceForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Output.IsLowImpedanceOn)
        );
    }

    private void SetIsLowImpedanceForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool isLowImpedance
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Output.IsLowImpedanceOn),
            isLowImpedance
        );
    }

    /// <summary>
    /// Headphone 1 low impedance flag, read from its own key.
    /// </summary>
    private bool GetIsLowImpedanceOnHeadphone1ForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone1
            )
        );
    }

    private void SetIsLowImpedanceOnHeadphone1ForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool isLowImpedanceHP1
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone1
            ),
            isLowImpedanceHP1
        );
    }

    /// <summary>
    /// Headphone 2 low impedance flag, independent of the headphone 1 and device-wide keys.
    /// </summary>
    private bool GetIsLowImpedanceOnHeadphone2ForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone2
            )
        );
    }

    private void SetIsLowImpedanceOnHeadphone2ForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool isLowImpedanceHP2
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Output.IsLowImpedanceOnHeadphone2
            ),
            isLowImpedanceHP2
        );
    }

    /// <summary>
    /// Per-input gain lock; USB out has its own gain lock key read through
    /// GetOutputGainLockUSBOutForHandle, so the two are independent here.
    /// </summary>
    private bool GetGainLockForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        AudioInputId inputId
    )
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.IsGainLockOn,
                inputId
            )
        );
    }

    /// <summary>
    /// Writes the per-input gain lock flag under the key GetGainLockForHandle reads.
    /// </summary>
    private void SetGainLockForHandle(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        bool GainLock,
        AudioInputId inputId
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Input.IsGainLockOn,
                inputId
            ),
            GainLock
        );
    }

    /// <summary>
    /// The dial function selection is stored as an int and returned unchanged. It still needs both
    /// the handle and the device type to build the key.
    /// </summary>
    private int GetDialFunctionSelect(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.DialFunctionSelect)
        );
    }

    /// <summary>
    /// Writes the dial function int as given, with no range check.
    /// </summary>
    private void SetDialFunctionSelect(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        int functionSelect
    )
    {
        _audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.Device.DialFunctionSelect),
            functionSelect
        );
    }

    /// <summary>
    /// White LED brightness as a raw int from the engine.
    /// </summary>
    private int GetLedBrightnessWhite(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.LED.LedBrightnessWhite)
        );
    }

    private void SetLedBrightnessWhite(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        int ledBrightnessWhite
    )
    {
        _audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.LED.LedBrightnessWhite),
            ledBrightnessWhite
        );
    }

    /// <summary>
    /// Red LED brightness, a separate int key from the white brightness.
    /// </summary>
    private int GetLedBrightnessRed(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.LED.LedBrightnessRed)
        );
    }

    private void SetLedBrightnessRed(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        int ledBrightnessRed
    )
    {
        _audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.LED.LedBrightnessRed),
            ledBrightnessRed
        );
    }

    /// <summary>
    /// Exposes the bool LED direction as an int: true gives 1 and false gives 0.
    /// </summary>
    private int GetLedDirection(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.LED.LedDirection)
        ) != false ? 1 : 0;
    }

    /// <summary>
    /// Only 1 stores true; 0 and every other value store false. Example: writing 2 stores false,
    /// which GetLedDirection then reads back as 0.
    /// </summary>
    private void SetLedDirection(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType deviceType,
        int ledDirection
    )
    {
        _audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, DeviceSettingParameters.LED.LedDirection),
            ledDirection == 1
        );
    }

    /// <summary>
    /// Reads only the mic LED red channel and returns it as the general red value, because
    /// SetLedGeneralColorR writes the same value to the mic, mix and headphone keys.
    /// </summary>
    private int GetLedGeneralColorR(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType)
    {
        return _audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMicColorR)
        );
    }

    /// <summary>
    /// Writes one red value to three keys in turn: mic, mix and headphone. The getter reads only
    /// the mic key, so it matches all three only while they were last set together through this
    /// method.
    /// </summary>
    private void SetLedGeneralColorR(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType waveDeviceType,
        int ledGeneralColorR
    )
    {
        _audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMicColorR),
            ledGeneralColorR
        );
        // The mix LED red channel gets the same value as the mic key.
        _audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMixColorR),
            ledGeneralColorR
        );
        // The writes are separate calls, so if an earlier write throws, this headphone key is not
        // updated.
        _audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedHPColorR),
            ledGeneralColorR
        );
    }

    /// <summary>
    /// Reads only the mic LED green channel as the general green value, matching how
    /// SetLedGeneralColorG fans the value out.
    /// </summary>
    private int GetLedGeneralColorG(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType)
    {
        return _audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMicColorG)
        );
    }

    /// <summary>
    /// Writes one green value to the mic, mix and headphone keys in that order, exactly as
    /// SetLedGeneralColorR does for red.
    /// </summary>
    private void SetLedGeneralColorG(
        EWLW_DEVICE_HANDLE deviceHandle,
        WaveDeviceType waveDeviceType,
        int ledGeneralColorG
    )
    {
        _audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMicColorG),
            ledGeneralColorG
        );
        _audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMixColorG),
            ledGeneralColorG
        );
        _audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedHPColorG),
            ledGeneralColorG
        );
    }

    /// <summary>
    /// Reads only the mic LED blue channel as the general blue value, in the same way as the red
    /// and green getters.
    /// </summary>
    private int GetLedGeneralColorB(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType waveDeviceType)
    {
        return _audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(waveDeviceType, DeviceSettingParameters.LED.LedMicColorB)
        );
    }
}
