/*
 * Keeps an ordered queue of in-app notifications and mirrors its head as CurrentNotification,
 * updated from the collection's own change event. Queuing checks the disabled names first, then,
 * on the UI thread, closes earlier notifications of the same name and scope, subscribes to Closed
 * and appends. Within this class an item leaves the queue only through its Closed event, so
 * closing a model by the user, by a name-based close or by the auto-close timer is what removes
 * it.
 */
using System.Collections.ObjectModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// The application's queue of in-app notifications; the first one is shown. A notification replaces the one of
/// the same name and scope unless its data allows several. Names the user turned off (kept in
/// <see cref="CommonUiSettings.DisabledNotifications"/>) are not queued. The queue changes on the UI thread.
/// </summary>
public sealed class NotificationCenterModel : INotificationCenterModel
{
    /// <summary>How long a notification that closes by itself stays.</summary>
    public static readonly TimeSpan AutoCloseDelay = TimeSpan.FromSeconds(10);

    private readonly ISettingsService _settings;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly TimeProvider _timeProvider;

    public NotificationCenterModel(ISettingsService settings, IDispatcherQueueWrapper dispatcherQueue, TimeProvider timeProvider)
    {
        _settings = settings;
        _dispatcherQueue = dispatcherQueue;
        _timeProvider = timeProvider;
        // Fires after each add, remove or reset, so CurrentNotification is the head of the queue,
        // or null when the queue is empty.
        Notifications.CollectionChanged += (_, _) => CurrentNotification = Notifications.FirstOrDefault();
    }

    public NotificationModel? CurrentNotification
    {
        get;
        private set
        {
            // Compared by reference: a new model with equal data still counts as a change.
            if (!ReferenceEquals(field, value))
            {
                field = value;
                CurrentNotificationChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public ObservableCollection<NotificationModel> Notifications { get; } = [];

    public event EventHandler? CurrentNotificationChanged;

    public event EventHandler<NotificationsClosedEventArgs>? NotificationsClosed;

    public NotificationModel QueueNotification(NotificationData notificationData, NotificationContext? context = null)
    {
        var notification = new NotificationModel(notificationData, context);
        QueueNotification(notification);
        return notification;
    }

    public void QueueNotification(NotificationModel notification)
    {
        // Checked on the calling thread before any dispatch; a disabled name is dropped
        // unsubscribed, though the first overload still returns the unqueued model.
        if (IsNotificationDisabled(notification.Name))
        {
            return;
        }
        OnUiThread(() =>
        {
            if (!notification.AllowMultiplePerName)
            {
                // Runs before the add, so the new notification can't match itself; each closed
                // match is removed by its Closed handler.
                CloseWhere(n => n.Name == notification.Name && n.Scope.Equals(notification.Scope), CloseSource.ProgrammaticInvalidation);
            }
            notification.Closed += OnNotificationClosed;
            Notifications.Add(notification);
            if (notification.Data.ShouldAutoClose)
            {
                _ = CloseLaterAsync(notification);
            }
        });
    }

    public void CloseNotifications(string? name, CloseSource closeSource = CloseSource.ProgrammaticInvalidation) =>
        Close(name, null, closeSource);

    public void CloseNotifications(string? name, NotificationScope scope, CloseSource closeSource = CloseSource.ProgrammaticInvalidation) =>
        Close(name, scope, closeSource);

    public void DisableNotification(string? name)
    {
        if (name is null)
        {
            return;
        }
        // The stored names plus this one; a name already there leaves the set the same size.
        var disabled = new HashSet<string>(_settings.Get(CommonUiSettings.DisabledNotifications)) { name };
        _settings.Set(CommonUiSettings.DisabledNotifications, disabled);
        CloseNotifications(name, CloseSource.Programmatic);
    }

    public bool IsNotificationDisabled(string? name) =>
        name is not null && _settings.Get(CommonUiSettings.DisabledNotifications).Contains(name);

    private void Close(string? name, NotificationScope? scope, CloseSource closeSource) => OnUiThread(() =>
    {
        CloseWhere(n => n.Name == name && (scope is null || n.Scope.Equals(scope)), closeSource);
        // Raised even when nothing was open, so listeners can settle what they keep for the name.
        NotificationsClosed?.Invoke(this, new NotificationsClosedEventArgs(name ?? string.Empty, scope, closeSource));
    });

    private void CloseWhere(Func<NotificationModel, bool> predicate, CloseSource closeSource)
    {
        // ToList takes a snapshot because on the UI thread each Close removes its item from
        // Notifications during the loop.
        foreach (var notification in Notifications.Where(predicate).ToList())
        {
            notification.Close(closeSource);
        }
    }

    private void OnNotificationClosed(object? sender, CloseSource closeSource)
    {
        var notification = (NotificationModel)sender!;
        notification.Closed -= OnNotificationClosed;
        // Close can be called from any thread by outside code, so the removal is routed to the UI
        // thread.
        OnUiThread(() => Notifications.Remove(notification));
    }

    private async Task CloseLaterAsync(NotificationModel notification)
    {
        // The injected TimeProvider drives the ten-second wait; a notification already closed by
        // then ignores the second Close.
        await Task.Delay(AutoCloseDelay, _timeProvider);
        OnUiThread(() => notification.Close(CloseSource.Programmatic));
    }

    private void OnUiThread(Action action)
    {
        // Inline when already on the UI thread, so queue changes made there are visible at once;
        // otherwise the action is enqueued.
        if (_dispatcherQueue.HasThreadAccess)
        {
            action();
        }
        else
        {
            _dispatcherQueue.TryEnqueue(() => action());
        }
    }
}
