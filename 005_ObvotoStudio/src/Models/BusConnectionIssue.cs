/*
 * Maps a device's bus connection status to at most one connection notice, then keeps the
 * notification center showing only that notice for the device. From picks the notice and the speed
 * names or Windows problem code that fill its text. UpdateNotifications closes every other listed
 * notice in the device's scope, then queues the chosen one. ShowDelay lets a Windows device
 * problem notice wait out a grace period before it is shown.
 */
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.EGAVDeviceSupport;
using Obvoto.Studio.Common.Models;

namespace Obvoto.Studio.Models;

internal sealed record BusConnectionIssue(
    NotificationData Notification,
    string? TargetSpeedName = null,
    string? ConnectedSpeedName = null,
    uint? OsProblemCode = null)
{
    /// <summary>
    /// Fallback used by From when the status gives no required speed name, and as the last choice
    /// for the connected speed in a warning.
    /// </summary>
    private const string DefaultRequiredSpeedName = "USB 3.0 (5 Gbps)";

    /// <summary>
    /// ShowDelay returns this only for the Windows device problem notice; every other notice gets
    /// zero.
    /// </summary>
    public static readonly TimeSpan OsProblemGracePeriod = TimeSpan.FromSeconds(5);
    /// <summary>
    /// Every notice From can return is listed here, so CloseOtherNotifications can close any of
    /// them.
    /// </summary>
    public static IReadOnlyList<NotificationData> AllNotifications { get; } = [
        PredefinedNotifications.BelowRecommendedUSBSpeed,
        PredefinedNotifications.InsufficientUSBSpeed,
        PredefinedNotifications.UnsupportedUSBConnection,
        PredefinedNotifications.LowPCIeBandwidth,
        PredefinedNotifications.DeviceDisabledInWindows,
        PredefinedNotifications.DeviceProblemInWindows
    ];

    /// <summary>
    /// Compares against the predefined notice from From, so only issues built with that notice get
    /// the grace period.
    /// </summary>
    public TimeSpan ShowDelay => Notification == PredefinedNotifications.DeviceProblemInWindows
        ? OsProblemGracePeriod
        : TimeSpan.Zero;

    /// <summary>
    /// Arm order matters: the ERROR arm with PCIE_LANES must stay above the plain ERROR arm, or
    /// it is never reached. Any level other than WARNING, ERROR or FATAL gives null, which makes
    /// UpdateNotifications close every listed notice for the device.
    /// </summary>
    public static BusConnectionIssue? From(BusConnectionStatus status) => status.Level switch
    {
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_WARNING =>
            new(
                PredefinedNotifications.BelowRecommendedUSBSpeed,
                status.RecommendedSpeedName ?? string.Empty,
                ConnectedSpeedName: status.ConnectedSpeedName ?? status.RequiredSpeedName ?? DefaultRequiredSpeedName
            ),
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_ERROR
            when status.Reason == EGAVDS_BUS_CONNECTION_STATUS.EGAVDS_BUS_CONNECTION_STATUS_PCIE_LANES =>
            new(PredefinedNotifications.LowPCIeBandwidth),
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_ERROR =>
            new(
                PredefinedNotifications.InsufficientUSBSpeed,
                status.RequiredSpeedName ?? DefaultRequiredSpeedName
            ),
        EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BUS_CONNECTION_STATUS_LEVEL_FATAL =>
            status.Reason == EGAVDS_BUS_CONNECTION_STATUS.EGAVDS_BUS_CONNECTION_STATUS_DISABLED_IN_WINDOWS
                ? new(PredefinedNotifications.DeviceDisabledInWindows)
                : status.Reason == EGAVDS_BUS_CONNECTION_STATUS.EGAVDS_BUS_CONNECTION_STATUS_PROBLEM_IN_WINDOWS
                    ? new(PredefinedNotifications.DeviceProblemInWindows, OsProblemCode: status.OsProblemCode)
                    : new(
                        PredefinedNotifications.UnsupportedUSBConnection,
                        status.RequiredSpeedName ?? DefaultRequiredSpeedName
                    ),
        _ => null
    };

    /// <summary>
    /// Null values are dropped, so the argument positions shift. A warning gives device name,
    /// recommended speed and connected speed. A PCIe issue gives only the device name. A Windows
    /// problem with code 43 gives device name and 43.
    /// </summary>
    public object[] GetDescriptionArgs(string deviceName) =>
        new object?[] { deviceName, TargetSpeedName, ConnectedSpeedName, OsProblemCode }.OfType<object>().ToArray();

    /// <summary>
    /// Closes notifications for the other connection issues of the device
    /// and queues the notification for <paramref name="issue"/>, if any.
    /// </summary>
    public static void UpdateNotifications(
        INotificationCenterModel notifications,
        BusConnectionIssue? issue,
        string deviceName,
        string deviceId
    )
    {
        // Closing comes before queuing and matches by name, so the current issue's notice stays
        // open while the others go. With a null issue, every listed notice is closed and nothing
        // is queued.
        CloseOtherNotifications(notifications, issue, deviceId);

        issue?.QueueNotification(notifications, deviceName, deviceId);
    }

    public static void CloseOtherNotifications(
        INotificationCenterModel notifications,
        BusConnectionIssue? issue,
        string deviceId
    )
    {
        // Limits closing to notices tagged with this device, so other devices' notices are left
        // alone.
        var scope = NotificationScope.ForDevice(deviceId);

        foreach (var data in AllNotifications)
        {
            // When issue is null the right side is null, so each listed notice is closed.
            if (data.Name != issue?.Notification.Name)
            {
                notifications.CloseNotifications(data.Name, scope);
            }
        }
    }

    /// <summary>
    /// Tags the notice with the same device id that CloseOtherNotifications uses for its scope.
    /// </summary>
    public void QueueNotification(INotificationCenterModel notifications, string deviceName, string deviceId)
        => notifications.QueueNotification(
            Notification,
            new NotificationContext(GetDescriptionArgs(deviceName)).ForDevice(deviceId)
        );
}
