using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.Studio.Models;

namespace Obvoto.Studio.Configuration;

/// <summary>
/// Configuration values for the notification center.
/// </summary>
internal static class NotificationCenterConfiguration
{
    /// <summary>
    /// Interval between CMS poll cycles.
    /// </summary>
    public static TimeSpan CmsPollInterval { get; } = TimeSpan.FromMinutes(30);

    /// <summary>
    /// Configuration for the AppNotification → Notification bridge.
    /// Maps notification Name strings to their expected categories.
    /// </summary>
    public static AppNotificationBridgeConfig BridgeConfig { get; } = new(
        new Dictionary<string, NotificationCategory>
        {
            [PredefinedNotifications.LowDiskSpace.Name] = NotificationCategory.Info,
        });
}
