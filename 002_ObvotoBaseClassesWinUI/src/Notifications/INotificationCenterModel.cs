using System;
using System.Collections.ObjectModel;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Model interface for notification center functionality.
/// </summary>
public interface INotificationCenterModel
{
    /// <summary>
    /// Gets the current notification being displayed.
    /// </summary>
    NotificationModel? CurrentNotification { get; }

    /// <summary>
    /// Gets the collection of active notifications.
    /// </summary>
    ObservableCollection<NotificationModel> Notifications { get; }

    /// <summary>
    /// Event raised when the current notification changes.
    /// </summary>
    event EventHandler? CurrentNotificationChanged;

    /// <summary>
    /// Event raised when notifications are closed.
    /// </summary>
    event EventHandler<NotificationsClosedEventArgs>? NotificationsClosed;

    /// <summary>
    /// Queues a new notification to be displayed.
    /// </summary>
    /// <param name="notificationData">The notification data.</param>
    /// <param name="context">Notification context, use <c>null</c> for a <see cref="MachineWideNotificationContext"/>.</param>
    /// <returns>The created notification model.</returns>
    NotificationModel QueueNotification(NotificationData notificationData, NotificationContext? context = null);

    /// <summary>
    /// Queues an already-constructed simple notification.
    /// </summary>
    /// <param name="notification">The notification to queue.</param>
    /// <exception cref="ArgumentException">The notification already has hosted row content.</exception>
    void QueueNotification(NotificationModel notification);

    /// <summary>
    /// Closes all notifications with the specified name.
    /// </summary>
    /// <param name="name">The notification name.</param>
    /// <param name="closeSource">The semantic close reason.</param>
    void CloseNotifications(string name, CloseSource closeSource = CloseSource.ProgrammaticInvalidation);

    /// <summary>
    /// Closes all notifications with the specified name and scope.
    /// </summary>
    /// <param name="name">The notification name.</param>
    /// <param name="scope">The notification scope.</param>
    /// <param name="closeSource">The semantic close reason.</param>
    void CloseNotifications(string name, NotificationScope scope, CloseSource closeSource = CloseSource.ProgrammaticInvalidation);

    /// <summary>
    /// Disables notifications with the specified name from being displayed again.
    /// </summary>
    /// <param name="name">The notification name.</param>
    void DisableNotification(string name);

    /// <summary>
    /// Checks whether a notification name is currently suppressed by app-wide policy.
    /// </summary>
    /// <param name="name">The notification name.</param>
    /// <returns><see langword="true"/> when the notification must not be presented.</returns>
    bool IsNotificationDisabled(string name);
}
