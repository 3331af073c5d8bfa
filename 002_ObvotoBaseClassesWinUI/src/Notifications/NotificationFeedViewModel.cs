/*
 * Holds a snapshot of the feed service's entries and unread count, rebuilt in full whenever the
 * service raises NotificationsChanged. The constructor subscribes and Dispose unsubscribes, so a
 * view model that is never disposed goes on receiving updates.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.WinUI.Wrappers;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// The notification center's feed for the views: its entries, newest first, and the count of unread ones. It
/// follows the <see cref="INotificationFeedService"/> on the UI thread.
/// </summary>
public sealed partial class NotificationFeedViewModel : ObservableObject, IDisposable
{
    private readonly INotificationFeedService _feed;
    private readonly IDispatcherQueueWrapper _dispatcherQueue;

    public NotificationFeedViewModel(INotificationFeedService feed, IDispatcherQueueWrapper dispatcherQueue)
    {
        _feed = feed;
        _dispatcherQueue = dispatcherQueue;
        _feed.NotificationsChanged += OnNotificationsChanged;
        // Fills the list before any change event arrives, so a new view model starts in step with
        // the service.
        Refresh();
    }

    public ObservableCollection<NotificationFeedItemViewModel> Notifications { get; } = [];

    public bool HasNotifications => Notifications.Count > 0;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasUnread))]
    public partial int UnreadCount { get; private set; }

    public bool HasUnread => UnreadCount > 0;

    [RelayCommand]
    private void DismissAll() => _feed.DismissAll();

    /// <summary>Marks every entry read, as when the user opens the feed.</summary>
    [RelayCommand]
    private void MarkAllAsRead() => _feed.MarkAllAsRead();

    public void Dispose() => _feed.NotificationsChanged -= OnNotificationsChanged;

    private void OnNotificationsChanged(object? sender, EventArgs e)
    {
        // The event may come from any thread; the rebuild runs on the UI thread, inline when
        // already there.
        if (_dispatcherQueue.HasThreadAccess)
        {
            Refresh();
        }
        else
        {
            _dispatcherQueue.TryEnqueue(Refresh);
        }
    }

    private void Refresh()
    {
        // Each rebuild replaces every wrapper, reading each entry's read state from the service at
        // that moment.
        Notifications.Clear();
        foreach (var item in _feed.Notifications.OrderByDescending(item => item.PublishTime))
        {
            Notifications.Add(new NotificationFeedItemViewModel(item, _feed.IsRead(item.Id), _feed));
        }
        UnreadCount = _feed.UnreadCount;
        // HasNotifications is computed, so its change is raised by hand once the list is rebuilt.
        OnPropertyChanged(nameof(HasNotifications));
    }
}
