/*
 * Keeps the mixes keyed by mix id and sends each call to the named mix, returning false or -1 when
 * the mix id is unknown. Two operations span all mixes: main volume is applied in every mix that
 * holds the input, and an output id is held by only one mix at a time, so adding it moves it.
 */
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Models;

internal class MixerModel : IMixerModel
{
    private readonly Dictionary<string, IMixerMix> _mixes;

    public MixerModel()
    {
        _mixes = new Dictionary<string, IMixerMix>();
    }


    public IReadOnlyDictionary<string, IMixerMix> Mixes => _mixes;


    /// <summary>
    /// A duplicate mix id is refused with false rather than replacing the existing mix and its
    /// inputs and outputs.
    /// </summary>
    public bool AddMix(string mixId, string mixName, string mixDeviceId)
    {
        if (_mixes.ContainsKey(mixId))
        {
            return false;
        }

        _mixes.Add(mixId, new MixerMix(mixId, mixName, mixDeviceId));
        return true;
    }

    public bool RemoveMix(string mixId)
    {
        return _mixes.Remove(mixId);
    }

    
    public bool AddInputToMix(string mixId, IMixerInput newInput)
    {
        if (!_mixes.ContainsKey(mixId))
        {
            return false;
        }

        return _mixes[mixId].AddInput(newInput);
    }

    public bool RemoveInputFromMix(string mixId, string inputId)
    {
        if (!_mixes.ContainsKey(mixId))
        {
            return false;
        }

        return _mixes[mixId].RemoveInput(inputId);
    }

    /// <summary>
    /// Reads from the first mix, in dictionary enumeration order, that holds the input, or returns
    /// -1 if no mix holds it.
    /// </summary>
    public float GetMainVolumeOfInput(string inputId)
    {
        foreach (IMixerMix mix in _mixes.Values)
        {
            if (mix.MixInputs.ContainsKey(inputId))
            {
                return mix.GetInputMainVolume(inputId);
            }
        }

        return -1;
    }

    /// <summary>
    /// Applies the main volume to each mix that holds the input; a mix without it is left
    /// untouched.
    /// </summary>
    public bool SetMainVolumeOfInput(string inputId, float mainVolume)
    {
        var done = false;
        foreach (IMixerMix mix in _mixes.Values)
        {
            done = mix.SetInputMainVolume(inputId, mainVolume);
        }

        return done;
    }

    public float GetChannelVolumeOfInputInMix(string mixId, string inputId)
    {
        if (!_mixes.ContainsKey(mixId))
        {
            return -1;
        }

        return _mixes[mixId].GetInputChannelVolume(inputId);
    }

    public bool SetChannelVolumeOfInputInMix(string mixId, string inputId, float channelVolume)
    {
        if (!_mixes.ContainsKey(mixId))
        {
            return false;
        }

        return _mixes[mixId].SetInputChannelVolume(inputId, channelVolume);
    }

    /// <summary>
    /// Returns false both for an unknown mix and for an input that is not in the mix.
    /// </summary>
    public bool GetChannelIsMutedOfInputInMix(string mixId, string inputId)
    {
        if (!_mixes.ContainsKey(mixId))
        {
            return false;
        }

        return _mixes[mixId].GetInputIsMuted(inputId);
    }

    public bool SetChannelIsMutedOfInputInMix(string mixId, string inputId, bool isMuted)
    {
        if (!_mixes.ContainsKey(mixId))
        {
            return false;
        }

        return _mixes[mixId].SetInputIsMuted(inputId, isMuted);
    }


    public bool AddOutputToMix(string mixId, IMixerOutput newOutput)
    {
        // The mix check comes before any removal, so an unknown mix id leaves the outputs of the
        // other mixes untouched.
        if (!_mixes.ContainsKey(mixId))
        {
            return false;
        }

        // The output id is removed from every mix that has it, including the target, so afterwards
        // only the target holds it. For example, adding "Virtual" to mix B takes it out of mix A,
        // which got it by default.
        foreach (IMixerMix mix in _mixes.Values)
        {
            if (mix.MixOutputs.ContainsKey(newOutput.OutputId))
            {
                mix.RemoveOutput(newOutput.OutputId);
            }
        }

        return _mixes[mixId].AddOutput(newOutput);
    }

    public bool RemoveOutputFromMix(string mixId, string outputId)
    {
        if (!_mixes.ContainsKey(mixId))
        {
            return false;
        }

        return _mixes[mixId].RemoveOutput(outputId);
    }

    public float GetVolumeOfOutputInMix(string mixId, string outputId)
    {
        if (!_mixes.ContainsKey(mixId))
        {
            return -1;
        }

        return _mixes[mixId].GetOutputVolume(outputId);
    }

    public bool SetVolumeOfOutputInMix(string mixId, string outputId, float volume)
    {
        if (!_mixes.ContainsKey(mixId))
        {
            return false;
        }

        return _mixes[mixId].SetOutputVolume(outputId, volume);
    }
}
