using Obvoto.BaseClasses.Core.Notifications;
using Obvoto.BaseClasses.WinUI.Localization;
using Microsoft.Extensions.Logging;
using System.Collections.Specialized;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// <summary>
/// Configuration for <see cref="AppNotificationBridge"/>.
/// </summary>
/// <param name="CategoryMap">Maps a notification name (<see cref="NotificationModel.Name"/>) to the <see cref="NotificationCategory"/> it is relayed with.</param>
public sealed record AppNotificationBridgeConfig(IReadOnlyDictionary<string, NotificationCategory> CategoryMap);

/// <summary>
/// Relays in-app <see cref="NotificationModel"/>s to the <see cref="INotificationFeedService"/>.
/// Only notifications whose name is mapped in <see cref="AppNotificationBridgeConfig.CategoryMap"/> are relayed; everything else stays a plain InfoBar.
/// </summary>
public sealed class AppNotificationBridge : IDisposable
{
    private readonly INotificationCenterModel _infoBarModel;
    private readonly INotificationFeedService _feedService;
    private readonly ILocalizationManager _localization;
    private readonly TimeProvider _timeProvider;
    private readonly ILogger<AppNotificationBridge> _log;
    private readonly IReadOnlyDictionary<string, NotificationCategory> _categoryMap;

    // InfoBar notifications currently relayed, keyed by their id
    private readonly Dictionary<Guid, NotificationModel> _bridged = [];
    // Relayed notifications whose feed item has already been resolved, so the several events they raise on their way out act only once
    private readonly HashSet<Guid> _resolvedIds = [];

    public AppNotificationBridge(
        INotificationCenterModel infoBarModel,
        INotificationFeedService feedService,
        ILocalizationManager localization,
        TimeProvider timeProvider,
        ILogger<AppNotificationBridge> log,
        AppNotificationBridgeConfig config)
    {
        _infoBarModel = infoBarModel;
        _feedService = feedService;
        _localization = localization;
        _timeProvider = timeProvider;
        _log = log;
        _categoryMap = config.CategoryMap;

        _infoBarModel.Notifications.CollectionChanged += OnInfoBarNotificationsChanged;
        _infoBarModel.NotificationsClosed += OnInfoBarNotificationsClosed;
    }

    private void OnInfoBarNotificationsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // Relay notifications as they are added
        if (e.Action != NotifyCollectionChangedAction.Add || e.NewItems is null)
        {
            return;
        }

        foreach (NotificationModel notification in e.NewItems)
        {
            if (!_categoryMap.TryGetValue(notification.Name, out var category))
            {
                continue;
            }

            Bridge(notification, category);
        }
    }

    private void Bridge(NotificationModel notification, NotificationCategory category)
    {
        // The title and description come from per-notification localization keys
        if (!_localization.TryGet($"Notification_{notification.Name}_Title", out var title) ||
            !_localization.TryGet($"Notification_{notification.Name}_Desc", out var body))
        {
            _log.LogWarning("Notification '{Name}' is not shown in the notification center because its title or description is missing", notification.Name);
            return;
        }

        if (notification.Context.DescriptionArgs is { Length: > 0 } descriptionArgs)
        {
            // Formatting uses the current culture. A body whose placeholders don't match
            // descriptionArgs throws FormatException here.
            body = string.Format(System.Globalization.CultureInfo.CurrentCulture, body, descriptionArgs);
        }

        // Pruning first keeps the replacement search below from dismissing feed items that no
        // longer exist and lets cleared entries stop holding their Closed handlers.
        ForgetDismissedItems();

        // A new notification of the same name and scope replaces the previous one, unless it opts into co-existing
        if (!notification.AllowMultiplePerName)
        {
            // ToList takes a snapshot, because Forget removes entries from _bridged while it is
            // being iterated.
            foreach (var previous in _bridged.Values.Where(n => n.Name == notification.Name && n.Scope.Equals(notification.Scope)).ToList())
            {
                Forget(previous);
                _feedService.Dismiss(previous.Id);
            }
        }

        string? ctaLabel = null;
        Func<Task>? ctaAction = null;
        if (notification.Action is { } action)
        {
            // A missing button key leaves ctaLabel null while ctaAction is still set.
            _localization.TryGet($"Notification_{notification.Name}_Button", out ctaLabel);
            ctaAction = () => action.ExecuteAsync(notification);
        }

        _feedService.AddAppNotification(new NotificationFeedItem
        {
            Id = notification.Id,
            Category = category,
            Title = title,
            Body = body,
            PublishTime = _timeProvider.GetUtcNow(),
            CtaLabel = ctaLabel,
            CtaAction = ctaAction
        });

        // Tracking and the Closed subscription are set up only after the feed item is added, so
        // notifications skipped above are never tracked.
        _bridged[notification.Id] = notification;
        notification.Closed += OnInfoBarClosed;
    }

    private void OnInfoBarClosed(object? sender, CloseSource closeSource)
    {
        var notification = (NotificationModel)sender!;

        // The handler is removed on every close, including closes with no source, so a
        // notification is resolved at most once through this path.
        notification.Closed -= OnInfoBarClosed;

        // Closings without a source leave the feed item untouched
        if (closeSource != CloseSource.None && _bridged.ContainsKey(notification.Id))
        {
            Resolve(notification);
        }
    }

    private void OnInfoBarNotificationsClosed(object? sender, NotificationsClosedEventArgs e)
    {
        if (e.CloseSource == CloseSource.None)
        {
            return;
        }

        // Closing by name brings every notification with that name along, limited to the given scope if there is one
        foreach (var notification in _bridged.Values.Where(n => n.Name == e.Name && (e.Scope is null || n.Scope.Equals(e.Scope))).ToList())
        {
            Resolve(notification);
        }
    }

    private void Resolve(NotificationModel notification)
    {
        // Closing a relayed notification can raise both its own Closed event and the center's
        // NotificationsClosed event; this guard makes the second one a no-op.
        if (!_resolvedIds.Add(notification.Id))
        {
            return;
        }

        // Closing removes the action button so a closed banner can't be acted on from the feed. A
        // false return is taken to mean the item is gone from the feed, so tracking is dropped
        // instead of marking it read.
        if (!_feedService.UpdateAppNotification(notification.Id, item => item with { CtaLabel = null, CtaAction = null }))
        {
            Forget(notification);
            return;
        }

        _feedService.MarkAppNotificationAsRead(notification.Id);
    }

    /// <summary>Drops tracking for relayed notifications whose feed item is no longer among the visible ones, e.g. because it was cleared from the center.</summary>
    private void ForgetDismissedItems()
    {
        var visibleIds = _feedService.Notifications.Select(item => item.Id).ToHashSet();
        foreach (var notification in _bridged.Values.Where(n => !visibleIds.Contains(n.Id)).ToList())
        {
            Forget(notification);
        }
    }

    private void Forget(NotificationModel notification)
    {
        notification.Closed -= OnInfoBarClosed;
        _bridged.Remove(notification.Id);
        _resolvedIds.Remove(notification.Id);
    }

    public void Dispose()
    {
        _infoBarModel.Notifications.CollectionChanged -= OnInfoBarNotificationsChanged;
        _infoBarModel.NotificationsClosed -= OnInfoBarNotificationsClosed;
        // Only Closed handlers are detached here; feed items already published stay in the feed.
        foreach (var notification in _bridged.Values)
        {
            notification.Closed -= OnInfoBarClosed;
        }
        _bridged.Clear();
        _resolvedIds.Clear();
    }
}
