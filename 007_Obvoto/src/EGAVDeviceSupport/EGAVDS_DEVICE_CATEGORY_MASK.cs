/*
 * Each category gets one bit, 1, 2 and 4, which is 1 shifted by the category index. ALL is 7, the
 * union of the three.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_DEVICE_CATEGORY_MASK
    {
        EGAVDS_DEVICE_CATEGORY_MASK_CAPTURE = 1,
        EGAVDS_DEVICE_CATEGORY_MASK_CAMERA = 2,
        EGAVDS_DEVICE_CATEGORY_MASK_PROMPTER = 4,
        EGAVDS_DEVICE_CATEGORY_MASK_ALL = 7,
    }
}
