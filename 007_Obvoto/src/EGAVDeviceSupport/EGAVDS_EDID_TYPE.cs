/*
 * EDID kinds are default 0, custom 1, user 2 and passthrough 3.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_EDID_TYPE
    {
        EGAVDS_EDID_TYPE_DEFAULT = 0,
        EGAVDS_EDID_TYPE_CUSTOM = 1,
        EGAVDS_EDID_TYPE_USER = 2,
        EGAVDS_EDID_TYPE_PASSTHROUGH = 3,
    }
}
