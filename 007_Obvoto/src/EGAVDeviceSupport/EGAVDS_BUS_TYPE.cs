/*
 * Unknown is 0, and USB and PCI follow implicitly as 1 and 2.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_BUS_TYPE
    {
        EGAVDS_BUS_TYPE_INVALID = -1,
        EGAVDS_BUS_TYPE_UNKOWN = 0,
        EGAVDS_BUS_TYPE_USB,
        EGAVDS_BUS_TYPE_PCI,
    }
}
