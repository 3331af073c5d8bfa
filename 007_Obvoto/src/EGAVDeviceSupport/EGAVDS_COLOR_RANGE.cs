/*
 * Color range handling is bypass 0, expand 1 or shrink 2, with -1 for invalid.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_COLOR_RANGE
    {
        EGAVDS_COLOR_RANGE_INVALID = -1,
        EGAVDS_COLOR_RANGE_BYPASS = 0,
        EGAVDS_COLOR_RANGE_EXPAND = 1,
        EGAVDS_COLOR_RANGE_SHRINK = 2,
    }
}
