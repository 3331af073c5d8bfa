using Obvoto.EGAVDeviceSupport;

namespace Obvoto.Studio.Common.Models;

/// <summary>
/// The level and reason of a device's bus-connection status.
///
/// Carries the level and reason that drive the attention-slot warning icon, plus the optional
/// bandwidth speed names a speed mismatch supplies.
/// </summary>
public sealed record BusConnectionStatus(
    EGAVDS_BUS_CONNECTION_STATUS_LEVEL Level,
    EGAVDS_BUS_CONNECTION_STATUS Reason,
    string? ConnectedSpeedName = null,
    string? RequiredSpeedName = null,
    string? RecommendedSpeedName = null,
    uint OsProblemCode = 0)
{
    /// <summary>Initial value: an unknown level with no reason.</summary>
    public static BusConnectionStatus Unknown { get; } =
        new BusConnectionStatus(EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_UNKNOWN, EGAVDS_BUS_CONNECTION_STATUS.EGAVDS_BUS_CONNECTION_STATUS_NONE);

    /// <summary>True when this status warrants the attention icon.</summary>
    public bool IsIssue => Level is EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_INFO
        or EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_WARNING
        or EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_ERROR;

    /// <summary>Builds the in-process state from a driver <c>EGAVDS_BUS_CONNECTION_INFO</c>.</summary>
    public static BusConnectionStatus From(EGAVDS_BUS_CONNECTION_INFO info) => new(
        info.statusLevel,
        info.status,
        NullIfEmpty(info.connectedSpeedName),
        NullIfEmpty(info.requiredSpeedName),
        NullIfEmpty(info.recommendedSpeedName),
        info.osProblemCode);

    /// <summary>
    /// Driver speed names arrive as strings. An empty one becomes null so consumers test a single
    /// condition for an absent speed, matching the null defaults used by the constructor and
    /// Unknown. A null input also maps to null, since IsNullOrEmpty accepts it.
    /// </summary>
    private static string? NullIfEmpty(string value) => string.IsNullOrEmpty(value) ? null : value;
}
