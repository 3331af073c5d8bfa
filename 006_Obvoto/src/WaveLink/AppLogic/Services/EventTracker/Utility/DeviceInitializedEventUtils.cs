/*
 * Builds device-initialized tracking events for analytics from audio device models. There are two
 * extension overloads. The one for hardware audio inputs gathers identity, the settings of each
 * DSP block through the device support service, and the input level. The one for plain audio
 * device models reports identity and level with an empty DSP list. Both resolve vendor and product
 * IDs through GetVIDAndPID and map the model's device type to the tracking enum, which decides
 * whether the input or output data vectors are filled. Each DSP block is read inside ExecuteSafe,
 * so one failing read drops only that block.
 */
using System;
using System.Text.RegularExpressions;
using Obvoto.EventTracking;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Models.DeviceSettings;
using Obvoto.WaveLink.AppLogic.Models.Utility;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Utility;
using AudioDeviceType = Obvoto.EventTracking.AudioDeviceType;

namespace Obvoto.WaveLink.AppLogic.Services.EventTracker.Utility;

/// <summary>
/// Stateless helpers with no fields, so the methods can be called in any order and from any caller
/// without shared setup.
/// </summary>
internal static class DeviceInitializedEventUtils
{
  /// <summary>
  /// Returns (-1, -1) when the pair can't be resolved: for device types other than wave hardware
  /// input and generic hardware input, for an unlisted wave model, or for a hardware ID that
  /// doesn't match the pattern. Both event builders pass the pair straight into the event without
  /// checking it.
  /// </summary>
  internal static (int vendorId, int productId) GetVIDAndPID(IMMAudioDeviceModel audioDevice)
  {
    switch (audioDevice.DeviceType)
    {
      case Models.AudioDeviceType.WaveHardwareInputDevice:
        return GetVIDAndPIDOfWaveDevice(audioDevice);
      case Models.AudioDeviceType.HardwareInputDevice:
        // Generic hardware inputs carry their IDs inside HardwareId, so they are parsed rather
        // than looked up in the wave table.
        return GetVIDAndPIDFromHardwareID(audioDevice.HardwareId);
      default:
        return (-1, -1);
    }
  }

  /// <summary>
  /// Fixed product-ID table keyed by wave model. The hex text is parsed on every call, so a string
  /// such as "00FF" would give 255. Every listed model shares the vendor ID from
  /// GetVIDOfWaveDevice.
  /// </summary>
  private static (int vendorId, int productId) GetVIDAndPIDOfWaveDevice(IMMAudioDeviceModel audioDevice)
  {
    switch (audioDevice.WaveDeviceType)
    {
      case WaveDeviceType.Wave1:
        return (GetVIDOfWaveDevice(), Convert.ToInt32("006E", 16));
      case WaveDeviceType.Wave3:
        return (GetVIDOfWaveDevice(), Convert.ToInt32("0070", 16));
      case WaveDeviceType.WaveNeo:
        return (GetVIDOfWaveDevice(), Convert.ToInt32("0098", 16));
      case WaveDeviceType.WaveXLR:
        return (GetVIDOfWaveDevice(), Convert.ToInt32("007D", 16));
      case WaveDeviceType.WaveXLRMk2:
        return (GetVIDOfWaveDevice(), Convert.ToInt32("00B6", 16));
      case WaveDeviceType.WaveXLRPro:
        return (GetVIDOfWaveDevice(), Convert.ToInt32("00B4", 16));
      case WaveDeviceType.WaveXLRMk2Dock:
        return (GetVIDOfWaveDevice(), Convert.ToInt32("00C7", 16));
      case WaveDeviceType.WaveXLRDock:
        return (GetVIDOfWaveDevice(), Convert.ToInt32("00A6", 16));
      case WaveDeviceType.Wave3MK2:
        return (GetVIDOfWaveDevice(), Convert.ToInt32("00CA", 16));
      // Any WaveDeviceType value not listed above falls through to the sentinel pair, even though
      // the device is already known to be wave hardware.
      default:
        return (-1, -1);
    }
  }

