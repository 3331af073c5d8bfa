/*
 * Camera video modes are numbered 0 to 4, with -1 marking invalid and 5 named ALL after them.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum CAMERA_VIDEO_MODE
    {
        CAMERA_VIDEO_MODE_INVALID = -1,
        CAMERA_VIDEO_MODE_STANDARD = 0,
        CAMERA_VIDEO_MODE_VIDEO_CONFERENCING = 1,
        CAMERA_VIDEO_MODE_VERTICAL = 2,
        CAMERA_VIDEO_MODE_NINTENDO_SWITCH2 = 3,
        CAMERA_VIDEO_MODE_VIDEO_PRODUCTION = 4,
        CAMERA_VIDEO_MODE_ALL = 5,
    }
}
