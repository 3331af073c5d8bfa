/*
 * Camera device kinds as integer codes, with -1 marking an invalid device.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_DEVICE_TYPE
    {
        CAMERA_DEVICE_TYPE_INVALID = -1,
        CAMERA_DEVICE_TYPE_FACECAM = 0,
        CAMERA_DEVICE_TYPE_FACECAM_PRO = 1,
        CAMERA_DEVICE_TYPE_FACECAM_NEO = 2,
        CAMERA_DEVICE_TYPE_FACECAM_MK2 = 3,
        CAMERA_DEVICE_TYPE_FACECAM_MK2_REV2 = 4,
        CAMERA_DEVICE_TYPE_FACECAM_4K = 5,
        /// <summary>
        /// The values jump from 5 to 100 and then 200, so these codes are not contiguous and cannot
        /// serve as array indices.
        /// </summary>
        CAMERA_DEVICE_TYPE_CAM_LINK = 100,
        CAMERA_DEVICE_TYPE_GENERIC_WEBCAM = 200
    }
}
