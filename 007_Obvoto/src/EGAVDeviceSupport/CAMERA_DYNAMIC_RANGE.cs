/*
 * Dynamic range modes; INVALID is -1, so standard, wide and high are 0, 1 and 2.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_DYNAMIC_RANGE
    {
        CAMERA_DYNAMIC_RANGE_INVALID = -1,
        CAMERA_DYNAMIC_RANGE_STANDARD,
        CAMERA_DYNAMIC_RANGE_WIDE,
        CAMERA_DYNAMIC_RANGE_HIGH
    }
}
