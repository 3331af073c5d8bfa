/*
 * Builds the path strings that address nodes in the audio engine's routing, level, output and
 * ducking trees, joining EWLWApi constants with numeric indexes. Most builders turn an id into an
 * index through the private Has* helpers. Those helpers convert public device ids with
 * WaveDeviceDefinitions.GetInternalIdFromInputId and then look the result up in
 * WaveDeviceDefinitions.IndexMapping. When a lookup misses, the builder returns string.Empty
 * instead of a partial path, so callers must check for empty before sending. The ducking and
 * FX-select builders take ready-made indexes and cannot fail, and HasDuckingChannelIndex and
 * HasDuckingMixIndex let callers resolve those indexes first.
 */
using System;
using Obvoto.WaveLink.AppLogic.Definitions;
using Obvoto.WaveLink.AppLogic.Models;
using Obvoto.WaveLink.AppLogic.Models.Configuration.AudioInput;
using Obvoto.WaveLink.AppLogic.Utility;

namespace Obvoto.WaveLink.AppLogic.Datatypes.Enums;

/// <summary>
/// Convenient get/set graph command names.
/// </summary>
internal static class AudioEngineCall
{
    /// <summary>
    /// The path has the form routing + mixer + "/" + mixIndex + input-enabled field + "/" +
    /// inputIndex. For example, mixIndex 2 and inputIndex 5 give ".../2&lt;inputEnabled&gt;/5".
    /// </summary>
    internal static string EnableInput(AudioMixId mixId, WaveLinkDeviceId waveLinkDeviceId)
    {
        // The mix is resolved before the input, and a miss on either one returns empty.
        if (!HasMixIndex(mixId, out int mixIndex))
        {
            return string.Empty;
        }
        if (!HasInputIndex(waveLinkDeviceId, out int inputIndex))
        {
            return string.Empty;
        }
        return $"{EWLWApi.kSessionInfoRouting}{EWLWApi.kSessionFieldMixer}/{mixIndex}{EWLWApi.kSessionFieldInputEnabled}/{inputIndex}";
    }

    /// <summary>
    /// Has the same shape and checks as EnableInput but ends in the input-volume field. It uses
    /// concatenation instead of interpolation, and the result is the same.
    /// </summary>
    internal static string SetInputVolume(AudioMixId mixId, WaveLinkDeviceId waveLinkDeviceId)
    {
        if (!HasMixIndex(mixId, out int mixIndex))
        {
            return string.Empty;
        }
        if (!HasInputIndex(waveLinkDeviceId, out int inputIndex))
        {
            return string.Empty;
        }

        return EWLWApi.kSessionInfoRouting +
               EWLWApi.kSessionFieldMixer + "/" +
               mixIndex +
               EWLWApi.kSessionFieldInputVolume + "/" +
               inputIndex;
    }

    /// <summary>
    /// Output nodes are addressed by a path segment taken from WaveXlrProOutputMapping, not by an
    /// index, so only devices listed there give a path. The result is output info + segment +
    /// volume field.
    /// </summary>
    internal static string GetOrSetOutputVolume(WaveLinkDeviceId waveLinkDeviceId)
    {
        if (!HasOutputPath(waveLinkDeviceId, out string outputPath))
        {
            return string.Empty;
        }
        return EWLWApi.kSessionInfoOutput + outputPath + EWLWApi.kSessionFieldVolume;
    }

    /// <summary>
    /// The mute counterpart of GetOrSetOutputVolume, with the same lookup and the same empty result
    /// on a miss.
    /// </summary>
    internal static string GetOrSetOutputMute(WaveLinkDeviceId waveLinkDeviceId)
    {
        if (!HasOutputPath(waveLinkDeviceId, out string outPutPath))
        {
            return string.Empty;
        }

        return EWLWApi.kSessionInfoOutput + outPutPath + EWLWApi.kSessionFieldMute;
    }


    /// <summary>
    /// Master volume is stored per mix, so only the mix index is needed.
    /// </summary>
    internal static string GetOrSetMixMasterVolume(AudioMixId mixId)
    {
        if (!HasMixIndex(mixId, out int mixIndex))
        {
            return string.Empty;
        }

        return EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldMixer + "/" + mixIndex + EWLWApi.kSessionFieldMasterVolume;
    }

    /// <summary>
    /// Same path as GetOrSetMixMasterVolume, ending in the master-mute field instead.
    /// </summary>
    internal static string GetOrSetMixMasterMute(AudioMixId mixId)
    {
        if (!HasMixIndex(mixId, out int mixIndex))
        {
            return string.Empty;
        }

        return EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldMixer + "/" + mixIndex + EWLWApi.kSessionFieldMasterMute;
    }

