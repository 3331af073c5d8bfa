/*
 * Tags the kind of payload an event carries: none 0, scalar types 1 to 6, string 7, error 8, and
 * prompter or camera property records 9 to 11. Every value is explicit, so adding members leaves
 * these numbers fixed.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_EVENT_DATA_TYPE
    {
        EGAVDS_EVENT_DATA_TYPE_NONE = 0,
        EGAVDS_EVENT_DATA_TYPE_BOOL = 1,
        EGAVDS_EVENT_DATA_TYPE_INT32 = 2,
        EGAVDS_EVENT_DATA_TYPE_INT64 = 3,
        EGAVDS_EVENT_DATA_TYPE_UINT32 = 4,
        EGAVDS_EVENT_DATA_TYPE_UINT64 = 5,
        EGAVDS_EVENT_DATA_TYPE_DOUBLE = 6,
        EGAVDS_EVENT_DATA_TYPE_STRING = 7,
        EGAVDS_EVENT_DATA_TYPE_ERROR = 8,
        EGAVDS_EVENT_DATA_TYPE_PROMPTER_DEVICE_ID = 9,
        EGAVDS_EVENT_DATA_TYPE_CAMERA_PROPERTY = 10,
        EGAVDS_EVENT_DATA_TYPE_CAMERA_UI_PROPERTY = 11,
    }
}
