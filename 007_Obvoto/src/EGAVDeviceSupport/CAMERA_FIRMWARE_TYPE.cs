/*
 * Firmware component kinds; INVALID is -1, so base, ISP and IQ are 0 to 2.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_FIRMWARE_TYPE
    {
        CAMERA_FIRMWARE_TYPE_INVALID = -1,
        CAMERA_FIRMWARE_TYPE_BASE,
        CAMERA_FIRMWARE_TYPE_ISP,
        CAMERA_FIRMWARE_TYPE_IQ
    }
}
