/*
 * EDID modes are internal 0, display 1, mix 2, and the auto modes 3 and 4, with -1 for invalid.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_EDID_MODE
    {
        EGAVDS_EDID_MODE_INVALID = -1,
        EGAVDS_EDID_MODE_INTERNAL = 0,
        EGAVDS_EDID_MODE_DISPLAY = 1,
        EGAVDS_EDID_MODE_MIX = 2,
        EGAVDS_EDID_AUTO_ONCE = 3,
        EGAVDS_EDID_AUTO_CONTINUOUS = 4,
    }
}
