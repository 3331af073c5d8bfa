/*
 * Display units for camera property values, numbered from NONE at 0 upward in declaration order.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_UI_UNIT
    {
        /// <summary>
        /// Members after NONE take 1, 2, 3 in order, so PERCENT is 1 and NS is 13; inserting a
        /// member renumbers all later ones.
        /// </summary>
        CAMERA_UI_UNIT_NONE = 0,
        CAMERA_UI_UNIT_PERCENT,
        CAMERA_UI_UNIT_KELVIN,
        CAMERA_UI_UNIT_MILLISECONDS,
        CAMERA_UI_UNIT_EV_TENTHS,
        CAMERA_UI_UNIT_ISO,
        CAMERA_UI_UNIT_ZOOM_FACTOR,
        CAMERA_UI_UNIT_DEGREES,
        CAMERA_UI_UNIT_CENTIMETERS,
        CAMERA_UI_UNIT_INCHES,
        CAMERA_UI_UNIT_SHUTTER_FRACTION,
        CAMERA_UI_UNIT_OPTION_INDEX,
        CAMERA_UI_UNIT_DB,
        CAMERA_UI_UNIT_NS
    }
}
