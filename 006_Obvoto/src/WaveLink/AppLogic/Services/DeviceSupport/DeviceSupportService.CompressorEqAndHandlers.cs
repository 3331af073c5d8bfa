/*
 * Reads and writes expander, compressor and four-band equalizer settings of a device input through
 * `_audioEngine`, and defines the parameter handlers that serve settings for HID devices,
 * disconnected inputs and presentation fake inputs. Each accessor builds its key with
 * `DeviceSettingKeys.GetKeyForParameter` from the device type, a parameter constant and the input
 * id, then calls the engine's typed get or set for bool, int or float. Band accessors map a
 * 1-based band index to that band's own parameter constant and throw for any index outside 1 to 4
 * before the engine is reached. The handlers implement `IDeviceParameterHandler` in three ways:
 * forwarding to an HID service by container id, using a cached settings model that logs and
 * swallows failures, or reading the model of a fake input. The only static state is a randomly
 * seeded auto-gain event id and a fixed list of DSP meter parameters.
 */
namespace Obvoto.WaveLink.AppLogic.Services.DeviceSupport;

using Configuration;
using Datatypes;
using Models;
using Models.DeviceSettings;
using Hid;
using Microsoft.Extensions.Logging;
using Mocks;
using System.Runtime.InteropServices;

internal partial class DeviceSupportService : IDeviceSupportService, IConfigurationChangeSource, IDisposable
{
    /// <summary>
    /// Writes the expander's maximum reduction in dB as an int. The key depends on both device type
    /// and input id, so the same parameter constant can resolve to a different key for each device
    /// model and each input on one handle.
    /// </summary>
    private void SetExpanderMaxReductionForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int expMaxReductionDb, AudioInputId audioInputId)
        => this._audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Expander.Exp_MaxReductionDb,
                audioInputId),
            expMaxReductionDb);

    /// <summary>
    /// Reads the compressor on/off flag as a bool from the engine, using the key for this device
    /// type and input.
    /// </summary>
    private bool GetCompressorEnabledForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
        => this._audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_Enabled,
                audioInputId));

    /// <summary>
    /// Turns the compressor on or off for one input. Only the enabled flag is written; threshold,
    /// ratio and the time settings keep whatever values the engine already holds.
    /// </summary>
    private void SetCompressorEnabledForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, bool compEnabled, AudioInputId audioInputId)
        => this._audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_Enabled,
                audioInputId),
            compEnabled);

    /// <summary>
    /// Reads the compressor threshold in dB as an int; there is no conversion between the engine
    /// value and the returned value.
    /// </summary>
    private int GetCompressorThresholdForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
        => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_ThresholdDb,
                audioInputId));

    /// <summary>
    /// Writes the compressor threshold in dB as an int. No range check is done here, so any limits
    /// are left to the engine.
    /// </summary>
    private void SetCompressorThresholdForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int compThresholdDb, AudioInputId audioInputId)
        => this._audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_ThresholdDb,
                audioInputId),
            compThresholdDb);

    /// <summary>
    /// Reads the compressor ratio as an int, so ratios are whole numbers at this level.
    /// </summary>
    private int GetCompressorRatioForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
        => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_Ratio,
                audioInputId));

    /// <summary>
    /// Writes the compressor ratio as an int, passed to the engine unchanged.
    /// </summary>
    private void SetCompressorRatioForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int compRatio, AudioInputId audioInputId)
        => this._audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_Ratio,
                audioInputId),
            compRatio);

    /// <summary>
    /// Reads the compressor attack time in milliseconds as an int.
    /// </summary>
    private int GetCompressorAttackForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
        => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_AttackMs,
                audioInputId));

    /// <summary>
    /// Writes the compressor attack time in milliseconds, unchanged and unchecked.
    /// </summary>
    private void SetCompressorAttackForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int compAttackMs, AudioInputId audioInputId)
        => this._audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_AttackMs,
                audioInputId),
            compAttackMs);

    /// <summary>
    /// Reads the compressor release time in milliseconds as an int.
    /// </summary>
    private int GetCompressorReleaseForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
        => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_ReleaseMs,
                audioInputId));

    /// <summary>
    /// Writes the compressor release time in milliseconds, unchanged and unchecked.
    /// </summary>
    private void SetCompressorReleaseForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int compReleaseMs, AudioInputId audioInputId)
        => this._audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_ReleaseMs,
                audioInputId),
            compReleaseMs);

    /// <summary>
    /// Reads the compressor makeup gain in dB as an int. Unlike the EQ band gain, which is a float,
    /// this gain has whole-dB steps here.
    /// </summary>
    private int GetCompressorMakeupGainForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
        => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_MakeupGainDb,
                audioInputId));

    /// <summary>
    /// Writes the compressor makeup gain in whole dB through the int setter.
    /// </summary>
    private void SetCompressorMakeupGainForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int compMakeUpGainDb, AudioInputId audioInputId)
        => this._audioEngine.SetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Compressor.Comp_MakeupGainDb,
                audioInputId),
            compMakeUpGainDb);

    /// <summary>
    /// Reads the equalizer's global enabled flag. This is separate from the per-band enabled flags
    /// read by `GetEqBandEnabledForHandle`.
    /// </summary>
    private bool GetEqEnabledForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId)
        => this._audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Eq_Enabled,
                audioInputId));

    /// <summary>
    /// Writes the equalizer's global enabled flag without changing any band settings.
    /// </summary>
    private void SetEqEnabledForHandle(EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, bool eqEnabled, AudioInputId audioInputId)
        => this._audioEngine.SetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Eq_Enabled,
                audioInputId),
            eqEnabled);

    /// <summary>
    /// Picks the band's type parameter with a switch expression. For example, bandIndex 3 resolves
    /// `Band3_Type` and reads it as an int. Index 0 or 5 reaches the discard arm and throws
    /// `ArgumentOutOfRangeException` before any key is built.
    /// </summary>
    private int GetEqBandTypeForHandle(int bandIndex, EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId) => bandIndex switch
    {
        1 => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band1_Type,
                audioInputId)),
        2 => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band2_Type,
                audioInputId)),
        3 => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band3_Type,
                audioInputId)),
        4 => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band4_Type,
                audioInputId)),
        _ => throw new ArgumentOutOfRangeException(nameof(bandIndex), "Band index must be between 1 and 4.")
    };

    /// <summary>
    /// Writes a band's type as an int. The same 1 to 4 mapping is used as in
    /// `GetEqBandTypeForHandle`, so a value written for band n is read back from the same key.
    /// </summary>
    private void SetEqBandTypeForHandle(int bandIndex, EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int bandType, AudioInputId audioInputId)
    {
        switch (bandIndex)
        {
            case 1:
                // Band 1 resolves to `Band1_Type`. The other cases differ only in the band
                // constant, so adding a band means adding a case here and an arm in the getter.
                this._audioEngine.SetIntValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band1_Type,
                        audioInputId),
                    bandType);
                // C# does not allow one case to fall through into the next, so each case ends with
                // break after its single write.
                break;
            case 2:
                this._audioEngine.SetIntValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band2_Type,
                        audioInputId),
                    bandType);
                break;
            case 3:
                this._audioEngine.SetIntValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band3_Type,
                        audioInputId),
                    bandType);
                break;
            case 4:
                this._audioEngine.SetIntValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band4_Type,
                        audioInputId),
                    bandType);
                break;
            default:
                // Any index outside 1 to 4 throws without writing, so the engine is never touched
                // for a bad band.
                throw new ArgumentOutOfRangeException(nameof(bandIndex), "Band index must be between 1 and 4.");
        }
    }

    /// <summary>
    /// Reads a band's enabled flag as a bool. For example, bandIndex 2 reads `Band2_IsEnabled`. The
    /// band flag is separate from the global flag read by `GetEqEnabledForHandle`.
    /// </summary>
    private bool GetEqBandEnabledForHandle(int bandIndex, EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId) => bandIndex switch
    {
        1 => this._audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band1_IsEnabled,
                audioInputId)),
        2 => this._audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band2_IsEnabled,
                audioInputId)),
        3 => this._audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band3_IsEnabled,
                audioInputId)),
        4 => this._audioEngine.GetBoolValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band4_IsEnabled,
                audioInputId)),
        _ => throw new ArgumentOutOfRangeException(nameof(bandIndex), "Band index must be between 1 and 4.")
    };

    /// <summary>
    /// Switches one band on or off. The band's type, frequency, gain and Q stay as they are.
    /// </summary>
    private void SetEqBandEnabledForHandle(int bandIndex, EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, bool bandEnabled, AudioInputId audioInputId)
    {
        switch (bandIndex)
        {
            case 1:
                // Band 1 writes `Band1_IsEnabled`; cases 2 to 4 follow the same pattern with their
                // own constants.
                this._audioEngine.SetBoolValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band1_IsEnabled,
                        audioInputId),
                    bandEnabled);
                break;
            case 2:
                this._audioEngine.SetBoolValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band2_IsEnabled,
                        audioInputId),
                    bandEnabled);
                break;
            case 3:
                this._audioEngine.SetBoolValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band3_IsEnabled,
                        audioInputId),
                    bandEnabled);
                break;
            case 4:
                this._audioEngine.SetBoolValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band4_IsEnabled,
                        audioInputId),
                    bandEnabled);
                break;
            default:
                // An out-of-range index throws here, as in the other band setters, so callers must
                // pass a 1-based index.
                throw new ArgumentOutOfRangeException(nameof(bandIndex), "Band index must be between 1 and 4.");
        }
    }

    /// <summary>
    /// Reads a band's center or corner frequency in Hz as an int. For example, bandIndex 4 reads
    /// `Band4_FrequencyHz`.
    /// </summary>
    private int GetEqBandFrequencyForHandle(int bandIndex, EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId) => bandIndex switch
    {
        1 => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band1_FrequencyHz,
                audioInputId)),
        2 => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band2_FrequencyHz,
                audioInputId)),
        3 => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band3_FrequencyHz,
                audioInputId)),
        4 => this._audioEngine.GetIntValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band4_FrequencyHz,
                audioInputId)),
        _ => throw new ArgumentOutOfRangeException(nameof(bandIndex), "Band index must be between 1 and 4.")
    };

    /// <summary>
    /// Writes a band's frequency in whole Hz through the int setter, without range checks.
    /// </summary>
    private void SetEqBandFrequencyForHandle(int bandIndex, EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, int bandFreqHz, AudioInputId audioInputId)
    {
        switch (bandIndex)
        {
            case 1:
                // Band 1 writes `Band1_FrequencyHz`; cases 2 to 4 differ only in the band
                // constant.
                this._audioEngine.SetIntValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band1_FrequencyHz,
                        audioInputId),
                    bandFreqHz);
                break;
            case 2:
                this._audioEngine.SetIntValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band2_FrequencyHz,
                        audioInputId),
                    bandFreqHz);
                break;
            case 3:
                this._audioEngine.SetIntValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band3_FrequencyHz,
                        audioInputId),
                    bandFreqHz);
                break;
            case 4:
                this._audioEngine.SetIntValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band4_FrequencyHz,
                        audioInputId),
                    bandFreqHz);
                break;
            default:
                // An index outside 1 to 4 throws `ArgumentOutOfRangeException` and no frequency is
                // written.
                throw new ArgumentOutOfRangeException(nameof(bandIndex), "Band index must be between 1 and 4.");
        }
    }

    /// <summary>
    /// Gain is read as a float in dB, so without normalization (doNormalization: false), unlike the int and bool
    /// accessors, which take no normalization flag.
    /// </summary>
    private float GetEqBandGainForHandle(int bandIndex, EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId) => bandIndex switch
    {
        1 => this._audioEngine.GetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band1_GainDb,
                audioInputId),
            doNormalization: false),
        2 => this._audioEngine.GetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band2_GainDb,
                audioInputId),
            doNormalization: false),
        3 => this._audioEngine.GetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band3_GainDb,
                audioInputId),
            doNormalization: false),
        4 => this._audioEngine.GetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band4_GainDb,
                audioInputId),
            doNormalization: false),
        _ => throw new ArgumentOutOfRangeException(nameof(bandIndex), "Band index must be between 1 and 4.")
    };

    /// <summary>
    /// Gain is written as a float in dB without normalization (doNormalization: false); bands are 1-based and other
    /// indices throw.
    /// </summary>
    private void SetEqBandGainForHandle(int bandIndex, EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, float bandGainDb, AudioInputId audioInputId)
    {
        // Each case passes the float gain unchanged to the engine under that band's gain key.
        switch (bandIndex)
        {
            case 1:
                // `doNormalization: false` here matches the getter. Writing and reading with the
                // same flag keeps a stored value such as -3.5 dB readable back as -3.5.
                this._audioEngine.SetFloatValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band1_GainDb,
                        audioInputId),
                    bandGainDb,
                    doNormalization: false);
                break;
            case 2:
                this._audioEngine.SetFloatValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band2_GainDb,
                        audioInputId),
                    bandGainDb,
                    doNormalization: false);
                break;
            case 3:
                this._audioEngine.SetFloatValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band3_GainDb,
                        audioInputId),
                    bandGainDb,
                    doNormalization: false);
                break;
            case 4:
                this._audioEngine.SetFloatValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band4_GainDb,
                        audioInputId),
                    bandGainDb,
                    doNormalization: false);
                break;
            default:
                // As in the other band setters, a bad index throws before any write.
                throw new ArgumentOutOfRangeException(nameof(bandIndex), "Band index must be between 1 and 4.");
        }
    }

    /// <summary>
    /// The Q factor is a float, read without normalization (doNormalization: false); bands are 1-based.
    /// </summary>
    private float GetEqBandQForHandle(int bandIndex, EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, AudioInputId audioInputId) => bandIndex switch
    {
        1 => this._audioEngine.GetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band1_QFactor,
                audioInputId),
            doNormalization: false),
        2 => this._audioEngine.GetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band2_QFactor,
                audioInputId),
            doNormalization: false),
        3 => this._audioEngine.GetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band3_QFactor,
                audioInputId),
            doNormalization: false),
        4 => this._audioEngine.GetFloatValueForKey(
            deviceHandle,
            DeviceSettingKeys.GetKeyForParameter(
                deviceType,
                DeviceSettingParameters.Equalizer.Band4_QFactor,
                audioInputId),
            doNormalization: false),
        _ => throw new ArgumentOutOfRangeException(nameof(bandIndex), "Band index must be between 1 and 4.")
    };

    /// <summary>
    /// Bands are 1-based; the Q factor is written without normalization (doNormalization: false), and indices
    /// outside 1 to 4 throw.
    /// </summary>
    private void SetEqBandQForHandle(int bandIndex, EWLW_DEVICE_HANDLE deviceHandle, WaveDeviceType deviceType, float bandQ, AudioInputId audioInputId)
    {
        // Each case uses the same flag as `GetEqBandQForHandle`, so the value read back is on the
        // same scale as the value written.
        switch (bandIndex)
        {
            case 1:
                // Band 1 writes `Band1_QFactor`; cases 2 to 4 follow with their own constants.
                this._audioEngine.SetFloatValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band1_QFactor,
                        audioInputId),
                    bandQ,
                    doNormalization: false);
                break;
            case 2:
                this._audioEngine.SetFloatValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band2_QFactor,
                        audioInputId),
                    bandQ,
                    doNormalization: false);
                break;
            case 3:
                this._audioEngine.SetFloatValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band3_QFactor,
                        audioInputId),
                    bandQ,
                    doNormalization: false);
                break;
            case 4:
                this._audioEngine.SetFloatValueForKey(
                    deviceHandle,
                    DeviceSettingKeys.GetKeyForParameter(
                        deviceType,
                        DeviceSettingParameters.Equalizer.Band4_QFactor,
                        audioInputId),
                    bandQ,
                    doNormalization: false);
                break;
            default:
                // An index outside 1 to 4 throws and leaves every band's Q unchanged.
                throw new ArgumentOutOfRangeException(nameof(bandIndex), "Band index must be between 1 and 4.");
        }
    }

    /// <summary>
    /// Static, so one counter is shared by every instance in the process. It is seeded once with
    /// `Random.Shared.Next`, whose upper bound is exclusive, so the first value lies between 1 and
    /// `int.MaxValue - 2` and differs from run to run.
    /// </summary>
    private static int _nextAutoGainEventId = Random.Shared.Next(1, int.MaxValue - 1);

    /// <summary>
    /// Lists six meter-type parameters: attenuation, key level and output level, first for the
    /// expander and then for the compressor.
    /// </summary>
    private static readonly DeviceSettingParameter[] DspMeterParameters =
    [
        DeviceSettingParameters.Expander.Exp_AttenuationDb,
        DeviceSettingParameters.Expander.Exp_KeyLevelDb,
        DeviceSettingParameters.Expander.Exp_OutLevelDb,
        DeviceSettingParameters.Compressor.Comp_AttenuationDb,
        DeviceSettingParameters.Compressor.Comp_KeyLevelDb,
        DeviceSettingParameters.Compressor.Comp_OutLevelDb,
    ];

    /// <summary>
    /// Binds one HID container id so that callers pass only the parameter. Every call is forwarded
    /// to `IHidParameterService`, with no caching, no support check and no error handling here.
    /// </summary>
    private sealed class HidDeviceParameterHandler : IDeviceParameterHandler
    {
        private readonly IHidParameterService _service;
        private readonly string _containerId;

        /// <summary>
        /// Stores the service and container id once. All later get and set calls on this handler
        /// target that same container.
        /// </summary>
        internal HidDeviceParameterHandler(IHidParameterService service, string containerId)
        {
            _service = service;
            _containerId = containerId;
        }

        /// <summary>
        /// Returns whatever the service returns for this container, including null.
        /// </summary>
        public object? GetParameter(DeviceSettingParameter parameter)
            => _service.GetParameter(_containerId, parameter);

        /// <summary>
        /// Forwards the value as an untyped object, so the service must accept the runtime type
        /// that matches the parameter.
        /// </summary>
        public void SetParameter(DeviceSettingParameter parameter, object value)
            => _service.SetParameter(_containerId, parameter, value);
    }

    /// <summary>
    /// Serves parameters for a disconnected input from an `IDeviceSettingsModel`. Failures are
    /// logged with the input id and never thrown, so callers only ever see a value or null.
    /// </summary>
    private sealed class CachedWaveDeviceParameterHandler : IDeviceParameterHandler
    {
        private readonly IDeviceSettingsModel _deviceSettings;
        private readonly ILogger _logger;
        private readonly AudioInputId _inputId;

        /// <summary>
        /// Keeps the input id only for log messages; every lookup goes through the settings model.
        /// </summary>
        internal CachedWaveDeviceParameterHandler(IDeviceSettingsModel deviceSettings, ILogger logger, AudioInputId inputId)
        {
            _deviceSettings = deviceSettings;
            _logger = logger;
            _inputId = inputId;
        }

        public object? GetParameter(DeviceSettingParameter parameter)
        {
            // Checks support first, so the model is never asked for a parameter it does not list.
            // An unsupported get returns null quietly, without logging.
            if (!_deviceSettings.SupportedParameters.Contains(parameter))
            {
                return null;
            }

            // Any exception from the model is caught, so one bad parameter does not break a caller
            // that is iterating over many.
            try
            {
                return _deviceSettings.GetParameter(parameter);
            }
            catch (Exception ex)
            {
                // Returns null after logging, the same result as an unsupported parameter. A
                // caller therefore cannot tell a missing parameter from a failed read.
                _logger.LogError(ex, "Failed to get cached parameter {ParameterName} for disconnected input {InputId}", parameter.Name, _inputId.Id);
                return null;
            }
        }

        /// <summary>
        /// Writes into the cached model only. Nothing here sends the value to hardware.
        /// </summary>
        public void SetParameter(DeviceSettingParameter parameter, object value)
        {
            // An unsupported set, unlike an unsupported get, is logged as an error and then
            // dropped.
            if (!_deviceSettings.SupportedParameters.Contains(parameter))
            {
                _logger.LogError("Could not set cached parameter: {parameterName}, for disconnected input with ID: {inputId}", parameter.Name, _inputId.Id);
                return;
            }

            // The model's own set may throw, for example on a value of the wrong type. The
            // exception is logged and swallowed, so the caller gets no sign that the write failed.
            try
            {
                _deviceSettings.SetParameter(parameter, value);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Failed to set cached parameter {ParameterName} for disconnected input {InputId}", parameter.Name, _inputId.Id);
            }
        }
    }

    private sealed partial class PresentationFakeDeviceParameterHandler : IDeviceParameterHandler
    {
        /// <summary>
        /// Walks from the fake input to its hardware device, then to the audio device model, and
        /// returns that model's `DeviceSettings`.
        /// </summary>
        private static IDeviceSettingsModel GetDeviceSettings(IPresentationFakeDeviceInput fakeInput)
            => fakeInput.HardwareDevice.AudioDeviceModel.DeviceSettings;

        /// <summary>
        /// Looks up the settings model of `target` on every call, so it always uses the model the
        /// fake input currently exposes.
        /// </summary>
        public object? GetParameter(DeviceSettingParameter parameter)
        {
            var model = GetDeviceSettings(target);
            if (!model.SupportedParameters.Contains(parameter))
            {
                // assume it is a software-only parameter
                return null;
            }

            // Unlike `CachedWaveDeviceParameterHandler`, this call has no try/catch, so an
            // exception from the model reaches the caller.
            return model.GetParameter(parameter);
        }
    }
}