    /// <summary>
    /// Takes a raw string id, not a WaveLinkDeviceId, and targets the source-select field of a
    /// hardware output under the routing tree.
    /// </summary>
    internal static string SetOutputRouting(string waveLinkDeviceId)
    {
        if (!HasOutputIndex(waveLinkDeviceId, out int outputIndex))
        {
            return string.Empty;
        }

        return EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldHWOutputs + "/" + outputIndex + EWLWApi.kSessionFieldSourceSelect;
    }

    /// <summary>
    /// The channel enum is cast to its int value and forms the last path segment.
    /// </summary>
    internal static string GetLevelMeter(AudioInputId audioInputId, AudioMixUtility.Channel channel)
    {
        if (!HasInputIndex(audioInputId, out int inputIndex))
        {
            return string.Empty;
        }
        return EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldInput + "/" + inputIndex +
                EWLWApi.kSessionFieldLevelDB + "/" + (int)channel;
    }

    /// <summary>
    /// Finds a base index under the key internal id + "Level", then adds meterMapping to select one
    /// of the meters that follow that base. This path goes under the mixer field, not the input
    /// field.
    /// </summary>
    internal static string GetLevelMeter(WaveLinkDeviceId audioInputId, WaveDeviceType waveDeviceType, WaveDeviceDefinitions.FxSwitch fxSwitch, AudioMixUtility.Channel channel)
    {
        string internalDeviceId = WaveDeviceDefinitions.GetInternalIdFromInputId(audioInputId.Id);
        if (!HasInputIndex(internalDeviceId + "Level", out int inputIndex))
        {
            return string.Empty;
        }

        // By default the offset is the FxSwitch int value, which applies to WaveXLRPro devices
        // other than the two internal ids below.
        int meterMapping = (int)fxSwitch;
        // For these two XLR Pro inputs, PreFx and PostDSP share offset 0, PostVST uses 1 and
        // Ducking uses 2.
        if (waveDeviceType == WaveDeviceType.WaveXLRPro && (internalDeviceId.Equals("PCM_IN_01_C_04_SD3_Pro", StringComparison.OrdinalIgnoreCase) || internalDeviceId.Equals("PCM_IN_01_C_06_SD4_Pro", StringComparison.OrdinalIgnoreCase)))
        {
            meterMapping = fxSwitch switch
            {
                WaveDeviceDefinitions.FxSwitch.PreFx => 0,
                WaveDeviceDefinitions.FxSwitch.PostDSP => 0,
                WaveDeviceDefinitions.FxSwitch.PostVST => 1,
                WaveDeviceDefinitions.FxSwitch.Ducking => 2,
                _ => 0
            };
        }
        else if (waveDeviceType != WaveDeviceType.WaveXLRPro)
        {
            // Other device types have two meters: Ducking uses offset 1 and everything else uses
            // 0. For example, base 10 with Ducking gives mixer index 11.
            meterMapping = fxSwitch == WaveDeviceDefinitions.FxSwitch.Ducking ? 1 : 0;
        }

        return EWLWApi.kSessionInfoLevel +
               EWLWApi.kSessionFieldMixer + "/" + (inputIndex + meterMapping) +
               EWLWApi.kSessionFieldLevelDB + "/" + (int)channel;
    }

    /// <summary>
    /// Uses the plain internal id as the key, without the "Level" suffix, and builds under the
    /// input field.
    /// </summary>
    internal static string GetLevelMeter(WaveLinkDeviceId waveLinkDeviceId, AudioMixUtility.Channel channel)
    {
        if (!HasInputIndex(waveLinkDeviceId, out int inputIndex))
        {
            return string.Empty;
        }

        return EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldInput + "/" + inputIndex +
                EWLWApi.kSessionFieldLevelDB + "/" + (int)channel;
    }

    /// <summary>
    /// XLR Pro mixes keep their meter under the key Id + "Level", while other mixes use the mix id
    /// itself.
    /// </summary>
    internal static string GetLevelMeter(AudioMixId audioMixId, AudioMixUtility.Channel channel)
    {
        bool found = false;
        int mixIndex = -1;

        if (audioMixId.IsXlrProMix)
        {
            found = HasMixIndex(audioMixId.Id + "Level", out mixIndex);
        }
        else
        {
            found = HasMixIndex(audioMixId, out mixIndex);
        }

        // A missed lookup sets mixIndex to 0 and found to false. The -1 test also rejects a stored
        // value of -1.
        if (!found || mixIndex == -1)
        {
            return string.Empty;
        }

        return EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldMixer + "/" + mixIndex +
                EWLWApi.kSessionFieldLevelDB + "/" + (int)channel;
    }

