/*
 * Mirrors the model's queue as a parallel list of NotificationViewModel wrappers, built once from
 * the current queue and then kept in step by replaying each collection change. After every change
 * CurrentNotification is set to the first wrapper, and all queuing, closing and disabling calls go
 * straight to the model.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// The in-app notifications for the views: <see cref="Notifications"/> follows the
/// <see cref="INotificationCenterModel"/>'s queue, and <see cref="CurrentNotification"/> is the one shown.
/// Queuing and closing go to the model.
/// </summary>
public sealed partial class NotificationCenterViewModel : ObservableObject
{
    private readonly INotificationCenterModel _model;

    public NotificationCenterViewModel(INotificationCenterModel model)
    {
        _model = model;
        foreach (var notification in model.Notifications)
        {
            Notifications.Add(new NotificationViewModel(notification, model));
        }
        CurrentNotification = Notifications.FirstOrDefault();
        // Subscribes after copying the existing items, so nothing already queued is added twice.
        model.Notifications.CollectionChanged += OnModelNotificationsChanged;
    }

    public ObservableCollection<NotificationViewModel> Notifications { get; } = [];

    [ObservableProperty]
    public partial NotificationViewModel? CurrentNotification { get; private set; }

    public NotificationModel QueueNotification(NotificationData notificationData, NotificationContext? context = null) =>
        _model.QueueNotification(notificationData, context);

    public void QueueNotification(NotificationModel notification) => _model.QueueNotification(notification);

    public void CloseNotifications(string? name, CloseSource closeSource = CloseSource.ProgrammaticInvalidation) =>
        _model.CloseNotifications(name, closeSource);

    public void CloseNotifications(string? name, NotificationScope scope, CloseSource closeSource = CloseSource.ProgrammaticInvalidation) =>
        _model.CloseNotifications(name, scope, closeSource);

    public void DisableNotification(string? name) => _model.DisableNotification(name);

    public bool IsNotificationDisabled(string? name) => _model.IsNotificationDisabled(name);

    private void OnModelNotificationsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // A reset carries no old items, so the whole list is cleared here before any new items are
        // added.
        if (e.Action == NotifyCollectionChangedAction.Reset)
        {
            Notifications.Clear();
        }
        foreach (NotificationModel removed in e.OldItems ?? Array.Empty<NotificationModel>())
        {
            // Wrappers are matched to removed models by reference through their Model property; a
            // model with no wrapper is skipped.
            if (Notifications.FirstOrDefault(n => n.Model == removed) is { } viewModel)
            {
                Notifications.Remove(viewModel);
            }
        }
        var index = e.NewStartingIndex;
        foreach (NotificationModel added in e.NewItems ?? Array.Empty<NotificationModel>())
        {
            var viewModel = new NotificationViewModel(added, _model);
            // New wrappers go at the model's index, counting up across a batch; an index of -1 or
            // one past the end appends. Example: a model added at index 2 of a three-item list is
            // inserted at 2.
            if (index >= 0 && index <= Notifications.Count)
            {
                Notifications.Insert(index++, viewModel);
            }
            else
            {
                Notifications.Add(viewModel);
            }
        }
        CurrentNotification = Notifications.FirstOrDefault();
    }
}