  /// <summary>
  /// Matches the hardware ID against the shared regex from HardwareIdVIDPIDRegex. Group 1 holds the
  /// vendor digits and group 2 the product digits, both parsed as hexadecimal, so a captured "1A2B"
  /// becomes 6699. A non-matching string leaves both values at -1. A null string makes Regex.Match
  /// throw ArgumentNullException.
  /// </summary>
  private static (int vendorId, int productId) GetVIDAndPIDFromHardwareID(string hardwareId)
  {
    var productId = -1;
    var vendorId = -1;

    var vidPidRegex = HardwareIdVIDPIDRegex.VidPidRegex();

    var match = vidPidRegex.Match(hardwareId);

    if (match.Success)
    {
      vendorId = Convert.ToInt32(match.Groups[1].Value, 16); // VID
      productId = Convert.ToInt32(match.Groups[2].Value, 16); // PID
    }

    return (vendorId, productId);
  }

  /// <summary>
  /// Vendor ID shared by every model in the wave table, parsed from hex on each call.
  /// </summary>
  private static int GetVIDOfWaveDevice()
  {
    return Convert.ToInt32("0FD9", 16);
  }

  /// <summary>
  /// Collapses the model's device types into input or output for tracking, and Unknown stays
  /// Unknown. Any value not listed throws NotImplementedException. That exception propagates out of
  /// both event builders, because they call this method outside ExecuteSafe.
  /// </summary>
  private static AudioDeviceType ToAudioDeviceType(Models.AudioDeviceType audioDeviceType)
  {
    return audioDeviceType switch
    {
      Models.AudioDeviceType.Unknown => AudioDeviceType.Unknown,
      Models.AudioDeviceType.WaveSoftwareInputDevice => AudioDeviceType.Input,
      Models.AudioDeviceType.WaveHardwareInputDevice => AudioDeviceType.Input,
      Models.AudioDeviceType.WaveMicPipelineDevice => AudioDeviceType.Input,
      Models.AudioDeviceType.HardwareInputDevice => AudioDeviceType.Input,
      Models.AudioDeviceType.WaveSoftwareOutputDevice => AudioDeviceType.Output,
      Models.AudioDeviceType.WaveHardwareOutputDevice => AudioDeviceType.Output,
      Models.AudioDeviceType.HardwareOutputDevice => AudioDeviceType.Output,
      _ => throw new NotImplementedException()
    };
  }

  /// <summary>
  /// Runs the action and swallows every exception without logging. A settings read that fails
  /// inside it only means that block's DSP entry is never added, and the caller cannot tell this
  /// happened.
  /// </summary>
  internal static void ExecuteSafe(Action action)
  {
    try
    {
      action();
    }
    catch
    {
      // Ignore
    }
  }

