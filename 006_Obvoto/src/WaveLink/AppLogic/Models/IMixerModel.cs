/*
 * Describes the top-level mixer state: mixes keyed by mix id, with operations that reach into a
 * named mix to add, remove or adjust its inputs and outputs. Main volume is addressed by input id
 * alone, while channel volume, mute and output volume are addressed per mix and input or output
 * id.
 */
using System.Collections.Generic;

namespace Obvoto.WaveLink.AppLogic.Models;

public interface IMixerModel
{
    public IReadOnlyDictionary<string, IMixerMix> Mixes { get; }

    public bool AddMix(string mixId, string mixName, string mixDeviceId);

    public bool RemoveMix(string mixId);

    public bool AddInputToMix(string mixId, IMixerInput newInput);

    public bool RemoveInputFromMix(string mixId, string inputId);

    public float GetMainVolumeOfInput(string inputId);

    public bool SetMainVolumeOfInput(string inputId, float mainVolume);

    public float GetChannelVolumeOfInputInMix(string mixId, string inputId);

    public bool SetChannelVolumeOfInputInMix(string mixId, string inputId, float channelVolume);

    public bool GetChannelIsMutedOfInputInMix(string mixId, string inputId);

    public bool SetChannelIsMutedOfInputInMix(string mixId, string inputId, bool isMuted);


    public bool AddOutputToMix(string mixId, IMixerOutput newOutput);

    public bool RemoveOutputFromMix(string mixId, string outputId);

    public float GetVolumeOfOutputInMix(string mixId, string outputId);

    public bool SetVolumeOfOutputInMix(string mixId, string outputId, float volume);
}
