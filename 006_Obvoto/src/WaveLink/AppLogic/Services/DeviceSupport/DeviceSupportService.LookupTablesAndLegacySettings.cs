/*
 * Maps Wave device types and parameters to gain and volume lookup tables, and snaps normalized
 * control values to the nearest table entry. It also restores persisted device settings. The
 * restore either applies fixed defaults or replays values parsed from stored JSON, then schedules
 * a delayed per-input check that rewrites any value the device changed shortly after the restore.
 * Pending checks are tracked per input id in _legacySettingsReassertCancellations, so a newer
 * restore cancels an older one. The private getters and setters at the end resolve a per-device
 * key through DeviceSettingKeys and read or write it on the audio engine handle.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Datatypes;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.Utility;
using Obvoto.WaveLink.AppLogic.Services.Configuration;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.AppLogic.Utility;
using Microsoft.Extensions.Logging;
using static Obvoto.WaveLink.AppLogic.Models.DeviceSettings.DeviceSettingParameters;

namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

internal partial class DeviceSupportService
    : IDeviceSupportService, IConfigurationChangeSource, IDisposable
{
    #region public API

    /// <inheritdoc />
    public IReadOnlyList<(double DB, double Gain)> GetMicGainDBLookupTable(
            WaveDeviceType device,
            AudioInputId? inputId = null)
    {
        // Fixed-range devices are handled with generated linear tables. Older devices fall through
        // to the engine-supplied tables below. Each generated table has one entry per dB, because
        // the step count is always the range plus one.
        if (device == WaveDeviceType.WaveXLRMk2 || device == WaveDeviceType.WaveXLRMk2Dock)
        {
            return GenerateLinearGainLookupTable(0, 80, 81);
        }

        if (device == WaveDeviceType.Wave3MK2)
        {
            return GenerateLinearGainLookupTable(0, 40, 41);
        }

        if (device == WaveDeviceType.ElmetecVoxara)
        {
            return GenerateLinearGainLookupTable(0, 40, 41);
        }

        if (device == WaveDeviceType.WaveGo)
        {
            return GenerateLinearGainLookupTable(0, 5, 6);
        }
        else if (device == WaveDeviceType.WaveXLRPro)
        {
            // don't max the GetXLRProSubTypeFromInputId from the device handle, since for a specific input only the handle to the parent is passed in
            var xlrProType = (XLRProSubType)(inputId is not null ? (int)WaveDeviceDefinitions.GetXLRProSubTypeFromInputId(inputId) : 1);

            if (xlrProType == XLRProSubType.USBAux)
            {
                // usb aux is an odd man out, it has a negative dB gain, so we need to handle it differently
                return GenerateLinearGainLookupTable(-60, 0, 61);
            }

            // LineIn yields 21 entries covering 0 to 20 dB, and every other subtype here yields 81
            // entries covering 0 to 80 dB.
            int maxGain = xlrProType == XLRProSubType.LineIn ? 20 : 80;
            return GenerateLinearGainLookupTable(0, maxGain, maxGain + 1);
        }

        // Only these five device types have engine tables. Any other type that reaches this switch
        // throws NotImplementedException.
        var tableTypeToLoad = device switch
        {
            WaveDeviceType.Wave1 => WaveLookupTable.Wave1_3MicGain,
            WaveDeviceType.Wave3 => WaveLookupTable.Wave1_3MicGain,
            WaveDeviceType.WaveXLR => WaveLookupTable.WaveXLRMicGain,
            WaveDeviceType.WaveXLRDock => WaveLookupTable.WaveXLRMicGain,
            WaveDeviceType.WaveNeo => WaveLookupTable.WaveNeoMicGain,
            _ => throw new NotImplementedException()
        };

        // The engine table is disposed when the method returns, so its pairs are copied into a new
        // list before that happens. A null table yields an empty list, which
        // QuantizeValueForParameter treats as "no quantization".
        using var lut = _audioEngine.GetLookupTable(tableTypeToLoad);
        if (lut is null)
        {
            return [];
        }

        var retVal = new List<(double DB, double Gain)>();
        retVal.AddRange(lut.Select(pair => (pair.first, pair.second)));
        return retVal;
    }

    /// <inheritdoc />
    public float QuantizeValueForParameter(WaveDeviceType deviceType, DeviceSettingParameter parameter, float normalizedValue, AudioInputId? inputId = null)
    {
        // An empty table comes back for parameters that are neither input gain nor one of the
        // volume parameters listed in IsLookupTableVolumeParameter, and also when the engine has
        // no table. In both cases the value passes through unchanged.
        var lookupTable = GetLookupTableForParameter(deviceType, parameter, inputId);

        if (lookupTable.Count == 0)
        {
            return normalizedValue;
        }

        return LookupTableQuantizer.QuantizeToNearest(lookupTable, normalizedValue);
    }

    /// <summary>
    /// Routes input gain to the mic gain table (with inputId, which the XLR Pro needs to pick its
    /// subtype) and the listed volume parameters to the headphone table. Everything else gets an
    /// empty list.
    /// </summary>
    private IReadOnlyList<(double DB, double Gain)> GetLookupTableForParameter(WaveDeviceType deviceType, DeviceSettingParameter parameter, AudioInputId? inputId)
    {
        if (parameter == DeviceSettingParameters.Input.Gain)
        {
            return GetMicGainDBLookupTable(deviceType, inputId);
        }

        if (IsLookupTableVolumeParameter(parameter))
        {
            return GetHeadphoneDBLookupTable(deviceType);
        }

        return [];
    }

    /// <summary>
    /// Lists the volume parameters that quantize against the headphone table, including direct
    /// monitor volume even though it is an input parameter.
    /// </summary>
    private static bool IsLookupTableVolumeParameter(DeviceSettingParameter parameter)
    {
        return parameter == DeviceSettingParameters.Output.OutputVolume
               || parameter == DeviceSettingParameters.Output.OutputVolumeHeadphone1
               || parameter == DeviceSettingParameters.Output.OutputVolumeHeadphone2
               || parameter == DeviceSettingParameters.Output.OutputVolumeLineOut
               || parameter == DeviceSettingParameters.Output.OutputVolumeUSBOut
               || parameter == DeviceSettingParameters.Input.DirectMonitorVolume;
    }

    /// <summary>
    /// The first tuple element holds the normalized position from 0 to 1, and the second holds the
    /// dB value. Example: (0, 80, 81) at i = 40 gives 40/80 = 0.5 and 0 + 0.5 * 80 = 40, so the
    /// entry is (0.5, 40). With (-60, 0, 61) at i = 30, the entry is (0.5, -30). steps must be at
    /// least two, or the division by steps - 1 breaks.
    /// </summary>
    private static IReadOnlyList<(double DB, double Gain)> GenerateLinearGainLookupTable(double minGain, double maxGain, int steps)
    {
        List<(double DB, double Gain)> lookupTable = new List<(double DB, double Gain)>(steps);
        for (int i = 0; i < steps; i++)
        {
            double normalizedValue = (double)i / (steps - 1);
            double dbValue = minGain + normalizedValue * (maxGain - minGain);
            lookupTable.Add((normalizedValue, dbValue));
        }
        return lookupTable;
    }

    private void SetLegacyDeviceSettingsFromDefaultSettings(IWaveHardwareAudioInputModel waveDevice)
    {
        // A fresh settings object for the device type supplies the supported parameters. Only the
        // five gain-lock, clip-guard and low-cut switches it contains are reset to their default
        // values; all other parameters keep their current device state.
        foreach (DeviceSettingParameter parameter in waveDevice.WaveDeviceType.CreateDeviceSettings().SupportedParameters)
        {
            switch (parameter.Name)
            {
                case "IsGainLockOn":
                case "IsClipGuardOn":
                case "IsLowCutOn":
                case "IsLowCut1On":
                case "IsLowCut2On":
                    SetDeviceSettingsParameterByInputId(waveDevice.InputId, parameter, DeviceSettingParameters.DefaultParameterValues[parameter]);
                    break;
            }
        }
    }

    /// <summary>
    /// Replays stored parameters onto the input and returns what was written, in the shape
    /// ScheduleLegacySettingsReassert expects. Only JsonElement values are considered. A known key
    /// whose value has the wrong JSON shape is skipped without error, and unknown keys are ignored.
    /// </summary>
    private Dictionary<DeviceSettingParameter, object> SetLegacyDeviceSettingsFromJson(AudioInputId inputId, DeviceParameterSettings deviceSettingsJson)
    {
        Dictionary<DeviceSettingParameter, object> writtenParameters = new();

        foreach (KeyValuePair<string, object> pair in deviceSettingsJson.Parameter)
        {
            if (pair.Value is not JsonElement value)
            {
                continue;
            }

            if (pair.Key == Input.Gain.Name && value.TryGetSingle(out float gain))
            {
                WriteLegacyParameter(inputId, Input.Gain, gain, writtenParameters);
            }
            else if (pair.Key == Input.IsMuteOn.Name && value.IsBool())
            {
                WriteLegacyParameter(inputId, Input.IsMuteOn, value.GetBoolean(), writtenParameters);
            }
            else if (pair.Key == Output.OutputVolume.Name && value.TryGetSingle(out float outputVolume))
            {
                WriteLegacyParameter(inputId, Output.OutputVolume, outputVolume, writtenParameters);
            }
            else if (pair.Key == Output.IsOutputMuteOn.Name && value.IsBool())
            {
                WriteLegacyParameter(inputId, Output.IsOutputMuteOn, value.GetBoolean(), writtenParameters);
            }
            else if (pair.Key == Device.MixerMode.Name && value.IsBool())
            {
                WriteLegacyParameter(inputId, Device.MixerMode, value.GetBoolean(), writtenParameters);
            }
            else if (pair.Key == Input.DirectMonitorVolume.Name && value.TryGetSingle(out float monitorVolume))
            {
                WriteLegacyParameter(inputId, Input.DirectMonitorVolume, monitorVolume, writtenParameters);
            }
            else if (pair.Key == Input.IsClipGuardOn.Name && value.ValueKind == JsonValueKind.Number && value.TryGetInt32(out int clipGuardState))
            {
                WriteLegacyParameter(inputId, Input.IsClipGuardOn, clipGuardState, writtenParameters);
            }
            else if (pair.Key == Input.IsLowCutOn.Name && value.IsBool())
            {
                WriteLegacyParameter(inputId, Input.IsLowCutOn, value.GetBoolean(), writtenParameters);
            }
            else if (pair.Key == Input.IsLowCut1On.Name && value.IsBool())
            {
                WriteLegacyParameter(inputId, Input.IsLowCut1On, value.GetBoolean(), writtenParameters);
            }
            else if (pair.Key == Input.IsLowCut2On.Name && value.IsBool())
            {
                WriteLegacyParameter(inputId, Input.IsLowCut2On, value.GetBoolean(), writtenParameters);
            }
            else if (pair.Key == Input.IsPhantomPowerOn.Name && value.IsBool())
            {
                WriteLegacyParameter(inputId, Input.IsPhantomPowerOn, value.GetBoolean(), writtenParameters);
            }
            else if (pair.Key == Input.IsGainLockOn.Name && value.IsBool())
            {
                WriteLegacyParameter(inputId, Input.IsGainLockOn, value.GetBoolean(), writtenParameters);
            }
            else if (pair.Key == Device.DialFunctionSelect.Name && value.TryGetInt32(out int dialFunction))
            {
                WriteLegacyParameter(inputId, Device.DialFunctionSelect, dialFunction, writtenParameters);
            }
            else if (pair.Key == Output.IsLowImpedanceOn.Name && value.IsBool())
            {
                WriteLegacyParameter(inputId, Output.IsLowImpedanceOn, value.GetBoolean(), writtenParameters);
            }
            else if (pair.Key == LED.LedBrightnessWhite.Name && value.TryGetInt32(out int whiteBrightness))
            {
                WriteLegacyParameter(inputId, LED.LedBrightnessWhite, whiteBrightness, writtenParameters);
            }
            else if (pair.Key == LED.LedBrightnessRed.Name && value.TryGetInt32(out int redBrightness))
            {
                WriteLegacyParameter(inputId, LED.LedBrightnessRed, redBrightness, writtenParameters);
            }
        }

        return writtenParameters;
    }

    /// <summary>
    /// Writing to the device and recording into writtenParameters happen together, so the returned
    /// dictionary holds exactly the values sent. A repeated parameter keeps the last value.
    /// </summary>
    private void WriteLegacyParameter(AudioInputId inputId, DeviceSettingParameter parameter, object value, Dictionary<DeviceSettingParameter, object> writtenParameters)
    {
        SetDeviceSettingsParameterByInputId(inputId, parameter, value);
        writtenParameters[parameter] = value;
    }

    private void ScheduleLegacySettingsReassert(AudioInputId inputId, Dictionary<DeviceSettingParameter, object> expectedValues)
    {
        // Nothing was restored, so nothing is checked, and any earlier pending check for this
        // input is left running.
        if (expectedValues.Count == 0)
        {
            return;
        }

        // Each scheduled check owns its token source. The check disposes it in its own finally
        // block, and the dictionary only tracks it while it is the newest one for the input.
        CancellationTokenSource newCts = new CancellationTokenSource();

        // The next restore lands within the reassert window, so the previous reassert
        // should not later overwrite the new values with the old ones.
        if (_legacySettingsReassertCancellations.TryGetValue(inputId.Id, out var previousCts))
        {
            CancelIgnoringDisposed(previousCts);
        }

        // The new source is stored before the check starts. That way the check's finally block can
        // find it and remove only its own entry.
        _legacySettingsReassertCancellations[inputId.Id] = newCts;

        // The task is discarded on purpose. ReassertLegacySettingsAsync catches its own
        // exceptions, so none go unobserved.
        _ = ReassertLegacySettingsAsync(inputId, expectedValues, newCts);
    }

    /// <summary>
    /// A previous source may already have been disposed by its finished check, and Cancel on a
    /// disposed CancellationTokenSource throws ObjectDisposedException. That case means there is
    /// nothing left to cancel.
    /// </summary>
    private static void CancelIgnoringDisposed(CancellationTokenSource cts)
    {
        try
        {
            cts.Cancel();
        }
        catch (ObjectDisposedException) { }
    }

    private async Task ReassertLegacySettingsAsync(AudioInputId inputId, Dictionary<DeviceSettingParameter, object> expectedValues, CancellationTokenSource cts)
    {
        try
        {
            // The delay runs on _timeProvider and is cancellable. Cancellation during the wait
            // throws OperationCanceledException, which the catch below absorbs silently.
            await Task.Delay(TimeSpan.FromMilliseconds(GainReassertDelayMs), _timeProvider!, cts.Token).ConfigureAwait(false);

            // This rechecks after the delay because disposal or a newer schedule can happen while
            // the wait completes.
            if (_disposed || cts.Token.IsCancellationRequested)
            {
                return;
            }

            // The device may have been removed during the delay
            if (_audioEngine.GetDeviceHandleByInputId(inputId.Id) is null)
            {
                return;
            }

            // Each parameter is compared against the device's current value. A null reading is
            // skipped rather than treated as drift, and cancellation is checked between parameters
            // so a newer restore stops this loop midway.
            foreach (var (parameter, expectedValue) in expectedValues)
            {
                if (cts.Token.IsCancellationRequested)
                {
                    return;
                }

                object? actualValue = GetDeviceSettingsParameterByInputId(inputId, parameter);
                if (actualValue is not null && !ValuesAreEqual(actualValue, expectedValue))
                {
                    _logger.LogWarning(
                        "Parameter {ParameterName} for input {InputId} drifted from restored value {ExpectedValue} to {ActualValue} shortly after reconnect; reasserting the persisted value.",
                        parameter.Name,
                        inputId.Id,
                        expectedValue,
                        actualValue);

                    // Only drifted values are rewritten, each with a warning, so a device that
                    // kept the restored value gets no extra writes.
                    SetDeviceSettingsParameterByInputId(inputId, parameter, expectedValue);
                }
            }
        }
        catch (OperationCanceledException) { }
        catch (Exception ex)
        {
            // Failures are logged at debug level only and never propagate, since no caller awaits
            // this task.
            _logger.LogDebug(ex, "Legacy settings reassert for input {InputId} failed.", inputId.Id);
        }
        finally
        {
            // The entry is removed only if it still holds this source. If a newer schedule already
            // replaced it, that newer entry must stay so a later restore can still cancel it.
            if (_legacySettingsReassertCancellations.TryGetValue(inputId.Id, out var storedCts) && ReferenceEquals(storedCts, cts))
            {
                _legacySettingsReassertCancellations.TryRemove(inputId.Id, out _);
            }

            cts.Dispose();
        }
    }

    /// <summary>
    /// Floats compare with a 0.001 tolerance, so 0.5f and 0.5004f count as equal and trigger no
    /// rewrite. Every other combination uses object.Equals, so boxed values of different types,
    /// such as int 1 and float 1f, never match.
    /// </summary>
    private static bool ValuesAreEqual(object actualValue, object expectedValue)
    {
        if (actualValue is float actualFloat && expectedValue is float expectedFloat)
        {
            return MathF.Abs(actualFloat - expectedFloat) < 0.001f;
        }

        return actualValue.Equals(expectedValue);
    }

    /// <summary>
    /// Turns the sample recorder off and points the USB outputs and the hardware outputs at fixed
    /// engine sources, overwriting whatever routing the input had.
    /// </summary>
    private void SetMK2DefaultSettings(IWaveHardwareAudioInputModel waveDevice)
    {
        SetDeviceSettingsParameterByInputId(waveDevice.InputId, Device.IsSampleRecorderOn, false);
        SetDeviceSettingsParameterByInputId(waveDevice.InputId, Device.USBOutputsSourceSelect, (int)EWLW_SW_DEVICE_NAME.EWLW_SW_DEVICE_USB);
        SetDeviceSettingsParameterByInputId(waveDevice.InputId, Device.HWOutputsSourceSelect, (int)EWLW_SW_DEVICE_NAME.EWLW_SW_DEVICE_G2);
    }

    public void ResetMk2SoundCheckRouting()
    {
        // Applies the MK2 defaults to every registered device whose type reports IsMK2Device.
        // Other devices are left untouched.
        foreach (var mk2Wave in _registry.Devices.Where(d => d.WaveDeviceType.IsMK2Device()))
        {
            SetMK2DefaultSettings(mk2Wave);
        }
    }

    #endregion

    #region private devices state setters and getters

    /// <summary>
    /// Each accessor below builds the engine key from the device type and parameter through
    /// DeviceSettingKeys, then reads or writes it on the given handle. Keys for input-level
    /// parameters also take the inputId.
    /// </summary>
    private bool GetMuteForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId inputId)
    {
        var keyForMute = DeviceSettingKeys.GetKeyForParameter(deviceType, Input.IsMuteOn, inputId);
        return _audioEngine.GetBoolValueForKey(deviceHandle, keyForMute);
    }

    private void SetMuteForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, bool mute, AudioInputId inputId)
    {
        var keyForMute = DeviceSettingKeys.GetKeyForParameter(deviceType, Input.IsMuteOn, inputId);
        _audioEngine.SetBoolValueForKey(deviceHandle, keyForMute, mute);
    }

    /// <summary>
    /// Float gain and volume accessors pass true as the final engine argument on both read and
    /// write.
    /// </summary>
    private float GetGainForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId inputId)
    {
        return _audioEngine.GetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Input.Gain, inputId), true);
    }

    private void SetGainForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, float gain, AudioInputId inputId)
    {
        _audioEngine.SetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Input.Gain, inputId), gain, true);
    }

    private float GetInputVolumeForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId inputId)
    {
        return _audioEngine.GetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Input.InputVolume, inputId), true);
    }

    private void SetInputVolumeForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, float volume, AudioInputId inputId)
    {
        _audioEngine.SetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Input.InputVolume, inputId), volume, true);
    }

    /// <summary>
    /// The output volume read builds its key without an inputId, while SetOutputVolumeForHandle
    /// passes one.
    /// </summary>
    private float GetOutputVolumeForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Output.OutputVolume), true);
    }

    private void SetOutputVolumeForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, float inOutputVolume, AudioInputId inputId)
    {
        _audioEngine.SetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Output.OutputVolume, inputId), inOutputVolume, true);
    }

    private float GetOutputVolumeHeadphone1ForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Output.OutputVolumeHeadphone1), true);
    }

    private void SetOutputVolumeHeadphone1ForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, float inVolumeHP1)
    {
        _audioEngine.SetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Output.OutputVolumeHeadphone1), inVolumeHP1, true);
    }

    private float GetOutputVolumeHeadphone2ForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Output.OutputVolumeHeadphone2), true);
    }

    private void SetOutputVolumeHeadphone2ForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, float inVolumeHP2)
    {
        _audioEngine.SetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Output.OutputVolumeHeadphone2), inVolumeHP2, true);
    }

    private float GetOutputVolumeLineOutForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        return _audioEngine.GetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Output.OutputVolumeLineOut), true);
    }

    private void SetOutputVolumeLineOutForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, float inVolumeLineOut)
    {
        _audioEngine.SetFloatValueForKey(deviceHandle, DeviceSettingKeys.GetKeyForParameter(deviceType, Output.OutputVolumeLineOut), inVolumeLineOut, true);
    }

    /// <summary>
    /// Output mute reads and writes use a key built only from the device type, so no inputId is
    /// involved.
    /// </summary>
    private bool GetOutputMuteForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        var keyForParameter = DeviceSettingKeys.GetKeyForParameter(deviceType, Output.IsOutputMuteOn);
        return _audioEngine.GetBoolValueForKey(deviceHandle, keyForParameter);
    }

    private void SetOutputMuteForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, bool inMute)
    {
        _audioEngine.SetBoolValueForKey(deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(deviceType, Output.IsOutputMuteOn),
            inMute);
    }

    /// <summary>
    /// Headphone 1 mute is read from its own key, separate from the main output mute. Only a getter
    /// is present here.
    /// </summary>
    private bool GetOutputMuteHeadphone1ForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType)
    {
        var keyForParameter = DeviceSettingKeys.GetKeyForParameter(deviceType, Output.IsOutputMuteOnHeadphone1);
        return _audioEngine.GetBoolValueForKey(deviceHandle, keyForParameter);
    }

    #endregion
}
