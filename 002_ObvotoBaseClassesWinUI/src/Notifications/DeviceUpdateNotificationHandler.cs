/*
 * Mirrors each tracked device's offered update into a notification feed, with one item per device
 * id and category. Track creates or reuses shared state for that key and returns a token that
 * subscribes to the source's property changes and syncs at once. When several tokens share a key,
 * only the newest (the Owner) drives updates or removal. Update compares the offered content with
 * the last one: the same content is re-shown or rebound, while new content is published as a fresh
 * item. An item that left the feed without this class dismissing it counts as user-dismissed and
 * is not shown again until the content changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.BaseClasses.Core.Notifications;

namespace Obvoto.BaseClasses.WinUI.Notifications;

/// Surfaces a device's available firmware update as an update notification.
public sealed class DeviceUpdateNotificationHandler(INotificationFeedService feedService, TimeProvider timeProvider)
{
    /// <summary>
    /// Per-key state that outlives individual tokens, so dismissal and read status survive
    /// re-tracking or a swapped source.
    /// </summary>
    private sealed class ItemState(NotificationCategory category)
    {
        public NotificationCategory Category { get; } = category;
        public Guid ItemId { get; set; }
        public DateTimeOffset PublishTime { get; set; }
        public DeviceUpdateNotification? OfferedUpdate { get; set; }
        public bool IsShown { get; set; }
        public IDeviceUpdateNotificationSource? ShownSource { get; set; }
        public bool IsDismissedByUser { get; set; }
        public bool WasRead { get; set; }
        /// <summary>
        /// Only the token stored here reacts to changes or disposal; earlier tokens for the same
        /// key become inert.
        /// </summary>
        public SourceTracking? Owner { get; set; }
    }

    /// <summary>
    /// Entries are never removed, so state persists after every token is disposed.
    /// </summary>
    private readonly Dictionary<(string DeviceId, NotificationCategory Category), ItemState> _items = [];

    /// Keeps a device mirrored in the notification feed until the returned token is disposed.
    public IDisposable Track(IDeviceUpdateNotificationSource source, string deviceId)
    {
        var key = (deviceId, source.UpdateNotificationCategory);
        if (!_items.TryGetValue(key, out var state))
        {
            state = new ItemState(source.UpdateNotificationCategory);
            _items[key] = state;
        }
        return new SourceTracking(this, source, state);
    }

    private void Update(ItemState state, IDeviceUpdateNotificationSource source)
    {
        if (source.UpdateNotification is not { } update)
        {
            Remove(state);
            return;
        }

        // Record equality compares Title, Body and ButtonText, so re-raising identical content
        // keeps the item's id and publish time.
        if (update.Equals(state.OfferedUpdate))
        {
            DetectDismissal(state);
            // A re-show after a hide (update cleared or token disposed) restores the remembered
            // read flag, but a user dismissal keeps the item hidden.
            if (!state.IsShown && !state.IsDismissedByUser)
            {
                Show(state, source, update, state.WasRead);
            }
            else if (state.IsShown && !ReferenceEquals(state.ShownSource, source))
            {
                // The item is already shown for another source instance; only the call-to-action
                // is rebound, so it starts the update on the current source.
                feedService.UpdateAppNotification(state.ItemId, item => item with
                {
                    CtaAction = source.StartUpdateFromNotificationAsync,
                });
                state.ShownSource = source;
            }
            return;
        }

        if (state.IsShown)
        {
            feedService.Dismiss(state.ItemId);
        }

        // New content gets a new id, a fresh timestamp and an unread item, and any earlier user
        // dismissal is cleared.
        state.ItemId = Guid.NewGuid();
        state.PublishTime = timeProvider.GetUtcNow();
        state.OfferedUpdate = update;
        state.IsDismissedByUser = false;
        Show(state, source, update, isRead: false);
    }

    private void Show(ItemState state, IDeviceUpdateNotificationSource source, DeviceUpdateNotification update, bool isRead)
    {
        feedService.AddAppNotification(new NotificationFeedItem
        {
            Id = state.ItemId,
            Category = state.Category,
            Title = update.Title,
            Body = update.Body,
            PublishTime = state.PublishTime,
            CtaLabel = update.ButtonText,
            CtaAction = source.StartUpdateFromNotificationAsync,
        });
        if (isRead)
        {
            feedService.MarkAppNotificationAsRead(state.ItemId);
        }
        state.IsShown = true;
        state.ShownSource = source;
    }

    private void Remove(ItemState state)
    {
        DetectDismissal(state);
        if (!state.IsShown) return;

        // The read flag is captured before dismissing so a later re-show of the same update can
        // restore it.
        state.WasRead = feedService.IsRead(state.ItemId);
        state.IsShown = false;
        feedService.Dismiss(state.ItemId);
    }

    private void DetectDismissal(ItemState state)
    {
        // The feed is the source of truth: if the shown id is no longer listed, the item was
        // removed outside this class.
        if (state.IsShown && !feedService.Notifications.Any(item => item.Id == state.ItemId))
        {
            state.IsShown = false;
            state.IsDismissedByUser = true;
        }
    }

    private sealed class SourceTracking : IDisposable
    {
        private readonly DeviceUpdateNotificationHandler _handler;
        private readonly IDeviceUpdateNotificationSource _source;
        private readonly ItemState _state;

        public SourceTracking(DeviceUpdateNotificationHandler handler, IDeviceUpdateNotificationSource source, ItemState state)
        {
            _handler = handler;
            _source = source;
            _state = state;
            // Claiming ownership before the first sync means a newer Track on the same key
            // supersedes earlier tokens.
            _state.Owner = this;
            _source.PropertyChanged += OnSourcePropertyChanged;
            _handler.Update(_state, _source);
        }

        private void OnSourcePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A null or empty property name means all properties changed, so it also triggers a
            // sync.
            if (ReferenceEquals(_state.Owner, this) &&
                e.PropertyName is nameof(IDeviceUpdateNotificationSource.UpdateNotification) or null or "")
            {
                _handler.Update(_state, _source);
            }
        }

        public void Dispose()
        {
            // Unsubscribes unconditionally, but a superseded token leaves the newer token's item
            // in place.
            _source.PropertyChanged -= OnSourcePropertyChanged;
            if (!ReferenceEquals(_state.Owner, this)) return;
            _state.Owner = null;
            _handler.Remove(_state);
        }
    }
}
