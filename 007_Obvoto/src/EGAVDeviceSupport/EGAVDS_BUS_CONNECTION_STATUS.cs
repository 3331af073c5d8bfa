namespace Obvoto.EGAVDeviceSupport
{
    /// <summary>
    /// Members are implicitly numbered 0 to 6, so adding one in the middle shifts the values after
    /// it.
    /// </summary>
    public enum EGAVDS_BUS_CONNECTION_STATUS
    {
        EGAVDS_BUS_CONNECTION_STATUS_NONE,
        EGAVDS_BUS_CONNECTION_STATUS_BELOW_RECOMMENDED,
        EGAVDS_BUS_CONNECTION_STATUS_BELOW_REQUIRED,
        EGAVDS_BUS_CONNECTION_STATUS_PCIE_LANES,
        EGAVDS_BUS_CONNECTION_STATUS_USB2_ATTACHED,
        EGAVDS_BUS_CONNECTION_STATUS_DISABLED_IN_WINDOWS,
        EGAVDS_BUS_CONNECTION_STATUS_PROBLEM_IN_WINDOWS,
    }
}
