/*
 * Charging power levels are indexes 0 to 3, not watts; the wattage appears only in the names.
 */
namespace Obvoto.EGAVDeviceSupport
{
    public enum EGAVDS_CHARGING_POWER
    {
        EGAVDS_CHARGING_POWER_INVALID = -1,
        EGAVDS_CHARGING_POWER_0_0_WATT = 0,
        EGAVDS_CHARGING_POWER_4_5_WATT = 1,
        EGAVDS_CHARGING_POWER_7_5_WATT = 2,
        EGAVDS_CHARGING_POWER_15_0_WATT = 3,
    }
}
