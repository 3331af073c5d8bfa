namespace Obvoto.WaveLink.AppLogic.Models;

public interface IMixerInput
{
    /// <summary>
    /// The id of the input
    /// </summary>
    public string InputId { get; }

    /// <summary>
    /// Main Volume of the input [0,1]
    /// </summary>
    public float MainVolume { get; }

    /// <summary>
    /// Channel Volume of the input [0,1]
    /// </summary>
    public float ChannelVolume { get; }

    /// <summary>
    /// If the input is muted
    /// </summary>
    public bool IsMuted { get; }


    /// <summary>
    /// Set the main volume of the input
    /// </summary>
    /// <param name="mainVolume">Main Volume of the input [0,1]</param>
    public void SetMainVolume(float mainVolume);

    /// <summary>
    /// Set the channel volume of the input
    /// </summary>
    /// <param name="channelVolume">Channel Volume of the input [0,1]</param>
    public void SetChannelVolume(float channelVolume);

    /// <summary>
    /// Set if the input is muted
    /// </summary>
    /// <param name="isMuted">true if the input is muted, false otherwise</param>
    public void SetIsMuted(bool isMuted);
}
