/*
 * Stores one mix's inputs and outputs in two dictionaries keyed by id and exposes them read-only.
 * Lookups by an unknown id do not throw: getters return -1 (false for mute) and setters return
 * false. Every new mix starts with an output keyed "Virtual".
 */
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Models;

internal class MixerMix : IMixerMix
{
    private Dictionary<string, IMixerInput> _inputs;
    private Dictionary<string, IMixerOutput> _outputs;

    public MixerMix(string id, string name, string deviceId)
    {
        Id = id;
        Name = name;
        DeviceId = deviceId;
        _inputs = new Dictionary<string, IMixerInput>();
        _outputs = new Dictionary<string, IMixerOutput>();
        // A new mix starts with a "Virtual" output at volume 1, which RemoveOutput or AddOutput
        // can still remove or replace.
        _outputs.Add("Virtual", new MixerOutput("Virtual"));
    }


    public string Id { get; init; }

    public string Name { get; set; }

    public string DeviceId { get; init; }

    public IReadOnlyDictionary<string, IMixerInput> MixInputs => _inputs;

    public IReadOnlyDictionary<string, IMixerOutput> MixOutputs => _outputs;


    public bool AddInput(IMixerInput newInput)
    {
        // Adding an id that is already present replaces the stored input. The added input is then
        // reset to unmuted with channel volume 1, while its main volume is kept. ContainsKey right
        // after the indexer write is true, so this returns true unless an exception is thrown.
        _inputs[newInput.InputId] = newInput;
        _inputs[newInput.InputId].SetIsMuted(false);
        _inputs[newInput.InputId].SetChannelVolume(1);
        return _inputs.ContainsKey(newInput.InputId);
    }

    public bool RemoveInput(string inputId)
    {
        return _inputs.Remove(inputId);
    }

    public float GetInputMainVolume(string inputId)
    {
        if (_inputs.ContainsKey(inputId))
        {
            return _inputs[inputId].MainVolume;
        }

        // -1 marks an unknown input; it lies outside the [0,1] volume range, so callers can tell
        // it apart from a real volume.
        return -1;
    }

    public bool SetInputMainVolume(string inputId, float mainVolume)
    {
        if (_inputs.ContainsKey(inputId))
        {
            _inputs[inputId].SetMainVolume(mainVolume);
            return true;
        }

        return false;
    }

    public float GetInputChannelVolume(string inputId)
    {
        if (_inputs.ContainsKey(inputId))
        {
            return _inputs[inputId].ChannelVolume;
        }

        return -1;
    }

    public bool SetInputChannelVolume(string inputId, float channelVolume)
    {
        if (_inputs.ContainsKey(inputId))
        {
            _inputs[inputId].SetChannelVolume(channelVolume);
            return true;
        }

        return false;
    }

    public bool GetInputIsMuted(string inputId)
    {
        if (_inputs.ContainsKey(inputId))
        {
            return _inputs[inputId].IsMuted;
        }

        // An unknown input reads as not muted, so false here cannot tell a missing input from an
        // unmuted one.
        return false;
    }

    public bool SetInputIsMuted(string inputId, bool isMuted)
    {
        if (_inputs.ContainsKey(inputId))
        {
            _inputs[inputId].SetIsMuted(isMuted);
            return true;
        }

        return false;
    }


    public bool AddOutput(IMixerOutput newOutput)
    {
        // As with AddInput, an existing id is replaced, and the result is true.
        _outputs[newOutput.OutputId] = newOutput;
        return _outputs.ContainsKey(newOutput.OutputId);
    }

    public bool RemoveOutput(string outputId)
    {
        return _outputs.Remove(outputId);
    }

    public float GetOutputVolume(string outputId)
    {
        if (_outputs.ContainsKey(outputId))
        {
            return _outputs[outputId].Volume;
        }

        return -1;
    }

    public bool SetOutputVolume(string outputId, float volume)
    {
        if (_outputs.ContainsKey(outputId))
        {
            _outputs[outputId].SetVolume(volume);
            return true;
        }

        return false;
    }
}
