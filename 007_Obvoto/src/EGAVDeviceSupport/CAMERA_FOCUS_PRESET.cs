/*
 * Focus distance presets, with -1 invalid and near, mid, far as 0 to 2.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_FOCUS_PRESET
    {
        CAMERA_FOCUS_PRESET_INVALID = -1,
        CAMERA_FOCUS_PRESET_NEAR,
        CAMERA_FOCUS_PRESET_MID,
        CAMERA_FOCUS_PRESET_FAR
    }
}
