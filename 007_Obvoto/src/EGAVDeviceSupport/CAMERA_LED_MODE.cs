/*
 * LED modes: -1 invalid, then always off, on while streaming and always on as 0 to 2.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_LED_MODE
    {
        CAMERA_LED_MODE_INVALID = -1,
        CAMERA_LED_MODE_ALWAYS_OFF,
        CAMERA_LED_MODE_ON_WHEN_STREAMING,
        CAMERA_LED_MODE_ALWAYS_ON
    }
}
