/*
 * Device category is a plain index: capture 0, camera 1, prompter 2.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_DEVICE_CATEGORY
    {
        EGAVDS_DEVICE_CATEGORY_CAPTURE = 0,
        EGAVDS_DEVICE_CATEGORY_CAMERA = 1,
        EGAVDS_DEVICE_CATEGORY_PROMPTER = 2,
    }
}
