/*
 * Describes one mix: a named mix tied to a device id that holds inputs and outputs keyed by their
 * ids. Callers address an input or output by id and get back a value read from it, or a bool
 * saying whether the change was made.
 */
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Models;

public interface IMixerMix
{
    public string Id { get; }

    public string Name { get; set; }

    public string DeviceId { get; }


    public IReadOnlyDictionary<string, IMixerInput> MixInputs { get; }

    public IReadOnlyDictionary<string, IMixerOutput> MixOutputs { get; }


    public bool AddInput(IMixerInput newInput);

    public bool RemoveInput(string inputId);

    /// <summary>
    /// In MixerMix, the getters return -1 (false for mute) when the id is not in the mix.
    /// </summary>
    public float GetInputMainVolume(string inputId);

    public bool SetInputMainVolume(string inputId, float mainVolume);

    public float GetInputChannelVolume(string inputId);

    public bool SetInputChannelVolume(string inputId, float channelVolume);

    public bool GetInputIsMuted(string inputId);

    public bool SetInputIsMuted(string inputId, bool isMuted);


    public bool AddOutput(IMixerOutput newOutput);

    public bool RemoveOutput(string outputId);

    public float GetOutputVolume(string outputId);

    public bool SetOutputVolume(string outputId, float volume);
}
