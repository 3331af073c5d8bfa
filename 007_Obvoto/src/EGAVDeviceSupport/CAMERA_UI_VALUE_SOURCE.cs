/*
 * How a camera property's displayed value is obtained, numbered 0 to 3.
 */
namespace Obvoto.EGAVDeviceSupport
{

    public enum CAMERA_UI_VALUE_SOURCE
    {
        CAMERA_UI_VALUE_SOURCE_RAW_PASSTHROUGH = 0,
        CAMERA_UI_VALUE_SOURCE_LOOKUP_TABLE,
        CAMERA_UI_VALUE_SOURCE_OPTION_LIST,
        CAMERA_UI_VALUE_SOURCE_CONTINUOUS
    }
}
