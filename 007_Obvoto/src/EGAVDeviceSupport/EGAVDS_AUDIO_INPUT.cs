/*
 * Audio source is HDMI or analog; the default 0 means invalid.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_AUDIO_INPUT
    {
        EGAVDS_AUDIO_INPUT_INVALID = 0,
        EGAVDS_AUDIO_INPUT_HDMI = 1,
        EGAVDS_AUDIO_INPUT_ANALOG = 2,
    }
}
