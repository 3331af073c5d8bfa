using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Represents a model for managing notifications in the notification center.
/// </summary>
public interface INotificationCenterModel
{
    /// <summary>
    /// Gets the currently displayed notification, or <see langword="null"/> if no notification is displayed.
    /// </summary>
    NotificationModel? CurrentNotification { get; }

    /// <summary>
    /// Gets the queue of notifications.
    /// </summary>
    ObservableCollection<NotificationModel> Notifications { get; }

    /// <summary>
    /// Occurs when the currently displayed notification has changed.
    /// </summary>
    event EventHandler? CurrentNotificationChanged;

    /// <summary>
    /// Occurs when notifications for certain names or IDs have been removed from the
    /// queue.
    /// <br />
    /// This event can also be raised when the same notification name or ID is closed multiple times,
    /// in which case, the <see cref="NotificationsClosedEventArgs.InvalidationClose"/> property will be <see langword="true"/>.
    /// </summary>
    event EventHandler<NotificationsClosedEventArgs>? NotificationsClosed;

    /// <summary>
    /// Adds a notification to the queue.
    /// </summary>
    /// <param name="notificationData">A <see cref="NotificationData"/> instance which will
    /// be added to the queue.</param>
    /// <param name="context">An instance of <see cref="NotificationContext"/> allowing for
    /// customization of the notification as well as the host that it will be displayed in.</param>
    /// <returns>The <see cref="NotificationModel"/> that was queued.</returns>
    NotificationModel QueueNotification(NotificationData notificationData, NotificationContext? context = null);

    /// <summary>
    /// Queues a notification directly. Prefer this over <see cref="QueueNotification(NotificationData,NotificationContext?)"/>
    /// when notification actions need to reference the <see cref="NotificationModel"/>.
    /// </summary>
    /// <param name="notification">The notification to queue.</param>
    void QueueNotification(NotificationModel notification);

    /// <summary>
    /// Removes queued notifications with this name. By default the close counts as an invalidation,
    /// so NotificationsClosed reports InvalidationClose as true.
    /// </summary>
    void CloseNotifications(string? name, CloseSource closeSource = CloseSource.ProgrammaticInvalidation);

    /// <summary>
    /// The same as the overload above, but limited to the given scope.
    /// </summary>
    void CloseNotifications(string? name, NotificationScope scope, CloseSource closeSource = CloseSource.ProgrammaticInvalidation);

    /// <summary>
    /// Marks a notification name as disabled, which IsNotificationDisabled then reports as true for
    /// that name.
    /// </summary>
    void DisableNotification(string? name);
    /// <summary>
    /// Reports whether DisableNotification was called for this name. Both methods accept a null
    /// name.
    /// </summary>
    bool IsNotificationDisabled(string? name);
}