  /// <summary>
  /// Builds the extended device-initialized event for a hardware input. Returns null when the input
  /// has no hardware device or that device has no audio model. Reads made outside ExecuteSafe, such
  /// as the firmware version and gain lock, can still throw to the caller, while each DSP block
  /// below is independent of the others.
  /// </summary>
  internal static TrackingData? CreateWaveLinkDeviceInitializedEvent(this IObvotoHardwareAudioInputModel device, IAnalytics analytics, IDeviceSupportService deviceSupportService)
  {
    
    if (device.HardwareDevice == null)
    {
      return null;
    }

    if (device.HardwareDevice.AudioDeviceModel == null)
    {
      return null;
    }

    // Both null checks above guarantee this audio model is non-null for the rest of the method.
    var hardwareInput = device.HardwareDevice.AudioDeviceModel;

    var (vendorId, productId) = DeviceInitializedEventUtils.GetVIDAndPID(hardwareInput);

    var audioDeviceType = ToAudioDeviceType(device.DeviceType);

    // The model name from WaveDeviceDefinitions is used when it is non-null and non-empty;
    // otherwise the audio model's own friendly name is used. This path always reports the device
    // type as microphone.
    var deviceInfo = new DeviceInfo
    {
      mFriendlyName = WaveDeviceDefinitions.GetModelName(hardwareInput.WaveDeviceType) is {Length: > 0} name ? name : hardwareInput.FriendlyName,
      mDeviceType = DeviceType.Microphone,
      mObjectID = hardwareInput.HardwareId,
      mVendorID = vendorId,
      mProductID = productId,
      mFirmwareString = deviceSupportService.GetFirmwareVersionOfDevice(device.InputId.Id).ToString(),
      mSerialNumber = hardwareInput.SerialKey
    };

    // False when analytics has no main output. Otherwise this compares the main output's DeviceId
    // with this input's WaveLinkDeviceId.
    var isMainOutputDevice = analytics.MainOutputDevice != null && analytics.MainOutputDevice.DeviceId == device.WaveLinkDeviceId;

    // The input and output counts are each 1 or 0, depending on the mapped type. The connection
    // type is fixed to USB for this path.
    var additionalDeviceInfo = new AdditionalAudioDeviceInfo
    {
      mAudioDeviceType = audioDeviceType,
      mManufacturer = MMDeviceUtility.GetManufacturer(hardwareInput.HardwareId),
      mInputCount = audioDeviceType == AudioDeviceType.Input || audioDeviceType == AudioDeviceType.InputOutput ? 1 : 0,
      mOutputCount = audioDeviceType is AudioDeviceType.Output or AudioDeviceType.InputOutput ? 1 : 0,
      mConnectionType = DeviceConnection.USB,
      mIsMainOutputDevice = isMainOutputDevice
    };

    // Collected DSP blocks accumulate here. A block whose read throws is simply absent from the
    // array, which may end up empty.
    var dspSettings = new DSPSettingsArray();

    // Every DSP entry and the input data vector below are tagged with this same stream id, which
    // ties them together in the event.
    var inputStreamId = "microphone1";

    // All compressor values are read before the entry is built, so a throw on any single read adds
    // no compressor entry at all.
    ExecuteSafe(() =>
    {
      // Collect Compressor DSP settings
      var compEnabled = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Compressor.Comp_Enabled);
      var thresholdDb = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Compressor.Comp_ThresholdDb);
      var ratio = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Compressor.Comp_Ratio);
      var attackMs = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Compressor.Comp_AttackMs);
      var releaseMs = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Compressor.Comp_ReleaseMs);
      var makeupGainDb = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Compressor.Comp_MakeupGainDb);

      var compressorSettings = new DSP_CompressorSettings
      {
        mInputStreamId = inputStreamId,
        mEnabled = compEnabled,
        mThresholdDb = thresholdDb,
        mRatio = ratio,
        mAttackMs = attackMs,
        mReleaseMs = releaseMs,
        mMakeupGainDb = makeupGainDb
      };
      dspSettings.AddCompressorSettings(compressorSettings);
    });

    // The expander ratio is read as float, while the compressor ratio above is read as int. Like
    // the compressor, the entry is only added after every read succeeds.
    ExecuteSafe(() =>
    {
      // Collect Expander DSP settings
      var expEnabled = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Expander.Exp_Enabled);
      var thresholdDb = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Expander.Exp_ThresholdDb);
      var ratio = deviceSupportService.GetDeviceSettingsParameterByInputId<float>(device.InputId, DeviceSettingParameters.Expander.Exp_Ratio);
      var attackMs = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Expander.Exp_AttackMs);
      var releaseMs = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Expander.Exp_ReleaseMs);
      var maxReductionDb = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Expander.Exp_MaxReductionDb);

      var expanderSettings = new DSP_ExpanderSettings
      {
        mInputStreamId = inputStreamId,
        mEnabled = expEnabled,
        mThresholdDb = thresholdDb,
        mRatio = ratio,
        mAttackMs = attackMs,
        mReleaseMs = releaseMs,
        mMaxReductionDb = maxReductionDb
      };
      dspSettings.AddExpanderSettings(expanderSettings);
    });

    // The four EQ bands are added one after another inside a single ExecuteSafe. A throw while
    // reading band 3, for example, keeps bands 1 and 2, which were already added, and drops bands
    // 3 and 4.
    ExecuteSafe(() =>
    {

      // Collect EQ DSP settings
      var isEqEnabled = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Equalizer.Eq_Enabled);

      // parametric eq 1
      var bandIndex1 = 1;
      var band1Enabled = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Equalizer.Band1_IsEnabled);
      // A band counts as enabled only when both the whole EQ and that band are on: EQ off with the
      // band on gives false. mEQEnabled and mBandEnabled still carry the two raw flags separately.
      var isEq1Enabled = isEqEnabled && band1Enabled;
      var frequency1 = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Equalizer.Band1_FrequencyHz);
      var gain1 = deviceSupportService.GetDeviceSettingsParameterByInputId<float>(device.InputId, DeviceSettingParameters.Equalizer.Band1_GainDb);
      var qFactor1 = deviceSupportService.GetDeviceSettingsParameterByInputId<float>(device.InputId, DeviceSettingParameters.Equalizer.Band1_QFactor);
      // The gain is read as float and rounded by Convert.ToInt32 to the nearest integer, with
      // halves going to the even neighbour, so 2.5 dB becomes 2 and 3.5 dB becomes 4. The EQ type
      // is not read from the device and is always Invalid.
      var eqBand1 = new DSP_EQBandSettings
      {
        mBandIndex = bandIndex1,
        mEQEnabled = isEqEnabled,
        mBandEnabled = band1Enabled,
        mInputStreamId = inputStreamId,
        mEnabled = isEq1Enabled,
        mFrequencyHz = frequency1,
        mGainDb = Convert.ToInt32(gain1),
        mQFactor = qFactor1,
        mEQType = DSP_EQBandSettings.EQType.Invalid
      };
      dspSettings.AddEQBandSettings(eqBand1);

      // parametric eq 2
      var bandIndex2 = 2;
      var band2Enabled = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Equalizer.Band2_IsEnabled);
      var isEq2Enabled = isEqEnabled && band2Enabled;
      var frequency2 = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Equalizer.Band2_FrequencyHz);
      var gain2 = deviceSupportService.GetDeviceSettingsParameterByInputId<float>(device.InputId, DeviceSettingParameters.Equalizer.Band2_GainDb);
      var qFactor2 = deviceSupportService.GetDeviceSettingsParameterByInputId<float>(device.InputId, DeviceSettingParameters.Equalizer.Band2_QFactor);
      var eqBand2 = new DSP_EQBandSettings
      {
        mBandIndex = bandIndex2,
        mEQEnabled = isEqEnabled,
        mBandEnabled = band2Enabled,
        mInputStreamId = inputStreamId,
        mEnabled = isEq2Enabled,
        mFrequencyHz = frequency2,
        mGainDb = Convert.ToInt32(gain2),
        mQFactor = qFactor2,
        mEQType = DSP_EQBandSettings.EQType.Invalid
      };
      dspSettings.AddEQBandSettings(eqBand2);

      // parametric eq 3
      var bandIndex3 = 3;
      var band3Enabled = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Equalizer.Band3_IsEnabled);
      var isEq3Enabled = isEqEnabled && band3Enabled;
      var frequency3 = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Equalizer.Band3_FrequencyHz);
      var gain3 = deviceSupportService.GetDeviceSettingsParameterByInputId<float>(device.InputId, DeviceSettingParameters.Equalizer.Band3_GainDb);
      var qFactor3 = deviceSupportService.GetDeviceSettingsParameterByInputId<float>(device.InputId, DeviceSettingParameters.Equalizer.Band3_QFactor);
      var eqBand3 = new DSP_EQBandSettings
      {
        mBandIndex = bandIndex3,
        mEQEnabled = isEqEnabled,
        mBandEnabled = band3Enabled,
        mInputStreamId = inputStreamId,
        mEnabled = isEq3Enabled,
        mFrequencyHz = frequency3,
        mGainDb = Convert.ToInt32(gain3),
        mQFactor = qFactor3,
        mEQType = DSP_EQBandSettings.EQType.Invalid
      };
      dspSettings.AddEQBandSettings(eqBand3);

      // parametric eq 4
      var bandIndex4 = 4;
      var band4Enabled = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Equalizer.Band4_IsEnabled);
      var isEq4Enabled = isEqEnabled && band4Enabled;
      var frequency4 = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Equalizer.Band4_FrequencyHz);
      var gain4 = deviceSupportService.GetDeviceSettingsParameterByInputId<float>(device.InputId, DeviceSettingParameters.Equalizer.Band4_GainDb);
      var qFactor4 = deviceSupportService.GetDeviceSettingsParameterByInputId<float>(device.InputId, DeviceSettingParameters.Equalizer.Band4_QFactor);
      var eqBand4 = new DSP_EQBandSettings
      {
        mBandIndex = bandIndex4,
        mEQEnabled = isEqEnabled,
        mBandEnabled = band4Enabled,
        mInputStreamId = inputStreamId,
        mEnabled = isEq4Enabled,
        mFrequencyHz = frequency4,
        mGainDb = Convert.ToInt32(gain4),
        mQFactor = qFactor4,
        mEQType = DSP_EQBandSettings.EQType.Invalid
      };
      dspSettings.AddEQBandSettings(eqBand4);
    });

    ExecuteSafe(() =>
    {

      // Collect Lowcut Filter DSP settings
      var lowCutEnabled = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Input.IsLowCutOn);
      // Only the on/off state is read; the cutoff frequency is reported as 0.
      var frequencyHz = 0;
      dspSettings.AddLowCutFilterSettings(new DSP_LowCutFilterSettings
      {
        mInputStreamId = inputStreamId,
        mEnabled = lowCutEnabled,
        mFrequencyHz = frequencyHz
      });
    });

    ExecuteSafe(() =>
    {

      // Collect Voice Tune DSP settings
      var voiceTuneEnabled = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Device.IsBetterMakerOn);
      var amount = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Device.BetterMakerKnob);
      dspSettings.AddVoiceTuneSettings(new DSP_VoiceTuneSettings
      {
        mInputStreamId = inputStreamId,
        mEnabled = voiceTuneEnabled,
        mAmount = amount
      });
    });

    ExecuteSafe(() =>
    {
      // Collect Clip Guard DSP settings
      var clipGuard = deviceSupportService.GetDeviceSettingsParameterByInputId<int>(device.InputId, DeviceSettingParameters.Input.IsClipGuardOn);
      // The parameter is read as int here, and the reported flag is true only when it equals 0;
      // any other value reports false.
      var clipGuardEnabled = clipGuard == 0;
      dspSettings.AddClipGuardSettings(new DSP_ClipGuardSettings
      {
        mInputStreamId = inputStreamId,
        mEnabled = clipGuardEnabled
      });
    });

    ExecuteSafe(() =>
    {
      // Phantom power is the last DSP block; as with the others, a failed read leaves it out.
      var phantomPowerEnabled = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Input.IsPhantomPowerOn);
      dspSettings.AddPhantomPowerSettings(new DSP_PhantomPowerSettings
      {
        mInputStreamId = inputStreamId,
        mEnabled = phantomPowerEnabled
      });
    });

    // Holds one entry when the mapped type is an input and stays empty otherwise.
    var dataVectorInput = new AudioDeviceInputDataVector();
    if (audioDeviceType == AudioDeviceType.Input || audioDeviceType == AudioDeviceType.InputOutput)
    {
      var muted = device.IsMuted;
      // Volume is mapped to the mixer range by AudioMixUtility and then rounded to an int level
      // using Convert.ToInt32's nearest-even rule.
      var levelCalculation = AudioMixUtility.MapToMixerRange(device.Volume);
      var levelDB = Convert.ToInt32(levelCalculation);
      // Gain lock is read outside ExecuteSafe, so a failure here propagates out of the builder
      // instead of being skipped.
      var gainLock = deviceSupportService.GetDeviceSettingsParameterByInputId<bool>(device.InputId, DeviceSettingParameters.Input.IsGainLockOn);

      var audioDeviceInputData = new AudioDeviceInputData
      {
        mMuted = muted,
        mLevelDB = levelDB,
        mGainLock = gainLock,
        mFXSelect = AudioDeviceInputData.FXSelectSetting.Invalid,
        mStreamId = inputStreamId
      };

      dataVectorInput.Add(audioDeviceInputData);
    }

    var dataVectorOutputLocal = new AudioDeviceOutputDataVector();
    if (audioDeviceType is AudioDeviceType.Output or AudioDeviceType.InputOutput)
    {
      // Output data uses its own fixed stream id rather than the microphone one. It reports
      // monitoring as Volume times 100, rounded, so a Volume of 0.25 gives 25.
      var dataVectorOutput = new AudioDeviceOutputData
      {
        mIsMainOutputDevice = isMainOutputDevice,
        mLevelDB = Convert.ToInt32(AudioMixUtility.MapToMixerRange(device.Volume)),
        mMonitoringIncludeInsertEffects = false,
        mMuted = device.IsMuted,
        mStreamId = "headphone1",
        mMonitoringLinear = true,
        mMonitoringPercentage = Convert.ToInt32(device.Volume * 100)
      };

      dataVectorOutputLocal.Add(dataVectorOutput);
    }

    // The five parts are handed to EventDataFactory as they are, including empty vectors and a
    // partly filled DSP array.
    return EventDataFactory.AudioDeviceInitializedExtended(deviceInfo, additionalDeviceInfo, dspSettings, dataVectorInput, dataVectorOutputLocal);
  }
  
  /// <summary>
  /// Builds the same event for any audio device model, outputs included. It has no null checks and
  /// reads no DSP settings. It reports an empty firmware string, an Invalid connection type, gain
  /// lock fixed to false, and the "generic" stream id for both data vectors.
  /// </summary>
  internal static TrackingData? CreateWaveLinkDeviceInitializedEvent(this IMMAudioDeviceModel device, IAnalytics analytics)
  {
    var (vendorId, productId) = DeviceInitializedEventUtils.GetVIDAndPID(device);

    var audioDeviceType = ToAudioDeviceType(device.DeviceType);

    // The device type is AudioOutputDevice only for a mapped Output; Unknown and Input both report
    // Microphone.
    var deviceInfo = new DeviceInfo
    {
      mFriendlyName = WaveDeviceDefinitions.GetModelName(device.WaveDeviceType) is {Length: > 0} name ? name : device.FriendlyName,
      mDeviceType = audioDeviceType == AudioDeviceType.Output ? DeviceType.AudioOutputDevice : DeviceType.Microphone,
      mObjectID = device.HardwareId,
      mVendorID = vendorId,
      mProductID = productId,
      mFirmwareString = string.Empty,
      mSerialNumber = device.SerialKey
    };

    // Here the comparison is against WaveLinkDeviceId.Id, whereas the hardware-input overload
    // compares against WaveLinkDeviceId directly.
    var isMainOutputDevice = analytics.MainOutputDevice != null && analytics.MainOutputDevice.DeviceId == device.WaveLinkDeviceId.Id;

    var additionalDeviceInfo = new AdditionalAudioDeviceInfo
    {
      mAudioDeviceType = audioDeviceType,
      mManufacturer = MMDeviceUtility.GetManufacturer(device.HardwareId),
      mInputCount = audioDeviceType == AudioDeviceType.Input || audioDeviceType == AudioDeviceType.InputOutput ? 1 : 0,
      mOutputCount = audioDeviceType is AudioDeviceType.Output or AudioDeviceType.InputOutput ? 1 : 0,
      mConnectionType = DeviceConnection.Invalid,
      mIsMainOutputDevice = isMainOutputDevice
    };

    // Left empty, because this path collects no DSP settings.
    var dspSettings = new DSPSettingsArray();

    var dataVectorInput = new AudioDeviceInputDataVector();
    if (audioDeviceType == AudioDeviceType.Input || audioDeviceType == AudioDeviceType.InputOutput)
    {
      var muted = device.Mute;
      // The level and the monitoring percentage both come from MasterVolume, mapped and rounded as
      // in the hardware-input overload. For example, a MasterVolume of 0.5 gives a monitoring
      // percentage of 50.
      var levelCalculation = AudioMixUtility.MapToMixerRange(device.MasterVolume);
      var levelDB = Convert.ToInt32(levelCalculation);
      var gainLock = false;

      var audioDeviceInputData = new AudioDeviceInputData
      {
        mMuted = muted,
        mLevelDB = levelDB,
        mGainLock = gainLock,
        mFXSelect = AudioDeviceInputData.FXSelectSetting.Invalid,
        mStreamId = "generic"
      };

      dataVectorInput.Add(audioDeviceInputData);
    }

    var dataVectorOutputLocal = new AudioDeviceOutputDataVector();
    if (audioDeviceType is AudioDeviceType.Output or AudioDeviceType.InputOutput)
    {
      var dataVectorOutput = new AudioDeviceOutputData
      {
        mIsMainOutputDevice = isMainOutputDevice,
        mLevelDB = Convert.ToInt32(AudioMixUtility.MapToMixerRange(device.MasterVolume)),
        mMonitoringIncludeInsertEffects = false,
        mMuted = device.Mute,
        mStreamId = "generic",
        mMonitoringLinear = true,
        mMonitoringPercentage = Convert.ToInt32(device.MasterVolume * 100)
      };

      dataVectorOutputLocal.Add(dataVectorOutput);
    }

    // Same factory call as the hardware-input overload, so both overloads produce events of one
    // shape.
    return EventDataFactory.AudioDeviceInitializedExtended(deviceInfo, additionalDeviceInfo, dspSettings, dataVectorInput, dataVectorOutputLocal);
  }
}
