/*
 * Immutable snapshot of a bus connection's status level, reason and speed names, built from native
 * connection info or taken as Unknown.
 */
using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Common.Models;

public sealed record BusConnectionStatus(
    EGAVDS_BUS_CONNECTION_STATUS_LEVEL Level,
    EGAVDS_BUS_CONNECTION_STATUS Reason,
    string? ConnectedSpeedName = null,
    string? RequiredSpeedName = null,
    string? RecommendedSpeedName = null
)
{
    public static BusConnectionStatus Unknown { get; } = new(
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_UNKNOWN,
        EGAVDS_BUS_CONNECTION_STATUS.EGAVDS_BUS_CONNECTION_STATUS_NONE);

    /// <summary>
    /// True only for the minor, major and critical levels; unknown and every other level count as
    /// no issue.
    /// </summary>
    public bool IsIssue => Level is
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_MINOR_ISSUE or
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_MAJOR_ISSUE or
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_CRITICAL;

    /// <summary>
    /// Empty speed names become null, so consumers only need a null check to know whether a name
    /// was reported.
    /// </summary>
    public static BusConnectionStatus From(EGAVDS_BUS_CONNECTION_INFO info) =>
        new(info.statusLevel, info.status,
            NullIfEmpty(info.connectedSpeedName),
            NullIfEmpty(info.requiredSpeedName),
            NullIfEmpty(info.recommendedSpeedName));

    static string? NullIfEmpty(string? value) => string.IsNullOrEmpty(value) ? null : value;
}
