/*
 * Anti-flicker modes as integer codes; INVALID is -1, so disabled starts at 0.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_ANTI_FLICKER
    {
        CAMERA_ANTI_FLICKER_INVALID = -1,
        CAMERA_ANTI_FLICKER_DISABLED,
        CAMERA_ANTI_FLICKER_50HZ,
        CAMERA_ANTI_FLICKER_60HZ,
        CAMERA_ANTI_FLICKER_AUTO
    }
}
