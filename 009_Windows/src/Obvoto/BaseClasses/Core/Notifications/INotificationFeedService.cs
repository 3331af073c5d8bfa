using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.Core.Notifications;

/// <summary>
/// Shared notification center that merges app-lifetime notifications with CMS feed entries.
/// </summary>
public interface INotificationFeedService
{
    /// <summary>
    /// The merged list of app and CMS notifications. NotificationsChanged is raised so views can
    /// re-read this list and UnreadCount.
    /// </summary>
    IReadOnlyList<NotificationFeedItem> Notifications { get; }

    int UnreadCount { get; }

    event EventHandler NotificationsChanged;

    bool IsRead(Guid notificationId);

    void AddAppNotification(NotificationFeedItem item);

    /// <summary>
    /// Returns false when no app notification has this id; the delegate maps the old item to its
    /// replacement.
    /// </summary>
    bool UpdateAppNotification(Guid notificationId, Func<NotificationFeedItem, NotificationFeedItem> update);

    void MarkAppNotificationAsRead(Guid notificationId);

    void Dismiss(Guid notificationId);

    void DismissAll();

    void MarkAllAsRead();

    /// <summary>
    /// Fetches notifications from a CMS into the feed.
    /// </summary>
    Task RefreshCmsNotificationsAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Refreshes on the given interval until the token is cancelled.
    /// </summary>
    Task RunCmsPollingAsync(TimeSpan interval, CancellationToken cancellationToken);
}