    /// <summary>
    /// Uses the separate OutputLevelMeterIndexMapping and the singular hardware-output field, so
    /// output meter indexes can differ from routing indexes.
    /// </summary>
    internal static string GetOutputLevelMeter(WaveLinkDeviceId waveLinkDeviceId, AudioMixUtility.Channel channel)
    {
        if (!HasOutputLevelMeterIndex(waveLinkDeviceId, out int outputIndex))
        {
            return string.Empty;
        }

        return EWLWApi.kSessionInfoLevel + EWLWApi.kSessionFieldHWOutput + "/" + outputIndex +
                EWLWApi.kSessionFieldLevelDB + "/" + (int)channel;
    }

    /// <summary>
    /// Builds the same FX-select path as GetOrSetFxSelect but resolves the mix and input ids first.
    /// An empty result means one of them is not mapped.
    /// </summary>
    internal static string GetLowLatencyMonitoring(AudioInputId audioInputId, AudioMixId audioMixId)
    {
        if (!HasMixIndex(audioMixId, out int mixIndex))
        {
            return string.Empty;
        }
        if (!HasInputIndex(audioInputId, out int inputIndex))
        {
            return string.Empty;
        }
        return EWLWApi.kSessionInfoRouting + EWLWApi.kSessionFieldMixer + "/" + mixIndex +
               EWLWApi.kSessionFieldFXSelect + "/" + inputIndex;
    }

    /// <summary>
    /// Each maximizer builder succeeds only when the mix is mapped.
    /// </summary>
    internal static string GetOrSetMaximizerBypassed(AudioMixId mixId)
    {
        if (HasMixIndex(mixId, out int mixIndex))
        {
            return $"{EWLWApi.kSessionInfoRouting}{EWLWApi.kSessionFieldMixer}/{mixIndex}{EWLWApi.kSessionFieldMaximizerBypassed}";
        }
        return string.Empty;
    }

    internal static string GetOrSetMaximizerAmount(AudioMixId mixId)
    {
        if (HasMixIndex(mixId, out int mixIndex))
        {
            return $"{EWLWApi.kSessionInfoRouting}{EWLWApi.kSessionFieldMixer}/{mixIndex}{EWLWApi.kSessionFieldMaximizerAmount}";
        }
        return string.Empty;
    }

