/*
 * Three channel tabs valued 0 to 2; Apps is the default.
 */
namespace Obvoto.WaveLink.Views.MixingTable;

public enum ChannelTab
{
    Apps,
    SoundEffects,
    Ducking
}
