/*
 * Focus metering modes, with -1 invalid and center, spot, average numbered 0 to 2.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_FOCUS_METERING
    {
        CAMERA_FOCUS_METERING_INVALID = -1,
        CAMERA_FOCUS_METERING_CENTER,
        CAMERA_FOCUS_METERING_SPOT,
        CAMERA_FOCUS_METERING_AVERAGE
    }
}
