/*
 * Event modules are numbered 0 to 2; COUNT is 3, one past the last module.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_EVENT_MODULE
    {
        EGAVDS_EVENT_MODULE_CAPTURE = 0,
        EGAVDS_EVENT_MODULE_PROMPTER = 1, // in core: EGAVDS_EVENT_MODULE_CONTROL = 1,
        EGAVDS_EVENT_MODULE_CAMERA = 2,
        EGAVDS_EVENT_MODULE_COUNT = 3,
    }
}