    /// <summary>
    /// Attenuation is read from the level tree, not the routing tree.
    /// </summary>
    internal static string GetMaximizerAttenuation(AudioMixId mixId)
    {
        if (HasMixIndex(mixId, out int mixIndex))
        {
            return $"{EWLWApi.kSessionInfoLevel}{EWLWApi.kSessionFieldMixer}/{mixIndex}{EWLWApi.kSessionFieldMaximizerAttenuation}";
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns an index, not a path. It looks up the mapped value for internal id + "Level" and
    /// falls back to 35 when the key is missing.
    /// </summary>
    internal static int GetSourceSelectForSoftwareInput(IAudioInputModel inputModel)
    {
        string startsWithCheck = WaveDeviceDefinitions.GetInternalIdFromInputId(inputModel.InputId.Id) + "Level";
        if (WaveDeviceDefinitions.IndexMapping.TryGetValue(startsWithCheck, out int sourceSelect))
        {
            return sourceSelect;
        }

        return 35;
    }


    /// <summary>
    /// Uses the mix id directly as the key, with no id conversion.
    /// </summary>
    private static bool HasMixIndex(AudioMixId audioMixId, out int mixIndex)
    {
        return WaveDeviceDefinitions.IndexMapping.TryGetValue(audioMixId.Id, out mixIndex);
    }

    private static bool HasMixIndex(string audioMixId, out int mixIndex)
    {
        return WaveDeviceDefinitions.IndexMapping.TryGetValue(audioMixId, out mixIndex);
    }

    /// <summary>
    /// Input ids must be converted to internal ids before the lookup, because IndexMapping is keyed
    /// by internal ids.
    /// </summary>
    private static bool HasInputIndex(AudioInputId audioInputId, out int inputIndex)
    {
        string internalDeviceId = WaveDeviceDefinitions.GetInternalIdFromInputId(audioInputId.Id);
        return WaveDeviceDefinitions.IndexMapping.TryGetValue(internalDeviceId, out inputIndex);
    }

    private static bool HasInputIndex(WaveLinkDeviceId waveLinkeDeviceId, out int inputIndex)
    {
        string internalDeviceId = WaveDeviceDefinitions.GetInternalIdFromInputId(waveLinkeDeviceId.Id);
        return WaveDeviceDefinitions.IndexMapping.TryGetValue(internalDeviceId, out inputIndex);
    }

    /// <summary>
    /// Takes a key that is already built, as in the "Level"-suffixed lookups.
    /// </summary>
    private static bool HasInputIndex(string internalId, out int inputIndex)
    {
        return WaveDeviceDefinitions.IndexMapping.TryGetValue(internalId, out inputIndex);
    }

    /// <summary>
    /// Output indexes come from the same IndexMapping as inputs and mixes.
    /// </summary>
    private static bool HasOutputIndex(string waveLinkeDeviceId, out int outputIndex)
    {
        string internalDeviceId = WaveDeviceDefinitions.GetInternalIdFromInputId(waveLinkeDeviceId);
        return WaveDeviceDefinitions.IndexMapping.TryGetValue(internalDeviceId, out outputIndex);
    }

    private static bool HasOutputIndex(WaveLinkDeviceId waveLinkDeviceId, out int outputIndex)
    {
        string internalDeviceId = WaveDeviceDefinitions.GetInternalIdFromInputId(waveLinkDeviceId.Id);
        return WaveDeviceDefinitions.IndexMapping.TryGetValue(internalDeviceId, out outputIndex);
    }

    /// <summary>
    /// Looks up the meter-specific table, not IndexMapping.
    /// </summary>
    private static bool HasOutputLevelMeterIndex(WaveLinkDeviceId waveLinkDeviceId, out int outputIndex)
    {
        string internalDeviceId = WaveDeviceDefinitions.GetInternalIdFromInputId(waveLinkDeviceId.Id);
        return WaveDeviceDefinitions.OutputLevelMeterIndexMapping.TryGetValue(internalDeviceId, out outputIndex);
    }

    /// <summary>
    /// The TryGetValue result is ignored. A miss leaves the tuple at its default, so Item4 is null
    /// and the method returns false. A null or empty fourth element also counts as no path.
    /// </summary>
    private static bool HasOutputPath(WaveLinkDeviceId waveLinkeDeviceId, out string outputPath)
    {
        string internalDeviceId = WaveDeviceDefinitions.GetInternalIdFromInputId(waveLinkeDeviceId.Id);
        WaveDeviceDefinitions.WaveXlrProOutputMapping.TryGetValue(internalDeviceId, out (string, string, string, string) outputPathTuple);
        outputPath = outputPathTuple.Item4;
        return !string.IsNullOrEmpty(outputPath);
    }


    /// <summary>
    /// Ducking paths take the channel index as given, with no lookup. Their shape is ducking + "/"
    /// + channel + field.
    /// </summary>
    internal static string GetOrSetDuckingThreshold(int channelIndex) =>
        EWLWApi.kSessionInfoDucking + "/" + channelIndex + EWLWApi.kSessionFieldDuckingThreshold;

    internal static string GetOrSetDuckingReduction(int channelIndex) =>
        EWLWApi.kSessionInfoDucking + "/" + channelIndex + EWLWApi.kSessionFieldDuckingReduction;

    internal static string GetOrSetDuckingAttack(int channelIndex) =>
        EWLWApi.kSessionInfoDucking + "/" + channelIndex + EWLWApi.kSessionFieldDuckingAttack;

    internal static string GetOrSetDuckingRelease(int channelIndex) =>
        EWLWApi.kSessionInfoDucking + "/" + channelIndex + EWLWApi.kSessionFieldDuckingRelease;

    /// <summary>
    /// The key signal adds one more segment, "/" + keyIndex, after the field.
    /// </summary>
    internal static string GetOrSetDuckingKeySignal(int channelIndex, int keyIndex) =>
        EWLWApi.kSessionInfoDucking + "/" + channelIndex + EWLWApi.kSessionFieldDuckingKeySignal + "/" + keyIndex;

    /// <summary>
    /// Resolves the channel index for the ducking builders, converting the input id to an internal
    /// id first.
    /// </summary>
    internal static bool HasDuckingChannelIndex(string inputId, out int channelIndex)
    {
        string internalDeviceId = WaveDeviceDefinitions.GetInternalIdFromInputId(inputId);
        return WaveDeviceDefinitions.IndexMapping.TryGetValue(internalDeviceId, out channelIndex);
    }

    /// <summary>
    /// Takes indexes that are already resolved. Use GetLowLatencyMonitoring to start from ids
    /// instead.
    /// </summary>
    internal static string GetOrSetFxSelect(int mixIndex, int inputIndex) =>
        $"{EWLWApi.kSessionInfoRouting}{EWLWApi.kSessionFieldMixer}/{mixIndex}{EWLWApi.kSessionFieldFXSelect}/{inputIndex}";

    /// <summary>
    /// Unlike HasDuckingChannelIndex, the mix id is used as the key directly.
    /// </summary>
    internal static bool HasDuckingMixIndex(string mixId, out int mixIndex)
    {
        return WaveDeviceDefinitions.IndexMapping.TryGetValue(mixId, out mixIndex);
    }
}
