/*
 * Holds one input's id, main volume, channel volume and mute flag, each changed only through its
 * setter method. Both volumes default to 1, and mute starts false.
 */
namespace Obvoto.WaveLink.AppLogic.Models;

internal class MixerInput : IMixerInput
{
    public MixerInput(string inputId, float mainVolume = 1, float channelVolume = 1)
    {
        InputId = inputId;
        MainVolume = mainVolume;
        ChannelVolume = channelVolume;
    }


    public string InputId { get; init; }

    public float MainVolume { get; private set; }

    public float ChannelVolume { get; private set; }

    public bool IsMuted { get; private set; }


    public void SetMainVolume(float mainVolume)
    {
        MainVolume = mainVolume;
    }

    public void SetChannelVolume(float channelVolume)
    {
        ChannelVolume = channelVolume;
    }

    public void SetIsMuted(bool isMuted)
    {
        IsMuted = isMuted;
    }
}
