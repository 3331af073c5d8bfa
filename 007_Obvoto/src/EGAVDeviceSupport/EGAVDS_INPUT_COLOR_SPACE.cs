/*
 * Incoming color space is RGB444 at 0, then YUV422, YUV444 and YUV420 at 1 to 3, with -1 for
 * invalid.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_INPUT_COLOR_SPACE
    {
        EGAVDS_INPUT_COLOR_SPACE_INVALID = -1,

        EGAVDS_INPUT_COLOR_SPACE_RGB444 = 0,
        EGAVDS_INPUT_COLOR_SPACE_YUV422 = 1,
        EGAVDS_INPUT_COLOR_SPACE_YUV444 = 2,
        EGAVDS_INPUT_COLOR_SPACE_YUV420 = 3,
    }
}
