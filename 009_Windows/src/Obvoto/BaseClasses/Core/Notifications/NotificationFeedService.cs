/*
 * Merges two sources into one notification feed: app notifications held only in memory, and CMS
 * notifications fetched from a provider. The CMS read and dismissed ids are loaded from settings
 * at construction and written back whenever they change. One lock guards all state, and readers
 * get a snapshot list filtered for dismissal and the publish/expiry window, newest first. Each
 * mutator changes state under the lock and raises NotificationsChanged after releasing it.
 * AddAppNotification, a successful update and a successful refresh raise it every time; the other
 * mutators raise it only when something changed. RunCmsPollingAsync refreshes once at start, then
 * on each timer tick until cancelled.
 */
using Obvoto.BaseClasses.Core.Settings;
using Microsoft.Extensions.Logging;

namespace Obvoto.BaseClasses.Core.Notifications;

public sealed partial class NotificationFeedService(
    ICmsNotificationProvider cmsProvider,
    ISettingsService settings,
    TimeProvider timeProvider,
    ILogger<NotificationFeedService> log
) : INotificationFeedService
{
    /// <summary>
    /// Held for reads as well as writes, because the lists and sets are changed in place by other
    /// callers.
    /// </summary>
    private readonly Lock _lock = new();
    /// <summary>
    /// Ids here stay unique, because AddAppNotification replaces an entry that has the same id.
    /// </summary>
    private readonly List<NotificationFeedItem> _appItems = new();
    /// <summary>
    /// App read state is not persisted; an id is dropped when its item is removed or re-added.
    /// </summary>
    private readonly HashSet<Guid> _readAppIds = new();

    /// <summary>
    /// Replaced wholesale on each successful refresh; dismissed items stay in it and are filtered
    /// out on read.
    /// </summary>
    private List<NotificationFeedItem> _cmsItems = new();
    /// <summary>
    /// Seeded from settings so read state survives restarts; a refresh prunes ids that are no
    /// longer in the feed.
    /// </summary>
    private readonly HashSet<Guid> _readCmsIds = settings
        .Get(NotificationFeedSettings.ReadCmsNotificationIds)
        .ToHashSet();
    private readonly HashSet<Guid> _dismissedCmsIds = settings
        .Get(NotificationFeedSettings.DismissedCmsNotificationIds)
        .ToHashSet();

    /// <summary>
    /// Raised after the lock is released, so handlers do not run while holding it.
    /// </summary>
    public event EventHandler? NotificationsChanged;

    public IReadOnlyList<NotificationFeedItem> Notifications
    {
        get
        {
            using var _ = _lock.EnterScope();
            // A new list on each call, so callers can enumerate it while other threads change the
            // feed.
            return GetVisibleItems();
        }
    }

    public int UnreadCount
    {
        get
        {
            using var _ = _lock.EnterScope();
            // Counts only visible items, so a read id whose item has expired or been dismissed
            // adds nothing; for example, 3 visible items with one read id give 2.
            return GetVisibleItems().Count(item => !IsReadCore(item.Id));
        }
    }

    public bool IsRead(Guid notificationId)
    {
        using var _ = _lock.EnterScope();
        // Checks both read sets, whether or not the item still exists or is visible.
        return IsReadCore(notificationId);
    }

    public void AddAppNotification(NotificationFeedItem item)
    {
        using (_lock.EnterScope())
        {
            var existingIndex = _appItems.FindIndex(existing => existing.Id == item.Id);
            if (existingIndex >= 0)
            {
                _appItems[existingIndex] = item;
            }
            else
            {
                _appItems.Add(item);
            }

            // Adding or replacing an item makes it unread again.
            _readAppIds.Remove(item.Id);
        }

        OnNotificationsChanged();
    }

    public bool UpdateAppNotification(
        Guid notificationId,
        Func<NotificationFeedItem, NotificationFeedItem> update
    )
    {
        using (_lock.EnterScope())
        {
            var index = _appItems.FindIndex(existing => existing.Id == notificationId);
            if (index < 0)
            {
                LogAppNotificationNotUpdated(log, notificationId);
                return false;
            }

            // The update delegate runs with the lock held, and the with expression forces the
            // original id back, so an updater cannot change the item's identity.
            _appItems[index] = update(_appItems[index]) with { Id = notificationId };
        }

        OnNotificationsChanged();
        return true;
    }

    public void MarkAppNotificationAsRead(Guid notificationId)
    {
        var changed = false;
        using (_lock.EnterScope())
        {
            // Only ids of current app items are recorded; CMS or unknown ids are ignored here.
            if (_appItems.Any(item => item.Id == notificationId))
            {
                changed = _readAppIds.Add(notificationId);
            }
        }

        if (changed)
        {
            OnNotificationsChanged();
        }
    }

    public void Dismiss(Guid notificationId)
    {
        var changed = false;
        using (_lock.EnterScope())
        {
            // App items are checked first and deleted outright; a CMS item is only marked
            // dismissed and persisted when no app item had the id.
            if (_appItems.RemoveAll(item => item.Id == notificationId) > 0)
            {
                _readAppIds.Remove(notificationId);
                changed = true;
            }
            else if (_cmsItems.Any(item => item.Id == notificationId))
            {
                // Add returns false for an already-dismissed id, which skips persisting and the
                // event.
                changed = _dismissedCmsIds.Add(notificationId);
                if (changed)
                {
                    PersistDismissedCmsIds();
                }
            }
        }

        if (changed)
        {
            OnNotificationsChanged();
        }
    }

    public void DismissAll()
    {
        bool changed;
        using (_lock.EnterScope())
        {
            // True only if app items existed, so clearing an empty list raises nothing on its own.
            changed = _appItems.Count > 0;
            _appItems.Clear();
            _readAppIds.Clear();

            var cmsChanged = false;
            // Only currently visible CMS items are dismissed; one not yet published stays
            // undismissed and appears once its publish time passes.
            foreach (var item in GetVisibleCmsItems(timeProvider.GetUtcNow()))
            {
                cmsChanged |= _dismissedCmsIds.Add(item.Id);
            }

            if (cmsChanged)
            {
                PersistDismissedCmsIds();
            }

            changed |= cmsChanged;
        }

        if (changed)
        {
            OnNotificationsChanged();
        }
    }

    public void MarkAllAsRead()
    {
        var changed = false;
        using (_lock.EnterScope())
        {
            foreach (var item in _appItems)
            {
                changed |= _readAppIds.Add(item.Id);
            }

            var cmsChanged = false;
            // As in DismissAll, CMS items with a future publish time stay unread.
            foreach (var item in GetVisibleCmsItems(timeProvider.GetUtcNow()))
            {
                cmsChanged |= _readCmsIds.Add(item.Id);
            }

            if (cmsChanged)
            {
                PersistReadCmsIds();
            }

            changed |= cmsChanged;
        }

        if (changed)
        {
            OnNotificationsChanged();
        }
    }

    public async Task RefreshCmsNotificationsAsync(CancellationToken cancellationToken = default)
    {
        IReadOnlyList<NotificationFeedItem> items;
        // Cancellation by this token propagates; any other failure, including cancellation from
        // elsewhere, is logged and swallowed.
        try
        {
            // Fetched outside the lock so a slow provider does not block readers.
            items = await cmsProvider.GetNotificationsAsync(cancellationToken);
        }
        catch (Exception ex) when (ex is not OperationCanceledException ||
                                   !cancellationToken.IsCancellationRequested)
        {
            // Notifications are best-effort: never let a failed load
            // take the app down. The previously loaded items remain visible.
            LogCmsNotificationsLoadFailed(log, ex, _cmsItems.Count);
            return;
        }

        using (_lock.EnterScope())
        {
            // When ids repeat, the first occurrence is kept.
            _cmsItems = items.DistinctBy(item => item.Id).ToList();
            var feedIds = _cmsItems.Select(item => item.Id).ToHashSet();

            // Pruning keeps the stored sets bounded. For example, if the provider stops returning
            // id X, X is removed from both sets and saved. A dismissed id survives while the
            // provider still returns it.
            if (_readCmsIds.RemoveWhere(id => !feedIds.Contains(id)) > 0)
            {
                PersistReadCmsIds();
            }

            if (_dismissedCmsIds.RemoveWhere(id => !feedIds.Contains(id)) > 0)
            {
                PersistDismissedCmsIds();
            }
        }

        // Logs the raw count before duplicates are removed; the event fires even if nothing
        // changed.
        LogCmsNotificationsLoaded(log, items.Count);
        OnNotificationsChanged();
    }

    public async Task RunCmsPollingAsync(
        TimeSpan interval,
        CancellationToken cancellationToken
    )
    {
        try
        {
            // Load CMS notifications right away, then keep re-checking on the interval.
            await RefreshCmsNotificationsAsync(cancellationToken);

            // Ticks follow the injected TimeProvider; PeriodicTimer throws unless the interval is
            // positive or infinite.
            using var timer = new PeriodicTimer(interval, timeProvider);
            // Refresh failures are swallowed, so polling continues after a failed load;
            // cancellation ends the wait with OperationCanceledException, which is caught below.
            while (await timer.WaitForNextTickAsync(cancellationToken))
            {
                await RefreshCmsNotificationsAsync(cancellationToken);
            }
        }
        catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
        {
            // Normal shutdown
        }
    }

    /// <summary>
    /// Only CMS items get the dismissal and time filters; all app items are always included.
    /// </summary>
    private List<NotificationFeedItem> GetVisibleItems() =>
        GetVisibleCmsItems(timeProvider.GetUtcNow()).Concat(_appItems)
            .OrderByDescending(item => item.PublishTime)
            .ToList();

    /// <summary>
    /// Publish time is inclusive and expiration exclusive: an item expiring at 12:00 shows at 11:59
    /// and is hidden at 12:00.
    /// </summary>
    private IEnumerable<NotificationFeedItem> GetVisibleCmsItems(DateTimeOffset now) =>
        _cmsItems.Where(item => !_dismissedCmsIds.Contains(item.Id))
            .Where(item => item.PublishTime <= now && (item.ExpirationTime is null || item.ExpirationTime > now));

    /// <summary>
    /// An id in either set counts, so app and CMS ids share one read namespace.
    /// </summary>
    private bool IsReadCore(Guid notificationId) =>
        _readAppIds.Contains(notificationId) || _readCmsIds.Contains(notificationId);

    /// <summary>
    /// Called with the lock held, so the stored list matches the in-memory set at the time of the
    /// change.
    /// </summary>
    private void PersistReadCmsIds() =>
        settings.Set(NotificationFeedSettings.ReadCmsNotificationIds, _readCmsIds.ToList());

    private void PersistDismissedCmsIds() =>
        settings.Set(NotificationFeedSettings.DismissedCmsNotificationIds, _dismissedCmsIds.ToList());

    /// <summary>
    /// With no subscribers, nothing happens.
    /// </summary>
    private void OnNotificationsChanged() =>
        NotificationsChanged?.Invoke(this, EventArgs.Empty);

    [LoggerMessage(
        Level = LogLevel.Debug,
        Message = "App notification {Id} was not updated because it no longer exists"
    )]
    private static partial void LogAppNotificationNotUpdated(ILogger logger, Guid id);

    [LoggerMessage(
        Level = LogLevel.Warning,
        Message = "Failed to load CMS notifications, keeping {Count} previously loaded items"
    )]
    private static partial void LogCmsNotificationsLoadFailed(
        ILogger logger,
        Exception exception,
        int count
    );

    [LoggerMessage(
        Level = LogLevel.Information,
        Message = "Loaded {Count} CMS notifications"
    )]
    private static partial void LogCmsNotificationsLoaded(ILogger logger, int count);
}
