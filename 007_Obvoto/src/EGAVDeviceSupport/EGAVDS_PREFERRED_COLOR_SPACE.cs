/*
 * Preferred formats are NV12 0, YUY2 1, H264 2 and MJPG 3; the final member is implicitly 4, the
 * number of formats.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_PREFERRED_COLOR_SPACE
    {
        EGAVDS_PREFERRED_COLOR_SPACE_INVALID = -1,
        EGAVDS_PREFERRED_COLOR_SPACE_NV12 = 0,
        EGAVDS_PREFERRED_COLOR_SPACE_YUY2 = 1,
        EGAVDS_PREFERRED_COLOR_SPACE_H264 = 2,
        EGAVDS_PREFERRED_COLOR_SPACE_MJPG = 3,
        NUM_EGAVDS_PREFERRED_COLOR_SPACE,
    }
}
