/*
 * Exposes a read-only string id and name for an audio device.
 */
namespace Obvoto.WaveLink.AppLogic.Datatypes.Interfaces;

public interface IAudioDeviceInfo
{
    public string Id { get; }
    public string Name { get; }
}
