/*
 * Left and right peak levels; the array constructor takes the first two channels and uses 0 for
 * missing ones.
 */
namespace Obvoto.Studio.Common.Models.AudioDevice;

public readonly record struct AudioVolumeData(float LevelLeft, float LevelRight)
{
    public AudioVolumeData(float[] volumeArray, uint channelCount)
        : this(
            channelCount >= 1 ? volumeArray[0] : 0,
            channelCount >= 2 ? volumeArray[1] : 0)
    {
    }
}
