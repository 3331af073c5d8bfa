/*
 * Holds one output's id and volume, which defaults to 1 and changes only through SetVolume.
 */
namespace Obvoto.WaveLink.AppLogic.Models;

internal class MixerOutput : IMixerOutput
{
    public MixerOutput(string outputId, float volume = 1)
    {
        OutputId = outputId;
        Volume = volume;
    }


    public string OutputId { get; init; }

    public float Volume { get; private set; }


    public void SetVolume(float volume)
    {
        Volume = volume;
    }
}
