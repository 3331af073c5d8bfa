/*
 * A mix output: an id plus a volume changed only through SetVolume.
 */
namespace Obvoto.WaveLink.AppLogic.Models;

public interface IMixerOutput
{
    public string OutputId { get; }

    public float Volume { get; }


    public void SetVolume(float volume);
}
