namespace Obvoto.EGAVDeviceSupport
{
    /// <summary>
    /// Implicit values run 0 to 5 in order of rising severity; reordering them changes both the
    /// shared numbers and any severity comparison.
    /// </summary>
    public enum EGAVDS_BUS_CONNECTION_STATUS_LEVEL
    {
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL_UNKNOWN,
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL_OK,
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL_INFO,
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL_WARNING,
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL_ERROR,
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL_FATAL,
    }
}
