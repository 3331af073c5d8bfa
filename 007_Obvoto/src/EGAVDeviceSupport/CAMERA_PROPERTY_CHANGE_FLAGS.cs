/*
 * Bit flags naming which parts of a camera property changed.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_PROPERTY_CHANGE_FLAGS
    {
        /// <summary>
        /// Each member is a distinct power of two, so VALUE | RANGE gives 3; NONE is 0.
        /// </summary>
        CAMERA_PROPERTY_CHANGE_NONE = 0,
        CAMERA_PROPERTY_CHANGE_VALUE = 1 << 0,
        CAMERA_PROPERTY_CHANGE_RANGE = 1 << 1,
        CAMERA_PROPERTY_CHANGE_DEFAULT = 1 << 2,
        CAMERA_PROPERTY_CHANGE_ENABLED = 1 << 3,

        CAMERA_PROPERTY_CHANGE_AUTO_LOCK = 1 << 4
    }
}
