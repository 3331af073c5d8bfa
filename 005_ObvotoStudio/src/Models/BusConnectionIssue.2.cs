/*
 * Turns a device's bus connection status into at most one notification and keeps the notification
 * center in step with it. From picks the notification definition and the speed names,
 * UpdateNotifications closes the device's other bus notifications and queues the chosen one, and
 * GetDescriptionArgs supplies the values for the notification text.
 */
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.Studio.Common.Models;

namespace Obvoto.Studio.Models;

/// <summary>
/// Represents the specific bus connection problem to report for a device.
/// </summary>
/// <param name="Notification">Notification definition to display.</param>
/// <param name="TargetSpeedName">Required link speed name, when applicable.</param>
/// <param name="ConnectedSpeedName">Current link speed name, when applicable.</param>
internal sealed record BusConnectionIssue(
    NotificationData Notification,
    string? TargetSpeedName = null,
    string? ConnectedSpeedName = null)
{
    /// <summary>
    /// Fallback speed name for when the status reports no required or connected speed.
    /// </summary>
    private const string DefaultRequiredSpeedName = "USB 3.0 (5 Gbps)";

    /// <summary>
    /// All notification definitions this feature can surface.
    /// </summary>
    public static IReadOnlyList<NotificationData> AllNotifications { get; } =
    [
        PredefinedNotifications.BelowRecommendedUSBSpeed,
        PredefinedNotifications.InsufficientUSBSpeed,
        PredefinedNotifications.UnsupportedUSBConnection,
        PredefinedNotifications.LowPCIeBandwidth,
    ];

    /// <summary>
    /// Maps an E-GAVDS bus connection status to the connection issue it represents, or
    /// <c>null</c> when the bus connection is supported.
    /// </summary>
    public static BusConnectionIssue? From(BusConnectionStatus status)
    {
        // Example: a warning whose recommended, connected and required names are all null gets an
        // empty target name and this default as the connected name. An error whose reason is low
        // PCIe bandwidth carries no speed names. Any other level returns null, which means there
        // is nothing to report.
        return status.Level switch
        {
            EGAVDeviceSupport.EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BCS_WARNING =>
                new BusConnectionIssue(
                    PredefinedNotifications.BelowRecommendedUSBSpeed,
                    TargetSpeedName: status.RecommendedSpeedName ?? string.Empty,
                    ConnectedSpeedName: status.ConnectedSpeedName ?? status.RequiredSpeedName ?? DefaultRequiredSpeedName),

            EGAVDeviceSupport.EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BCS_ERROR =>
                status.Reason == EGAVDeviceSupport.EGAVDS_BUS_CONNECTION_STATUS.EGAVDS_BCS_LOW_PCIE_BANDWIDTH
                    ? new BusConnectionIssue(PredefinedNotifications.LowPCIeBandwidth)
                    : new BusConnectionIssue(
                        PredefinedNotifications.InsufficientUSBSpeed,
                        TargetSpeedName: status.RequiredSpeedName ?? DefaultRequiredSpeedName),

            EGAVDeviceSupport.EGAVDS_BUS_CONNECTION_STATUS_LEVEL.EGAVDS_BCS_UNSUPPORTED =>
                new BusConnectionIssue(
                    PredefinedNotifications.UnsupportedUSBConnection,
                    TargetSpeedName: status.RequiredSpeedName ?? DefaultRequiredSpeedName),

            _ => null
        };
    }

    public object[] GetDescriptionArgs(string deviceName)
    {
        // OfType drops null entries, so the argument count depends on the issue. Low PCIe
        // bandwidth gives only the device name, error and unsupported give two values, and a
        // warning gives three.
        return new[] { deviceName, TargetSpeedName, ConnectedSpeedName }.OfType<object>().ToArray();
    }

    public static void UpdateNotifications(
        INotificationCenterModel notifications,
        BusConnectionIssue? issue,
        string deviceName,
        string deviceId)
    {
        var deviceScope = NotificationScope.ForDevice(deviceId);

        foreach (var notification in AllNotifications)
        {
            // When issue is null, the comparison is against null, so every definition with a
            // non-null name is closed for this device.
            if (notification.Name != issue?.Notification.Name)
            {
                notifications.CloseNotifications(notification.Name, deviceScope, CloseSource.Reconcile);
            }
        }

        if (issue is not null)
        {
            // Queued only after the other notifications are closed, and scoped to the same device
            // ID.
            notifications.QueueNotification(
                issue.Notification,
                new NotificationContext(issue.GetDescriptionArgs(deviceName)).ForDevice(deviceId));
        }
    }
}
